/*
 * A main menu drawn with Unity's immediate-mode GUI. Start resets shared static state on other
 * classes and seeds default PlayerPrefs on a first run. OnGUI then draws the title, scene-loading
 * buttons and a level badge every GUI event. Update quits the application when Escape is pressed.
 */
using System;
using UnityEngine;

#pragma warning disable 1591

[Serializable]
public class Home1 : MonoBehaviour 
{
	[System.NonSerialized]

	public static float c;
	[System.NonSerialized]
	public static float l;
	[System.NonSerialized]
	public static float ac;
	[System.NonSerialized]
	public static float ao;
	/// <summary>
	/// Every button draws " " as its text, so its look comes entirely from the style assigned in
	/// the Inspector.
	/// </summary>
	public GUIStyle home ;
	public GUIStyle Gmode ;
	public GUIStyle diver ;
	public GUIStyle title ;
	public GUIStyle options ;
	public GUIStyle shop ;
	public GUIStyle obj ;
	public GUIStyle text ;
	public GUIStyle arcade ;
	public GUIStyle timeat ;
	public GUIStyle Level0Style ;
	public GUIStyle Level1Style ;
	public GUIStyle Level2Style ;
	public GUIStyle Level3Style ;
	public GUIStyle Level4Style ;
	public GUIStyle Level5Style ;
	public GUIStyle Level6Style;
	public GUIStyle Level7Style ;
	public GUIStyle Level8Style ;
	public GUIStyle Level9Style ;
	public GUIStyle Level10Style ;
	[System.NonSerialized]

	public static float MenuReady ;
	public virtual void Start()
	{
		// These statics persist across scene loads, so returning to the menu clears leftover run
		// state.
		CityMovement.playerz = -555;
		Stats.de = 0;
		Stats.level = 0;
		c = 0;
		l = 0;
		MenuReady = 1;
		// The font scales with screen width, e.g. 1920 / 24 = 80.
		text.fontSize = Screen.width/24;
		// GetFloat returns 0 for a missing key, so the defaults are written only when neither
		// score has ever been saved as a positive value.
		if(!(PlayerPrefs.GetFloat("CScore")>0) && !(PlayerPrefs.GetFloat("LScore")>0))
		{
			PlayerPrefs.SetFloat("as", 0.04f);
			PlayerPrefs.SetFloat("volume", 1);
			PlayerPrefs.SetFloat("tut", 1);
			PlayerPrefs.SetFloat("xp", 6000);
			PlayerPrefs.SetFloat("mtimer", 1);
			PlayerPrefs.SetFloat("stimer", 1);
			PlayerPrefs.SetFloat("shield", 5);
		}
	}

	public virtual void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void OnGUI()
	{
		// Rects are fractions of the screen size, e.g. x = 1920 / 8.53 ≈ 225 on a 1920-wide
		// screen.
		GUI.Label(new Rect(Screen.width/8.53f, 0, Screen.width/1.25f, Screen.height/5.4f), string.Empty, title);
		if(MenuReady == 1)GUI.Label(new Rect(Screen.width/4, Screen.height/4.2f, Screen.width/1.92f, Screen.height/10.8f), string.Empty, Gmode);
		// GUI.Button returns true only for the click event, so the scene load runs once per click.
		if(GUI.Button(new Rect(Screen.width/12.8f, Screen.height/2.16f, Screen.width/3.84f, Screen.height/4.32f), " ", arcade))
		{
			Resources.UnloadUnusedAssets();
			Stats.TT = 0;
			Application.LoadLevel("Landscape");
			Stats.p = 0;
		}
		if(GUI.Button(new Rect(Screen.width/1.5f, Screen.height/2.16f, Screen.width/3.84f, Screen.height/4.32f), " ", timeat))
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("Campaign");
			Stats.p = 0;
		}
		// This object is destroyed before the Options scene loads, and Loading.load is set
		// afterwards.
		if(GUI.Button(new Rect(Screen.width/1.13f, Screen.height/3.92f, Screen.width/12.8f, Screen.width/12.8f), " ", options))
		{
			Resources.UnloadUnusedAssets();
			GameObject.Destroy(gameObject);
			Application.LoadLevel("Options");
			Loading.load = 1;
		}
		if(GUI.Button(new Rect(Screen.width/6.4f, Screen.height/3.92f, Screen.width/9.6f, Screen.width/9.6f), " ", obj))
		{
			Resources.UnloadUnusedAssets();
			GameObject.Destroy(gameObject);
			Application.LoadLevel("Objectives");
			Loading.load = 1;
		}
		if(GUI.Button(new Rect(Screen.width/38.4f, Screen.height/3.92f, Screen.width/12.8f, Screen.width/12.8f), " ", shop))
		{
			Resources.UnloadUnusedAssets();
			GameObject.Destroy(gameObject);
			Application.LoadLevel("Shop");
			Loading.load = 1;
		}
		GUI.Label(new Rect(Screen.width/2.88f, Screen.height/1.2f, Screen.width/3.2f, Screen.height/18), string.Empty, diver);
		// The button is drawn first and MenuReady is checked only after it, so the button always
		// shows but acts only when MenuReady is 1.
		if(GUI.Button(new Rect(Screen.width/2.4f, Screen.height/1.5f, Screen.width/6.4f, Screen.height/4.7f), " ", home)&& MenuReady == 1)
		{
			Resources.UnloadUnusedAssets();
			GameObject.Destroy(gameObject);
			Application.LoadLevel("DiverStore");
		}
		// A missing or below-1 "Playerlevel" shows Level0Style. Only the exact values 1 to 10
		// match the later checks, so a value such as 2.5 or 11 draws no badge.
		if(!(PlayerPrefs.GetFloat("Playerlevel")>=1))GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level0Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==1)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level1Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==2)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level2Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==3)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level3Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==4)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level4Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==5)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level5Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==6)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level6Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==7)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level7Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==8)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/9.6f, Screen.width/9.6f), " ", Level8Style);
		// Levels 9 and 10 use a narrower width of Screen.width / 12.8, while keeping the same
		// height as the other badges.
		if(PlayerPrefs.GetFloat("Playerlevel")==9)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/12.8f, Screen.width/9.6f), " ", Level9Style);
		if(PlayerPrefs.GetFloat("Playerlevel")==10)GUI.Label(new Rect(Screen.width/2.25f, Screen.height/2.32f, Screen.width/12.8f, Screen.width/9.6f), " ", Level10Style);
	}
}
