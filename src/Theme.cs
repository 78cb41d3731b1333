/*
 * Draws a full-screen picker for three courses whose time-trial scenes cost 10000 xp each to
 * unlock. Unlocks are float flags in PlayerPrefs ("Snow", "Green", "Rock") that each OnGUI pass
 * reads fresh. A press either loads the course, after setting the static Loading.load, Stats.level
 * and Stats.Ltheme, or buys its unlock when xp allows. Start must size the fields before the first
 * OnGUI, and Update sends Escape back to Home.
 */
using UnityEngine;
[System.Serializable]
public class Theme : MonoBehaviour 
{ 
	public GUIStyle stheme;
	public GUIStyle rtheme;
	public GUIStyle gtheme;
	public GUIStyle bg;
	public GUIStyle am;
	public GUIStyle lck;
	public GUIStyle score;
	public float twidth;
	public float theight;
	public float swidth;
   	public void  Start (){
		Stats.Ltheme = 0;
		// Sizes scale with the screen: at 1920x1080, buttons are 600 by about 930, scores use a
		// 50-pixel font, and swidth is 300, so score labels are 300 by 50.
		twidth = Screen.width/3.2f;
		theight = Screen.height/1.161f;
		score.fontSize = (int)(Screen.width/38.4f);
		swidth=Screen.width/6.4f;
	}
	public void  OnGUI(){
		GUI.Box (new Rect (0,0,Screen.width, Screen.height),"", bg);
		// On a 1920-wide screen the buttons start at x 20, about 662 and about 1306, so three
		// 600-wide tiles fill the row.
		if (GUI.Button(new Rect (Screen.width/96,0,twidth,theight), " ", stheme))
{
			if(PlayerPrefs.GetFloat("Snow") > 0)
			{
			Loading.load = 1;
			Stats.level=2;
			Stats.Ltheme = 1;
			Resources.UnloadUnusedAssets ();
			Destroy(this.gameObject);
			Application.LoadLevel("SnowMTT");}
			else if(PlayerPrefs.GetFloat("xp") > 9999)
			{
				PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-10000);
				PlayerPrefs.SetFloat("Snow",1);
			}
		}
		// Runs after the button in the same pass, so a purchase replaces the price, currency and
		// lock icons with the stored best score at once.
		if(PlayerPrefs.GetFloat("Snow") > 0){
			GUI.Label (new Rect(Screen.width/11.29f,Screen.height/1.26f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("SLTTScore"), score);}
		else
		{			GUI.Label (new Rect(Screen.width/11.29f,Screen.height/1.26f,swidth,swidth/6),"10000 ", score);
			GUI.Label (new Rect(Screen.width/5.18f,Screen.height/1.26f,Screen.width/38.4f,Screen.width/38.4f)," ", am);
			GUI.Label (new Rect(Screen.width/38.4f,Screen.height/1.26f,swidth/3,swidth/3)," ", lck);
		}
		if (GUI.Button(new Rect (Screen.width/2.9f,Screen.height/100,twidth,theight), "", gtheme))
{
			if(PlayerPrefs.GetFloat("Green") > 0)
			{
			Loading.load = 1;
			Stats.level=2;
			Stats.Ltheme = 2;
			Destroy(this.gameObject);
			Resources.UnloadUnusedAssets ();
			Application.LoadLevel("GreenMTT");}
			else if(PlayerPrefs.GetFloat("xp") > 9999)
			{
				PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-10000);
				PlayerPrefs.SetFloat("Green",1);
			}
		}
		if(PlayerPrefs.GetFloat("Green") > 0){
			GUI.Label (new Rect(Screen.width/2.37f,Screen.height/1.26f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("GLTTScore"), score);}
		else
		{			GUI.Label (new Rect(Screen.width/2.37f,Screen.height/1.26f,swidth,swidth/6),"10000 ", score);
			GUI.Label (new Rect(Screen.width/1.9f,Screen.height/1.26f,Screen.width/38.4f,Screen.width/38.4f)," ", am);
			GUI.Label (new Rect(Screen.width/2.74f,Screen.height/1.26f,swidth/3,swidth/3)," ", lck);
		}
		if (GUI.Button(new Rect (Screen.width/1.47f,Screen.height/100,twidth,theight), "", rtheme))
{
			if(PlayerPrefs.GetFloat("Rock") > 0)
			{
			Loading.load = 1;
			Stats.Ltheme = 3;
			Stats.level = 2;
			Resources.UnloadUnusedAssets ();
			Destroy(this.gameObject);
			Application.LoadLevel("RockyMTT");}
			else if(PlayerPrefs.GetFloat("xp") > 9999)
			{
				PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-10000);
				PlayerPrefs.SetFloat("Rock",1);
			}
		}
		if(PlayerPrefs.GetFloat("Rock") > 0){
			GUI.Label (new Rect(Screen.width/1.32f,Screen.height/1.26f,swidth,swidth/6)," "+PlayerPrefs.GetFloat("RLTTScore"), score);}
		else
		{			GUI.Label (new Rect(Screen.width/1.32f,Screen.height/1.26f,swidth,swidth/6),"10000 ", score);
			GUI.Label (new Rect(Screen.width/1.16f,Screen.height/1.26f,Screen.width/38.4f,Screen.width/38.4f)," ", am);
			GUI.Label (new Rect(Screen.width/1.45f,Screen.height/1.26f,swidth/3,swidth/3)," ", lck);
		}
	}
	public void  Update (){
		// Polled every frame, so Escape works whether or not a course was bought or chosen.
		if (Input.GetKey(KeyCode.Escape)) { 
			Resources.UnloadUnusedAssets ();
			Application.LoadLevel("Home");
			Destroy(this.gameObject);
			Loading.load = 1;
		}
	}
}
