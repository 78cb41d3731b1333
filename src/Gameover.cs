/*
 * Shows the game-over screen: Start banks this run's air miles and objective totals into
 * PlayerPrefs, saves the score as a new best when it beats the stored one, and picks the
 * background and high score to show. The best-score key depends on Stats.TT (the TT keys when it
 * is 1), Stats.level (1 city, 2 landscape) and, for level 2, Stats.Ltheme 1–3. OnGUI draws the
 * results and four buttons that unload unused assets, destroy this object, set Loading.load to 1
 * and load another scene. Update sends Escape to Home the same way.
 */
using UnityEngine;

[System.Serializable]

public class Gameover : MonoBehaviour {

public GUIStyle Retry;
public GUIStyle Theme; 
public GUIStyle Home;
public GUIStyle Shop;
public GUIStyle bg;
public GUIStyle snowbg;
public GUIStyle citybg;
public GUIStyle greenbg;
public GUIStyle rockybg; 
public GUIStyle sbgf; 
public GUIStyle am; 
public GUIStyle score;

/// <summary>
/// Base size unit for buttons and labels, one 6.4th of the screen width; at 1920 pixels wide it is
/// 300, so Retry is 250 pixels square.
/// </summary>
public float swidth;
public float highscore;
void Start(){
	Stats.de=0;
	swidth = Screen.width/6.4f;
	score.fontSize = (int)(Screen.width/38.4f);
	// Adds this run's air miles to the stored total that the last label of OnGUI shows.
	PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")+PCollision.xp);
	if(Stats.TT==1){
	//if score is greater than before in that construct, replace it
		if(Stats.level==1){
			bg=citybg;
			if(Stats.score>PlayerPrefs.GetFloat("CTTScore"))PlayerPrefs.SetFloat("CTTScore", Stats.score);
		}
		// Level 2 updates both a key shared by every theme and a key for the current theme.
		if(Stats.level==2){
			if(Stats.score>PlayerPrefs.GetFloat("LTTScore"))PlayerPrefs.SetFloat("LTTScore", Stats.score);
			if(Stats.Ltheme==1){
				bg=snowbg;
				if(Stats.score>PlayerPrefs.GetFloat("SLTTScore"))PlayerPrefs.SetFloat("SLTTScore", Stats.score);
			}
			if(Stats.Ltheme==2){
				bg=greenbg;
				if(Stats.score>PlayerPrefs.GetFloat("GLTTScore"))PlayerPrefs.SetFloat("GLTTScore", Stats.score);
			}
			if(Stats.Ltheme==3){
				bg=rockybg;
				if(Stats.score>PlayerPrefs.GetFloat("RLTTScore"))PlayerPrefs.SetFloat("RLTTScore", Stats.score);
			}
		}
	}
	else{
		if(Stats.level==1){
			bg=citybg;
			if(Stats.score>PlayerPrefs.GetFloat("CScore"))PlayerPrefs.SetFloat("CScore", Stats.score);
		}
		if(Stats.level==2){
			if(Stats.score>PlayerPrefs.GetFloat("LScore"))PlayerPrefs.SetFloat("LScore", Stats.score);
			if(Stats.Ltheme==1){
				bg=snowbg;
				if(Stats.score>PlayerPrefs.GetFloat("SLScore"))PlayerPrefs.SetFloat("SLScore", Stats.score);
			}
			if(Stats.Ltheme==2){
				bg=greenbg;
				if(Stats.score>PlayerPrefs.GetFloat("GLScore"))PlayerPrefs.SetFloat("GLScore", Stats.score);
			}
			if(Stats.Ltheme==3){
				bg=rockybg;
				if(Stats.score>PlayerPrefs.GetFloat("RLScore"))PlayerPrefs.SetFloat("RLScore", Stats.score);
			}
		}
	}

	// This is read after the saves above, so a new record appears as the high score at once. A
	// level or theme outside the handled values leaves highscore at its serialized value.
	if(Stats.TT==1){
		if(Stats.level==1)highscore=PlayerPrefs.GetFloat("CTTScore");
		if(Stats.level==2){
			if(Stats.Ltheme==1)highscore=PlayerPrefs.GetFloat("SLTTScore");
			if(Stats.Ltheme==2)highscore=PlayerPrefs.GetFloat("GLTTScore");
			if(Stats.Ltheme==3)highscore=PlayerPrefs.GetFloat("RLTTScore");
		}
	}
	else{
		if(Stats.level==1)highscore=PlayerPrefs.GetFloat("CScore");
		if(Stats.level==2){
			if(Stats.Ltheme==1)highscore=PlayerPrefs.GetFloat("SLScore");
			if(Stats.Ltheme==2)highscore=PlayerPrefs.GetFloat("GLScore");
			if(Stats.Ltheme==3)highscore=PlayerPrefs.GetFloat("RLScore");
		}
	}
	// Running totals: each game over adds the Objectives values to what is already stored.
	PlayerPrefs.SetFloat("Tscore",Objectives.tscore1+PlayerPrefs.GetFloat("Tscore"));
	

	PlayerPrefs.SetFloat("Tam",Objectives.txp1+PlayerPrefs.GetFloat("Tam"));
}

void OnGUI(){
// Drawn first so every later button and label appears over the full-screen background.
GUI.Label (new Rect(0,0,Screen.width,Screen.height), "",bg);

// Destroy takes effect at the end of the frame, so the rest of this block still runs. The player's
// start z is reset before the level reloads.
if(GUI.Button(new Rect(Screen.width/2.95f,Screen.height/1.54f,swidth/1.2f,swidth/1.2f),"",Retry)){
 	Resources.UnloadUnusedAssets();
 	Stats.score=0;
 	Destroy(gameObject);
 	if(Stats.level==1){
 	 	CityMovement.playerz=-1000;
 		Loading.load=1;
 		Application.LoadLevel("City");
 	}
 	if(Stats.level==2){
 	 	Movement.playerz=-800;
 		if(Stats.Ltheme==1)Application.LoadLevel("SnowM");
		if(Stats.Ltheme==2)Application.LoadLevel("GreenM");
		if(Stats.Ltheme==3)Application.LoadLevel("RockyM");
 		Loading.load=1;
 	}
}
// Unlike Retry and Home, this leaves Stats.score unchanged.
if(GUI.Button(new Rect(Screen.width/1.92f,Screen.height/1.54f,swidth/1.2f,swidth/1.2f),"",Theme)){
 	Resources.UnloadUnusedAssets();
 	Destroy(gameObject);
 	Application.LoadLevel("Landscape");
 	Loading.load=1;
}
if(GUI.Button(new Rect(swidth/6,Screen.height/1.35f,swidth/2,swidth/2),"",Home)){
 	Resources.UnloadUnusedAssets();
 	Destroy(gameObject);
 	Application.LoadLevel("Home");
 	Loading.load=1;
 	Stats.score=0;
}

if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/1.35f,swidth/2,swidth/2),"",Shop)){
 	Resources.UnloadUnusedAssets();
 	Destroy(gameObject);
 	Application.LoadLevel("Shop");
 	Loading.load=1;
}

// Text labels sit at x = width/2.95 and values at width/1.92; each row below is placed lower by a
// smaller height divisor.
GUI.Label(new Rect(Screen.width/2.95f,Screen.height/4.32f,swidth,swidth/4), "Air Miles  ",score);
GUI.Label(new Rect(Screen.width/1.47f,Screen.height/4.32f,swidth/6,swidth/6), "",am);
GUI.Label(new Rect(Screen.width/1.92f,Screen.height/4.32f,swidth,swidth/4), " "+Mathf.Round(PCollision.xp),score);



GUI.Label(new Rect(Screen.width/2.95f,Screen.height/3.1f,swidth,swidth/4), "Score  ",score);
GUI.Label(new Rect(Screen.width/1.92f,Screen.height/3.1f,swidth,swidth/4)," "+Mathf.Round(Stats.score),score);

GUI.Label(new Rect(Screen.width/1.92f,Screen.height/2.4f,Screen.width/3.84f,Screen.height/8.64f), "",sbgf);
GUI.Label(new Rect(Screen.width/2.95f,Screen.height/2.27f,swidth,swidth/4), "High Score  ",score);
// Shown unrounded, unlike the other values.
GUI.Label(new Rect(Screen.width/1.92f,Screen.height/2.27f,swidth,swidth/4), " "+highscore,score);

GUI.Label(new Rect(Screen.width/2.95f,Screen.height/1.8f,swidth,swidth/4), "Total Air Miles  ",score);
GUI.Label(new Rect(Screen.width/1.47f,Screen.height/1.8f,swidth/6,swidth/6), "",am);
GUI.Label(new Rect(Screen.width/1.92f,Screen.height/1.8f,swidth,swidth/4), " "+Mathf.Round(PlayerPrefs.GetFloat("xp")),score);

}



void Update() {
if (Input.GetKey(KeyCode.Escape)){
 	Resources.UnloadUnusedAssets();
 	Application.LoadLevel("Home");
 	Destroy(gameObject);
 	Loading.load=1;
}
}
}
