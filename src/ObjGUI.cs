/*
 * Draws three objectives for the level stored under "Playerlevel", with running totals from "Tam",
 * "Tscore" and "Levels" and a tick beside each row whose "o1", "o2" or "o3" key is 1. Start fixes
 * the text column, the row heights and the size from the screen once. In the "Objectives" scene it
 * also draws a full background and a home button and moves the rows higher. In every scene the
 * list is drawn only while Stats.p is 1, which Start sets here and Home both sets and clears.
 */
using UnityEngine;

public class ObjGUI : MonoBehaviour {
	public GUIStyle text;
	public GUIStyle tick;
	public GUIStyle home;
	public GUIStyle bg;
	public float otx;
	public float o1ty;
	public float o2ty;
	public float o3ty;
	public float size;
	// Use this for initialization
	void Start () {
		// These values scale with width: at 1920 pixels the font is 50, otx is 250 and size is
		// 1200, so each row is 75 high.
		text.fontSize = (int)(Screen.width/38.4f);
		otx = Screen.width /7.68f;
		// Row tops for other scenes: at 1080 pixels high they come to about 551, 624 and 701.
		o1ty = Screen.height /1.96f;
		o2ty = Screen.height /1.73f;
		o3ty = Screen.height /1.54f;
		size = Screen.width /1.6f;
		// Positions are computed only here, so a later change in screen size does not move the
		// rows.
		if(Application.loadedLevelName== "Objectives")
		{
			// Raising Stats.p makes OnGUI draw the list on this scene, and at 1080 high the rows
			// move up to about 250, 351 and 450.
			Stats.p = 1;
			o1ty = Screen.height /4.32f;
			o2ty = Screen.height /3.08f;
			o3ty = Screen.height /2.4f;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		if(Application.loadedLevelName == "Objectives")
		{
			GUI.Box (new Rect (0, 0,Screen.width, Screen.height),"",bg);
			// The square home button is sized from the width on both sides, 150 pixels at 1920
			// wide.
			if(GUI.Button (new Rect (otx, Screen.height/1.27f,Screen.width/12.8f,Screen.width/12.8f),"",home))
			{
				Resources.UnloadUnusedAssets ();
				Destroy(this.gameObject);
				// The flag is cleared before leaving, so the list stays hidden on the next scene
				// until something sets it again.
				Stats.p=0;
				Application.LoadLevel("Home");
				Loading.load=1;
				
			}
		}
		if(Stats.p == 1)
		{
			// An unset key reads as 0, so a new player sees the first set. Values outside 0 to 9
			// draw no text, though ticks may still show.
			if(PlayerPrefs.GetFloat("Playerlevel")== 0)
			{
				// Rows that track a stored total append it after tab characters, so each label
				// reads as the goal followed by current progress.
				GUI.Label (new Rect (otx, o1ty,size, size/16),"Earn 100 airmiles"
				           				+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 25000 points"
				           				+"\t\t"+PlayerPrefs.GetFloat("Tscore"),text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Survive for 30 seconds in a game",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 1)
			{
				GUI.Label (new Rect (otx, o1ty,size, size/16),"Earn 200 airmiles"
				           					+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 30000 points"
				           					+"\t\t"+PlayerPrefs.GetFloat("Tscore"),text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Survive for 60 seconds in a game",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 2)
			{
				GUI.Label (new Rect (otx, o1ty,size, size/16),"Earn 500 airmiles"
				           					+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				// This row appends no stored total, unlike the points rows for levels 0, 1 and 3.
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 60000 points"
				           				+"\t\t",text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Survive for 90 seconds in a game",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 3)
			{
				GUI.Label (new Rect (otx, o1ty,size, size/16),"Earn 750 airmiles"
				           					+"\t\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 100000 points"
				           					+"\t\t\t"+PlayerPrefs.GetFloat("Tscore"),text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Earn 100 airmails in a single game"+"\t",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 4)
			{
				GUI.Label (new Rect (otx, o1ty,size, size/16),"Earn 1000 airmiles"
				           					+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 25000 points in a single game"
				           				+"\t\t",text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Survive for 120 seconds in a single game ",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 5)
			{
				GUI.Label (new Rect (otx, o1ty,size,size/16),"Earn 200 airmiles in a single game"+"\t",text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Survive for 160 seconds in a game"
				           				+"\t",text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Earn 40000 in a single game"
				           				+"\t\t",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 6)
			{
				GUI.Label (new Rect (otx, o1ty,size,size/16),"Earn 300 airmiles and 25000 points together in a single game ",text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 40000 points in a single game"
				           				+"\t",text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Survive for 240 seconds in a game"
				           				+"\t",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 7)
			{
				GUI.Label (new Rect (otx, o1ty,size,size/16),"Clear 10 stages in Time Attack"
				           					+"\t\t"+PlayerPrefs.GetFloat("Levels"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 2000 airmiles"
				           				+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Earn 250000 points "
				           				+"\t"+PlayerPrefs.GetFloat("Tscore"),text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 8)
			{
				GUI.Label (new Rect (otx, o1ty,size,size/16),"Clear 15 stages in Time Attack"
				           					+"\t\t"+PlayerPrefs.GetFloat("Levels"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 3000 airmiles"
				           				+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Survive for 200 seconds in a game by closing wings"
				           				+"\t\t",text);
			}
			if(PlayerPrefs.GetFloat("Playerlevel")== 9)
			{
				GUI.Label (new Rect (otx, o1ty,size,size/16),"Clear 20 stages in Time Attack"
				           					+"\t\t"+PlayerPrefs.GetFloat("Levels"),text);
				GUI.Label (new Rect (otx, o2ty,size,size/16),"Earn 500000 points"
				           				+"\t\t"+PlayerPrefs.GetFloat("Tscore"),text);
				GUI.Label (new Rect (otx, o3ty,size,size/16),"Earn 5000 airmiles"
				           				+"\t\t"+PlayerPrefs.GetFloat("Tam"),text);
			}
			// Ticks sit at x = width/1.28, which is 1500 at 1920 wide, and each is a square one
			// row high; they are drawn whatever the level value is.
			if(PlayerPrefs.GetFloat("o1")== 1)
				GUI.Label (new Rect (Screen.width/1.28f, o1ty,size/16,size/16),"",tick);
			if(PlayerPrefs.GetFloat("o2")== 1)
				GUI.Label (new Rect (Screen.width/1.28f, o2ty,size/16,size/16),"",tick);
			if(PlayerPrefs.GetFloat("o3")== 1)
				GUI.Label (new Rect (Screen.width/1.28f, o3ty,size/16,size/16),"",tick);
		}
	}
}
