/*
 * Draws a full-screen level-select menu with Unity's immediate-mode GUI: four theme buttons, each
 * with a best-score label, plus a home button. Start sizes the buttons and score font from the
 * screen and resets shared static state. Each button sets Stats and Loading values, unloads unused
 * assets, destroys this object and loads a scene. The tutorial scene is chosen when the "tut"
 * preference is above zero, and a time-trial scene when Stats.TT is nonzero.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectMenu2 : MonoBehaviour {

public GUIStyle stheme;
public GUIStyle rtheme;
public GUIStyle gtheme;
public GUIStyle ctheme;
public GUIStyle bg;
public GUIStyle home;
public GUIStyle score;
public float twidth;
public float theight;
public float swidth;


public void Start () {
		
		Stats.Ltheme = 0;
		// Sizes scale with the screen; at 1920 pixels wide, twidth is about 451, swidth is 300 and
		// the score font size is 50.
		twidth = Screen.width/4.26f;
		theight = Screen.height/1.543f;
		score.fontSize = (int)(Screen.width/38.4f);
		swidth = Screen.width/6.4f;
		CityMovement.playerz = -1000;
		Movement.playerz = -800;
	}
	
	public void OnGUI () {
		GUI.Box(
			new Rect(0,0,Screen.width ,Screen.height),
			string.Empty,
			bg
		);
		// The first button starts level 1 and leaves Ltheme at the 0 that Start set; unlike the
		// other themes, it has no time-trial scene.
		if(GUI.Button(new Rect(Screen.width/240,Screen.height/21.6f,twidth,theight)," ",ctheme)){
			Loading.load = 1;
			
			Stats.level = 1;
			Resources.UnloadUnusedAssets();
			Object.Destroy(gameObject);
			if(PlayerPrefs.GetFloat("tut") >0){
				Application.LoadLevel("TutCity");
			}
			else{
				Application.LoadLevel("City");
			}
			 
		}
		// Each label shows the stored score for the current mode; GetFloat returns 0 when the key
		// was never saved.
		if(Stats.TT ==0)
		GUI.Label(new Rect(Screen.width/17,Screen.height/1.57f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("CScore"),score);
		else 
		GUI.Label(new Rect(Screen.width/17,Screen.height/1.57f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("CTTScore"),score);


		// The three remaining theme buttons all use level 2 and differ only in their Ltheme value
		// (1, 2 or 3) and the scenes they load.
		if(GUI.Button(new Rect(Screen.width/3.88f,Screen.height/16.6f,twidth,theight)," " ,stheme)){
			Loading.load = 1;
				
			Stats.level = 2;
			Stats.Ltheme = 1;
			Resources.UnloadUnusedAssets();
			Object.Destroy(gameObject);
			if(PlayerPrefs.GetFloat("tut") >0){
				Application.LoadLevel("TutLand");
			}
			else{
				if(Stats.TT == 0)
				Application.LoadLevel("SnowM");
				else 
				Application.LoadLevel("SnowMTT");
			}
				 
			
		}
		if(Stats.TT ==0)
		GUI.Label(new Rect(Screen.width/3.05f,Screen.height/1.53f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("SLScore"),score);
		else 
		GUI.Label(new Rect(Screen.width/3.05f,Screen.height/1.53f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("SLTTScore"),score);

		
		if(GUI.Button(new Rect(Screen.width/1.97f,Screen.height/13.5f,twidth,theight), string.Empty,gtheme)){
			Loading.load = 1;

			Stats.level = 2;
			Stats.Ltheme = 2;
			Object.Destroy(gameObject);
			Resources.UnloadUnusedAssets();

			// All three level-2 themes share one tutorial scene, so only Ltheme tells them apart
			// there.
			if(PlayerPrefs.GetFloat("tut") >0){
				Application.LoadLevel("TutLand");
			}
			else{
				if(Stats.TT == 0)
				Application.LoadLevel("GreenM");
				else 
				Application.LoadLevel("GreenMTT");
			}
		}

		if(Stats.TT ==0)
		GUI.Label(new Rect(Screen.width/1.72f,Screen.height/1.51f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("GLScore"),score);
		else 
		GUI.Label(new Rect(Screen.width/1.72f,Screen.height/1.51f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("GLTTScore"),score);
		 
		if(GUI.Button(new Rect(Screen.width/1.32f,Screen.height/19.6f,twidth,theight),string.Empty,rtheme)){
			Loading.load = 1;
			
			Stats.Ltheme = 3;
			Stats.level = 2;
			Resources.UnloadUnusedAssets();
			Object.Destroy(gameObject);
			if(PlayerPrefs.GetFloat("tut") >0){
				Application.LoadLevel("TutLand");
			}
			else{
				// Each theme has its own time-trial scene.
				if(Stats.TT == 0)
				Application.LoadLevel("RockyM");
				else 
				Application.LoadLevel("RockyMTT");
			}
		}
		if(Stats.TT ==0)
		GUI.Label(new Rect(Screen.width/1.22f,Screen.height/1.56f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("RLScore"),score);
		else 
		GUI.Label(new Rect(Screen.width/1.22f,Screen.height/1.56f,swidth,swidth/6)," "+ PlayerPrefs.GetFloat("RLTTScore"),score);


		// The home button is square, with each side Screen.width/13.
		if(GUI.Button(new Rect(Screen.width/(1.2f),Screen.height/(1.35f),Screen.width/13,Screen.width/13),string.Empty,home)){
				Resources.UnloadUnusedAssets();
				
			Object.Destroy(gameObject);
			Application.LoadLevel("Home");
			Loading.load = 1;
		}
	}
	
	public void Update () {
		
		// Pressing Escape leaves the menu the same way the home button does.
		if(Input.GetKey(KeyCode.Escape)){
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("Home");
			Object.Destroy(gameObject);
			Loading.load = 1;
		}
	}
}
