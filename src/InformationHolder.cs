/*
 * Keeps the exercise number, language choice, restart and help flags, and the comparison colour
 * and target dilution in static fields, so values set in one scene can still be read after another
 * loads. Each value has a plain setter and getter with no checks or validation.
 */
using UnityEngine;

/// <summary>
/// Static store that keeps settings across scene loads.
/// </summary>
public class InformationHolder {

static bool language_selected;
/// <summary>
/// Stays 0 until SetLanguage is called.
/// </summary>
static int language;
/// <summary>
/// Exercise numbers start at 1.
/// </summary>
static int uebung = 1;
static bool restart_uebung;
static bool help;
/// <summary>
/// Hilfe_Option writes these two only when help is switched on, and switching it off clears just
/// the help flag, so the last values remain.
/// </summary>
static Color vergleichsfarbe;
static float zielverduennung;
	
	// ========== Übung ===========
	public static void SetUebung(int nummer)
	{
		Debug.Log("InformationHolder Set Übung: " + nummer);
		uebung = nummer;
	}
	
	public static int GetUebung()
	{
		return uebung;
	}
	
	public static void SetLanguage(int lan)
	{
	language = lan;
	}
	public static int GetLanguage()
	{
	return language;
	}
	
	/// <summary>
	/// Records that a language was chosen at start.
	/// </summary>
	public static void SetStartFlag(bool Flag)
	{
	language_selected = Flag;
	}
	public static bool GetStartFlag()
	{
	return language_selected;
	} 
	
	public static void SetRestartFlag(bool Flag)
	{
	restart_uebung = Flag;
	}
	public static bool GetRestartFlag()
	{
	return restart_uebung;
	} 
	
	public static void SetHelpFlag(bool Flag)
	{
	help = Flag;
	}
	public static bool GetHelpFlag()
	{
	return help;
	} 
	
	public static void SetVergleichsfarbe(Color Farbe)
	{
		vergleichsfarbe = Farbe;
	}
	
	public static Color GetVergleichsfarbe()
	{
		return vergleichsfarbe;
	}

	public static void SetZielverduennung(float ziel)
	{
		zielverduennung = ziel;
	}
	
	public static float GetZielverduennung()
	{
		return zielverduennung;
	}
}
