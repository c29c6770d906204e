// Stand-in for the Unity engine: the rendering, GUI and physics components the scripts touch, as plain data.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	/// <summary>
	/// Blank art: a texture is only its name.
	/// </summary>
	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) {
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture (string property, Texture texture) { textures[property] = texture; }
		public Texture GetTexture (string property) { Texture t; textures.TryGetValue(property, out t); return t; }
		// Shader values only change the picture, which no renderer draws here.
		public void SetFloat (string property, float value) { }
		public void SetTextureScale (string property, Vector2 scale) { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];

		public Material material {
			get { return materials.Length > 0 ? materials[0] : null; }
			set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool enableEmission = true;
	}
}
