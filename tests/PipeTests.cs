using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PipeTests
{
	static Renderer Pipe (string name, Transform parent) {
		GameObject pipe = new GameObject(name);
		pipe.transform.parent = parent;
		Renderer r = pipe.AddComponent<Renderer>();
		r.materials = new[] { new Material(), new Material() };
		pipe.AddComponent<Rohr_Simulation>();
		return r;
	}

	[Fact]
	public void PipeTakesPressureColourAndConcentrationFromItsSource () {
		Host.RegisterLevel(9, () => { });
		Host.LoadLevel(9);
		GameObject rohre = new GameObject("Rohre");
		rohre.AddComponent<Rohre_Settings>().Rohre_leer = new Color(0.5f, 0.5f, 0.5f);
		Renderer source = Pipe("Rohr_00_Hydrant", rohre.transform);
		Renderer pipe = Pipe("Rohr_10", rohre.transform);
		pipe.GetComponent<Rohr_Simulation>().Source = source;
		source.materials[1].color = new Color(0f, 0f, 1f);
		source.GetComponent<Rohr_Simulation>().SetUnderPressure(true);
		source.GetComponent<Rohr_Simulation>().SetConcentration(0.25f);

		Host.Frame(0.02f);

		Rohr_Simulation sim = pipe.GetComponent<Rohr_Simulation>();
		Assert.True(sim.GetUnderPressure());
		Assert.Equal(0.25f, sim.GetConcentration());
		Assert.Equal(1f, pipe.materials[1].color.b);
	}
}
