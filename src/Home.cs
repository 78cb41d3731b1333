/*
 * Runs the title screen. Start resets the shared static state in Stats and CityMovement, and
 * writes default settings to PlayerPrefs while neither best score is above zero. OnGUI draws the
 * menu, and its two large lower buttons pick a mode by setting c or l to 1, clearing hm and
 * setting flight speeds. On later frames Update watches CityMovement.playerx: it slows the player
 * inside a short x window, then loads the chosen scene, or its tutorial when "tut" is above zero,
 * once x passes a limit.
 */
using UnityEngine;

public class Home : MonoBehaviour {

	public GUIStyle home;
	public GUIStyle Gmode;
	public GUIStyle diver;
	public GUIStyle title;
	public GUIStyle options;
	public GUIStyle shop;
	public GUIStyle text;
	public GUIStyle sbg;
	public GUIStyle sbgf;
	/// <summary>
	/// Mode flags: c is set for the City run and l for the Landscape run, and hm stays 1 while the
	/// menu is active.
	/// </summary>
	public static float c;
	public static float l;
	public static float ac;
	public static float ao;
	public static float hm;
	// Use this for initialization
	void Start () {
		Stats.de = 0;
		Stats.level = 0;
		c = 0;
		l = 0;
		hm = 1;
		Stats.p=1;
		CityMovement.playery = 450;
		CityMovement.playerx = 181;
		CityMovement.playerz = -555;
		text.fontSize = (Screen.width / 32);
		// The defaults are written again on every Start until a score above zero has been saved.
		// An unset key reads as 0, so a fresh install takes this branch.
		if (PlayerPrefs.GetFloat("CScore")>0 ||PlayerPrefs.GetFloat("LScore")>0)
		{
		} else
		{
			PlayerPrefs.SetFloat("as", 0.04f);
			PlayerPrefs.SetFloat("volume", 1);
			PlayerPrefs.SetFloat("tut", 1);
			PlayerPrefs.SetFloat("xp", 11000);
			PlayerPrefs.SetFloat("mtimer", 1);
			PlayerPrefs.SetFloat("stimer", 1);
			PlayerPrefs.SetFloat("shield", 5);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		if (l == 1) {
			// Inside x 800 to 810 the run drops to speed 2 and raises ao, and at x 1000 or more
			// the next scene loads.
			if (CityMovement.playerx >= 800 && CityMovement.playerx<=810)
			{
				ao = 1;
				CityMovement.speed = 2;
				CityMovement.hspeed = 1;
			}
			if(CityMovement.playerx >=1000)
			{
				Resources.UnloadUnusedAssets ();
				// Destroy is deferred to the end of the frame, so the level assignment and load
				// below still run.
				Destroy(this.gameObject);
				
				Stats.level = 2;
				if(PlayerPrefs.GetFloat("tut")>0)
					Application.LoadLevel("TutLand");
				else
					Application.LoadLevel("Landscape");
				
			}
			// This is set every frame while l is 1, so Loading keeps showing its label for the
			// whole approach.
			Loading.load = 1;
			
		}
		if (c == 1) {
			if (CityMovement.playerx <= -501 && CityMovement.playerx >=-510)
			{
				ao = 1;
				CityMovement.speed = 2;
				CityMovement.hspeed = 1;
			}
			if(CityMovement.playerx <=-625)
			{
				Resources.UnloadUnusedAssets ();
				Destroy(this.gameObject);
					
				Stats.level = 1;
				if(PlayerPrefs.GetFloat("tut")>0)
					Application.LoadLevel("TutCity");
				else
					Application.LoadLevel("City");
					
			}
			Loading.load = 1;
			
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	
		
		
	}
	
	void OnGUI()
	{

		GUI.Label (new Rect (Screen.width/8.53f, 0,Screen.width/1.25f,Screen.height/5.4f),"",title);
		if(hm==1)
			GUI.Label (new Rect (Screen.width/4.17f, Screen.height/3.32f,Screen.width/1.92f,Screen.height/10.8f),"",Gmode);
		// The button is still drawn after hm drops to 0; the && only makes later clicks do
		// nothing.
		if(GUI.Button (new Rect (0, Screen.height/2,Screen.width/2.5f,Screen.height/2)," ",home) && hm ==1)
		{
			Resources.UnloadUnusedAssets ();
			c = 1;
			ac = 1;
			hm = 0;
			// The City run uses speed 10, turn speed 0.1 and hspeed 3, and the Landscape branch
			// below uses 12, 0.05 and 6.
			CityMovement.speed = 10;
			CityMovement.hturnspeed = 0.1f;
			CityMovement.hspeed = 3;
			Stats.p = 0;
			
		}
		if(GUI.Button (new Rect (Screen.width/1.67f, Screen.height/2,Screen.width/2.5f,Screen.height/2)," ",home) && hm ==1)
		{	
			Resources.UnloadUnusedAssets ();
			l = 1;
			ac = 1;
			hm = 0;
			CityMovement.speed = 12;
			CityMovement.hturnspeed = 0.05f;
			CityMovement.hspeed = 6;
			Stats.p = 0;
			
		}
		if(hm==1)
		{
			GUI.Label (new Rect (Screen.width/8.53f, Screen.height/2.16f,Screen.width/3.84f,Screen.height/8.64f),"",sbg);
			GUI.Label (new Rect (Screen.width/5.48f, Screen.height/2.11f,Screen.width/6.4f,Screen.height/10.8f),""+PlayerPrefs.GetFloat("CScore"),text);
			GUI.Label (new Rect (Screen.width/1.57f, Screen.height/2.16f,Screen.width/3.84f,Screen.height/8.64f),"",sbgf);
			GUI.Label (new Rect (Screen.width/1.53f, Screen.height/2.11f,Screen.width/6.4f,Screen.height/10.8f),""+PlayerPrefs.GetFloat("LScore"),text);


			GUI.Label (new Rect (Screen.width/2.88f, Screen.height/1.2f,Screen.width/3.2f,Screen.height/18),"",diver);
			if(GUI.Button (new Rect (Screen.width/1.13f, Screen.height/3.92f,Screen.width/9.6f,Screen.width/9.6f)," ",options))
			{
				Resources.UnloadUnusedAssets ();
				Destroy(this.gameObject);
		
				Application.LoadLevel("Options");
				Loading.load=1;
			}
			if(GUI.Button (new Rect (Screen.width/38.4f, Screen.height/3.92f,Screen.width/9.6f,Screen.width/9.6f)," ",shop))
			{
				Resources.UnloadUnusedAssets ();
				Destroy(this.gameObject);
		
				Application.LoadLevel("Shop");
				Loading.load=1;
			}
		}
		if(GUI.Button (new Rect (Screen.width/2.4f, Screen.height/1.5f,Screen.width/6.4f,Screen.height/4.7f)," ",home) && hm ==1)
		{	
			Resources.UnloadUnusedAssets ();
			Destroy(this.gameObject);
			
			Application.LoadLevel("DiverStore");
			
		}
	}
}
