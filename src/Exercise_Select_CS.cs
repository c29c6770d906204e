/*
 * Exercise button. A click highlights it, broadcasts its number to the front end so each button's
 * SetExercise updates its image, and stores the number plus one as the current exercise.
 */
using UnityEngine;

public class Exercise_Select_CS : MonoBehaviour {

	public Texture2D image1;
	public Texture2D image2;

	public bool clicked;
	public Transform Frontend;

	public int button_no;
	public int button_Selected;
	
	void OnMouseDown()
	{
	guiTexture.texture = image2;
	clicked = true;
	Frontend.BroadcastMessage("SetExercise", button_no);
		InformationHolder.SetUebung(button_no+1);
	}
	
	public void SetExercise(int button_Selected)
	{
		if(button_Selected != button_no)
		{
		guiTexture.texture = image1;
		clicked = false;
		}
		else
		{
		guiTexture.texture = image2;
		clicked = true;
		}
	}
	
	void Start()
	{
		// A preselected button stores its exercise again after a short delay, unless a restart is
		// flagged.
		if(clicked && !InformationHolder.GetRestartFlag())
		{
		Invoke("SetClicked", 0.1f);
		}
	}
	
	void SetClicked()
	{
		InformationHolder.SetUebung(button_no+1);
	}
	
}
