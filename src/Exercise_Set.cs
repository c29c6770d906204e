/*
 * Shows the text for Exercise from one of four language arrays chosen by _Language. Values outside
 * 0 to 3 leave the text unchanged.
 */
using UnityEngine;

public class Exercise_Set : MonoBehaviour {

public string[] TextSet;
public string[] TextSet_en;
public string[] TextSet_fr;
public string[] TextSet_ru;
public int Exercise;

private bool InfoSet;
public int _Language;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetExerciseInfo()
	{
		if(!InfoSet)
		{
			// Info entries are read six places after the exercise index, so exercise 2 shows entry
			// 8. InfoSet stops the shift from being applied twice.
			Exercise += 6;
			switch(_Language)
			{
				case 0:
					guiText.text = TextSet[Exercise];
					break;
				case 1:
					guiText.text = TextSet_en[Exercise];
					break;
				case 2:
					guiText.text = TextSet_fr[Exercise];
					break;
				case 3:
					guiText.text = TextSet_ru[Exercise];
					break;
				default: break;
			}
			InfoSet = true;
		}
	}
	
	public void SetExercise(int setting)
	{
		Exercise = setting;
		switch(_Language)
		{
			case 0:
				guiText.text = TextSet[Exercise];
				break;
			case 1:
				guiText.text = TextSet_en[Exercise];
				break;
			case 2:
				guiText.text = TextSet_fr[Exercise];
				break;
			case 3:
				guiText.text = TextSet_ru[Exercise];
				break;
			default: break;
		}
	}
	
	public void Language(int lg)
	{
		_Language = lg;
		// Shows the current index again in the new language, including any shift already applied.
		SetExercise(Exercise);
	}
}
