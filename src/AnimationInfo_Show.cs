/*
 * On click, picks the current language's info texture and sets the backdrop's active state from
 * Show.
 */
using UnityEngine;

public class AnimationInfo_Show : MonoBehaviour {
	
	public GameObject Info;
	public GameObject InfoBack;
	public bool Show;
	public Texture2D[] TextureList;
	

	void OnMouseDown(){
		Info.guiTexture.texture = TextureList[InformationHolder.GetLanguage()];
		InfoBack.SetActive(Show);
	}
}
