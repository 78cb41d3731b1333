/*
 * Draws the in-game overlay on every GUI pass. It shows pause, resume and home buttons according
 * to Stats.p, plus the rounded score and the stored player level. While PCollision.r is 1 it
 * offers revive and skip buttons. Icons with bars use the shield and x2 styles while PCollision.sh
 * is 1 or PCollision.mTimer is positive. Start scales the fonts once from the screen width.
 */
using UnityEngine;

public class GameScreenGUI : MonoBehaviour {
	
	public GUIStyle score;
	
	public GUIStyle bigtext;
	
	public GUIStyle pause;
	public GUIStyle resume;
	public GUIStyle home;
	
	public GUIStyle revive;
	public GUIStyle skip;
	
	public GUIStyle shield;
	public GUIStyle x2;
	public GUIStyle bar;
	
	public GameObject player;
	
	public float sbarw;
	public float xbarw;
	
	void Start () {
		// On a 1920-wide screen the score font is 50 and bigtext is 1920/15 = 128, by integer
		// division.
		score.fontSize = (int)(Screen.width/38.4f);
		bigtext.fontSize = Screen.width/15;
	}
	
	void OnGUI () {
		
		// Resume and home appear only while Stats.p is 1. Home sets Stats.de and Loading.load to
		// 1, starts loading "Home" and then sets Stats.p back to 0.
		if(Stats.p == 1)
		{
			if(GUI.Button(new Rect(Screen.width/19.2f,Screen.height/38.4f,Screen.width/19.2f,Screen.width/19.2f),"",resume))
				Stats.p = 0;
			
			if(GUI.Button(new Rect(Screen.width/19.2f,Screen.height/6.17f,Screen.width/19.2f,Screen.width/19.2f),"",home))
			{
				Resources.UnloadUnusedAssets();
				Destroy(gameObject);
				Loading.load = 1;
				Stats.de = 1;
				Application.LoadLevel("Home");
				Stats.p = 0;
			}
		}
		
		// Checked after the block above, so a resume click shows the pause button in that same
		// pass.
		if(Stats.p == 0)
			if(GUI.Button(new Rect(Screen.width/19.2f,Screen.height/21.6f,Screen.width/19.2f,Screen.width/19.2f),"",pause))
				Stats.p = 1;
		
		// The score is rounded for display, while the level is the raw float from "Playerlevel",
		// which reads as 0 if the key is absent.
		GUI.Label(new Rect(Screen.width/1.16f,Screen.height/21.6f,Screen.width/19.2f,Screen.width/38.4f)," "+Mathf.Round(Stats.score),score);
		
		GUI.Label(new Rect(Screen.width/1.9f,Screen.height/21.6f,Screen.width/19.2f,Screen.width/38.4f),"Level : "+PlayerPrefs.GetFloat("Playerlevel"),score);
		
		
		if(PCollision.r == 1)
		{
			// Revive spends one stored "revive", spawns the player prefab at this object's
			// position and rotation, sets Stats.p to 0, and sets PCollision.sTimer to 5 and
			// PCollision.sh to 1, which also turns on the shield bar below.
			if(GUI.Button(new Rect(Screen.width/2.4f,Screen.height/6.17f,Screen.width/9.6f,Screen.width/9.6f)," ",revive))
			{
				Resources.UnloadUnusedAssets();
				
				PlayerPrefs.SetFloat("revive",PlayerPrefs.GetFloat("revive")-1);
				
				Instantiate(player,transform.position,transform.rotation);
				Stats.p = 0;		
				PCollision.sTimer = 5;
				PCollision.sh = 1;
			}
			GUI.Label(new Rect(Screen.width/1.87f,Screen.height/5,Screen.width/19.2f,Screen.height/21.6f),"*"+PlayerPrefs.GetFloat("revive"),bigtext);
		
			// Skip sets Stats.de to 1 and clears Stats.p and PCollision.r, so the revive panel is
			// gone from the next pass.
			if(GUI.Button(new Rect(Screen.width/2.4f,Screen.height/2.7f,Screen.width/9.6f,Screen.width/9.6f)," ",skip))
			{
				Resources.UnloadUnusedAssets();
				Stats.de = 1;
				Stats.p = 0;
				PCollision.r = 0;
			}
		}
		
		#region Shield
		
			if(PCollision.sh == 1)
			{
				
				GUI.Label(new Rect(Screen.width/2.14f,Screen.height/108,Screen.width/38.4f,Screen.width/38.4f),"",shield);
				// The bar starts just right of the icon and uses sbarw unchanged as its width.
				GUI.Label(new Rect(Screen.width/2.02f,Screen.height/108,sbarw,Screen.width/38.4f),"",bar);
			}
		
		#endregion
		
		#region X2
		
		// Shown only while mTimer is above zero; xbarw sets that bar's width.
		if(!(PCollision.mTimer <= 0))
			{
				
				GUI.Label(new Rect(Screen.width/2.14f,Screen.height/16,Screen.width/38.4f,Screen.width/38.4f),"",x2);
				GUI.Label(new Rect(Screen.width/2.02f,Screen.height/16,xbarw,Screen.width/38.4f),"",bar);
			}
		
		#endregion
		
	}
}
