/*
 * Draws a full-screen picker for four courses: City, which has no lock, plus Snow, Green and Rock,
 * each unlocked once for 5000 xp through float flags in PlayerPrefs. Two other values steer each
 * choice: "tut" above 0 sends every course to a tutorial scene, and Stats.TT chooses between
 * regular and time-trial scenes and picks which best score each label shows. Start resets
 * Stats.Ltheme and the static player z positions of CityMovement and Movement before the first
 * OnGUI. Both a Home button and Escape return to Home.
 */
using UnityEngine;
[System.Serializable]
public class Theme1 : MonoBehaviour 
{ 
	public GUIStyle stheme;
	public GUIStyle rtheme;
	public GUIStyle gtheme;
	public GUIStyle ctheme;
	public GUIStyle bg;
	public GUIStyle am;
	public GUIStyle lck;
	public GUIStyle Home;
	public GUIStyle score;
	public float twidth;
	public float theight;
	public float swidth;
   	public void  Start (){
		Stats.Ltheme = 0;
		// At 1920x1080, tiles are about 451 by 700 and columns start near x 8, 495, 975 and 1455,
		// so four fit across the screen.
		twidth = Screen.width/4.26f;
		theight = Screen.height/1.543f;
		score.fontSize = (int)(Screen.width/38.4f);
		swidth=Screen.width/6.4f;
		// Static values, so they keep these numbers into the next scene until other code changes
		// them.
		CityMovement.playerz = -1000;
		Movement.playerz = -800;
	}
	public void  OnGUI(){
		GUI.Box (new Rect (0,0,Screen.width, Screen.height),"", bg);
		// City needs no unlock; it sets Stats.level to 1 and leaves Stats.Ltheme at the 0 from
		// Start, while the other courses use level 2 and Ltheme 1 to 3.
		if (GUI.Button(new Rect (Screen.width/240,Screen.height/21.6f,twidth,theight), " ", ctheme))
		{
			Loading.load =1;
			Stats.level=1;
			Resources.UnloadUnusedAssets ();
			Destroy(this.gameObject);
			if(PlayerPrefs.GetFloat("tut")>0)
				Application.LoadLevel("TutCity");
			else
				Application.LoadLevel("City");
		}
		// Stats.TT is read on every pass, so City's label switches between the regular CScore and
		// time-trial CTTScore bests without a reload.
		if(Stats.TT == 0)
			GUI.Label (new Rect(Screen.width/17,Screen.height/1.57f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("CScore"), score);
		else
			GUI.Label (new Rect(Screen.width/17,Screen.height/1.57f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("CTTScore"), score);
		if (GUI.Button(new Rect (Screen.width/3.88f,Screen.height/16.6f,twidth,theight), " ", stheme))
		{
			if(PlayerPrefs.GetFloat("Snow") > 0)
			{
				Loading.load = 1;
				Stats.level=2;
				Stats.Ltheme = 1;
				Resources.UnloadUnusedAssets ();
				Destroy(this.gameObject);
				// The tutorial check comes first, so while "tut" is above 0 all three land courses
				// load TutLand whatever Stats.TT holds.
				if(PlayerPrefs.GetFloat("tut")>0)
					Application.LoadLevel("TutLand");
				else if(Stats.TT == 0)
					Application.LoadLevel("SnowM");
				else
					Application.LoadLevel("SnowMTT");
			}
			else if(PlayerPrefs.GetFloat("xp") > 4999)
			{
				PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
				PlayerPrefs.SetFloat("Snow",1);
			}
		}
		// Locked Snow shows the 5000 price with currency and lock icons; unlocked, Stats.TT picks
		// SLScore or SLTTScore.
		if(PlayerPrefs.GetFloat("Snow") > 0)
			if(Stats.TT == 0)
				GUI.Label (new Rect(Screen.width/3.05f,Screen.height/1.53f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("SLScore"), score);
			else
				GUI.Label (new Rect(Screen.width/3.05f,Screen.height/1.53f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("SLTTScore"), score);
		else
		{			
			GUI.Label (new Rect(Screen.width/3.05f,Screen.height/1.53f,swidth,swidth/6),"5000 ", score);
			GUI.Label (new Rect(Screen.width/2.35f,Screen.height/1.54f,Screen.width/38.4f,Screen.width/38.4f)," ", am);
			GUI.Label (new Rect(Screen.width/3.6f,Screen.height/1.625f,swidth/3,swidth/3)," ", lck);
		}
		if (GUI.Button(new Rect (Screen.width/1.97f,Screen.height/13.5f,twidth,theight), "", gtheme))
		{
			if(PlayerPrefs.GetFloat("Green") > 0)
			{
				Loading.load = 1;
				Stats.level=2;
				Stats.Ltheme = 2;
				Destroy(this.gameObject);
				Resources.UnloadUnusedAssets ();
				if(PlayerPrefs.GetFloat("tut")>0)
					Application.LoadLevel("TutLand");
				else if(Stats.TT == 0)
					Application.LoadLevel("GreenM");
				else
					Application.LoadLevel("GreenMTT");
			}
			else if(PlayerPrefs.GetFloat("xp") > 4999)
			{
				PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
				PlayerPrefs.SetFloat("Green",1);
			}
		}
		// The dangling else binds to the inner Stats.TT test, so it shows the TT best GLTTScore,
		// and the outer else covers the locked state.
		if(PlayerPrefs.GetFloat("Green") > 0)
			if(Stats.TT == 0)
				GUI.Label (new Rect(Screen.width/1.72f,Screen.height/1.51f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("GLScore"), score);
		else
			GUI.Label (new Rect(Screen.width/1.72f,Screen.height/1.51f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("GLTTScore"), score);
		else
		{			
			GUI.Label (new Rect(Screen.width/1.72f,Screen.height/1.51f,swidth,swidth/6),"5000 ", score);
			GUI.Label (new Rect(Screen.width/1.48f,Screen.height/1.52f,Screen.width/38.4f,Screen.width/38.4f)," ", am);
			GUI.Label (new Rect(Screen.width/1.9f,Screen.height/1.58f,swidth/3,swidth/3)," ", lck);
		}
		if (GUI.Button(new Rect (Screen.width/1.32f,Screen.height/19.6f,twidth,theight), "", rtheme))
		{
			if(PlayerPrefs.GetFloat("Rock") > 0)
			{
				Loading.load = 1;
				Stats.Ltheme = 3;
				Stats.level = 2;
				Resources.UnloadUnusedAssets ();
				Destroy(this.gameObject);
				// As with Snow and Green, TT mode picks the course's time-trial scene.
				if(PlayerPrefs.GetFloat("tut")>0)
					Application.LoadLevel("TutLand");
				else if(Stats.TT == 0)
					Application.LoadLevel("RockyM");
				else
					Application.LoadLevel("RockyMTT");
			}
			else if(PlayerPrefs.GetFloat("xp") > 4999)
			{
				PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
				PlayerPrefs.SetFloat("Rock",1);
			}
		}
		// As with Green, the inner else shows the TT best RLTTScore when Stats.TT is not 0.
		if(PlayerPrefs.GetFloat("Rock") > 0)
			if(Stats.TT == 0)
				GUI.Label (new Rect(Screen.width/1.22f,Screen.height/1.56f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("RLScore"), score);
		else
			GUI.Label (new Rect(Screen.width/1.22f,Screen.height/1.56f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("RLTTScore"), score);
		else
		{			
			GUI.Label (new Rect(Screen.width/1.22f,Screen.height/1.56f,swidth,swidth/6),"5000 ", score);
			GUI.Label (new Rect(Screen.width/1.1f,Screen.height/1.57f,Screen.width/38.4f,Screen.width/38.4f)," ", am);
			GUI.Label (new Rect(Screen.width/1.3f,Screen.height/1.635f,swidth/3,swidth/3)," ", lck);
		}
		// A square button about 148 pixels wide at x 1600, y 800 on a 1920x1080 screen, leaving
		// the same way Escape does in Update.
		if (GUI.Button(new Rect (Screen.width/1.2f,Screen.height/1.35f,Screen.width/13,Screen.width/13), "", Home))
		{
			Resources.UnloadUnusedAssets ();
			Destroy(this.gameObject);
			Application.LoadLevel("Home");
			Loading.load = 1;
		}
	}
	public void  Update (){
		// Polled each frame, so this exit works even when no GUI event reaches OnGUI.
		if (Input.GetKey(KeyCode.Escape)) { 
			Resources.UnloadUnusedAssets ();
			Application.LoadLevel("Home");
			Destroy(this.gameObject);
			Loading.load = 1;
		}
	}
}
