/*
 * Language button. A click broadcasts its number as Language to the front end, the nozzles, the
 * gauge and, only if active, the tanks, then stores it in InformationHolder. Each button's
 * Language method shows the highlighted image only when the number matches its own.
 */
using UnityEngine;

public class Language_SelectCS : MonoBehaviour {

	public Texture2D image1;
	public Texture2D image2;
	
	public bool clicked;
	
	public GameObject Frontend;
	public GameObject Spritzduesen;
	public GameObject Tanks;
	public GameObject Tacho;
	
	public int button_no;
	public int button_Selected;
	
	void OnMouseDown()
	{
	guiTexture.texture = image2;
	clicked = true;
	Frontend.BroadcastMessage("Language", button_no);
	Spritzduesen.BroadcastMessage("Language", button_no);
	
	if(Tanks.gameObject.active)
	{
	Tanks.BroadcastMessage("Language", button_no);
	}
	Tacho.BroadcastMessage("Language", button_no);
	
	InformationHolder.SetLanguage(button_no);
	}
	
	public void Language(int button_Selected)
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
		// A preselected button repeats the broadcast once after startup.
		if(clicked)
		{
			Invoke("AfterStart", 0.5f);			// Delay needed for all Objects to be loaded properly
		}
	}
	
	void AfterStart()
	{
		Frontend.BroadcastMessage("Language", button_no);
		Spritzduesen.BroadcastMessage("Language", button_no);
		if(Tanks.gameObject.active)
		{
			Tanks.BroadcastMessage("Language", button_no);
		}
		Tacho.BroadcastMessage("Language", button_no);
		InformationHolder.SetLanguage(button_no);
	}
}
