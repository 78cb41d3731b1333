/*
 * Draws a full-screen picker of twelve diver portraits in three rows with Unity's immediate-mode
 * GUI, and stores the chosen diver number as a float under the PlayerPrefs key "Diver". Divers 4
 * through 10 are bought once for 3000 "xp", and each purchase is recorded in its own key. Divers 1
 * to 3, 11 and 12 are free. Start computes every size and row height from the screen once, and
 * OnGUI re-reads PlayerPrefs on every pass to choose which slot is drawn large. The home button or
 * the Escape key unloads unused assets, destroys this object and loads the "Home" scene.
 */
using UnityEngine;

public class Divers : MonoBehaviour {
	
	public GUIStyle bg;
	public GUIStyle home;
	/// <summary>
	/// Portrait style for each slot; diverN is drawn for the selection value N stored under
	/// "Diver".
	/// </summary>
	public GUIStyle diver1;
	public GUIStyle diver2;
	public GUIStyle diver3;
	public GUIStyle diver4;
	public GUIStyle diver5;
	public GUIStyle diver6;
	public GUIStyle diver7;
	public GUIStyle diver8;
	public GUIStyle diver9;
	public GUIStyle diver10;
	public GUIStyle diver11;
	public GUIStyle diver12;
	
	/// <summary>
	/// am is a small icon drawn beside each 3000 price and beside the total; lck is drawn over a
	/// portrait that is not yet owned.
	/// </summary>
	public GUIStyle am;
	public GUIStyle lck;
	
	public GUIStyle text;
	
	/// <summary>
	/// The selected diver is drawn at sdsize and the others at dsize, so the chosen one stands out
	/// larger.
	/// </summary>
	public float sdsize;
	public float dsize;
	/// <summary>
	/// Top edges of the three portrait rows (ty, by, b3y) and of the price rows under the first two
	/// (tpy, bpy); Start sets all of them.
	/// </summary>
	public float ty;
	public float by;
	public float b3y;
	
	public float tpy;
	public float bpy;
	

	// Use this for initialization
	void Start () {
		
		// All sizes scale with the screen: on 1920x1080, sdsize is 250, dsize 200, ty 50, by about
		// 350.6 and b3y about 650.6, so even a 250-pixel selected portrait ends before the next
		// row starts.
		sdsize = Screen.width/7.68f;
		dsize = Screen.width/9.6f;
		ty = Screen.height/21.6f;
		by = Screen.height/3.08f;
		b3y = Screen.height/1.66f;
		
		// With a height of 1080, tpy is about 274.8, just under an unselected top-row portrait (50
		// + 200 = 250), and bpy is about 574.5, just under the second row (350.6 + 200).
		tpy = Screen.height/3.93f;
		bpy = Screen.height/1.88f;
		
		// Both operands are ints, so this is integer division: a 1920-wide screen gives 38 and the
		// fraction is dropped.
		text.fontSize = Screen.width/50;
	
	}
	
	/// <summary>
	/// Runs for every GUI event and re-reads PlayerPrefs each time, so a selection or purchase made
	/// by a click shows from the next pass on. The background box is drawn first so every later
	/// control lies on top of it.
	/// </summary>
	void OnGUI () {
		
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",bg);
		
		#region Diver 1
		// Unlike the other slots, this test is "1 or less", so diver 1 is also drawn large when
		// "Diver" was never set and GetFloat returns its default of 0. It stays a button even when
		// selected, and a click just writes 1 again.
		if(PlayerPrefs.GetFloat("Diver") <= 1)
		{
			// Five columns sit at the screen width divided by 27.43, 4.36, 2.37, 1.62 and 1.23,
			// which is about 70, 440, 810, 1185 and 1561 pixels on a 1920-wide screen.
			if(GUI.Button(new Rect(Screen.width/27.43f,ty,sdsize,sdsize),"",diver1))
				PlayerPrefs.SetFloat("Diver",1);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/27.43f,ty,dsize,dsize),"",diver1))
				PlayerPrefs.SetFloat("Diver",1);
		}
		#endregion
		
		#region Diver 2
		// Free slot: while selected it becomes a label, so clicks do nothing; otherwise a click
		// stores 2 at no cost.
		if(PlayerPrefs.GetFloat("Diver") == 2)
		{
			GUI.Label(new Rect(Screen.width/4.36f,ty,sdsize,sdsize),"",diver2);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/4.36f,ty,dsize,dsize),"",diver2))
				PlayerPrefs.SetFloat("Diver",2);
		}
		#endregion
		
		
		#region Diver 3
		if(PlayerPrefs.GetFloat("Diver") == 3)
		{
			GUI.Label(new Rect(Screen.width/2.37f,ty,sdsize,sdsize),"",diver3);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/2.37f,ty,dsize,dsize),"",diver3))
				PlayerPrefs.SetFloat("Diver",3);
		}
		#endregion
		
		
		#region Diver 4
		if(PlayerPrefs.GetFloat("Diver") == 4)
		{
			GUI.Label(new Rect(Screen.width/1.62f,ty,sdsize,sdsize),"",diver4);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/1.62f,ty,dsize,dsize),"",diver4))
			{
				// "Diver4" stays 0 until bought. A purchase needs at least 3000 xp; it takes 3000
				// off, selects the diver and sets the owned flag to 1. With 2500 xp the click does
				// nothing. Once the diver is owned, a click selects it for free. Divers 5 to 10
				// repeat this pattern.
				if(PlayerPrefs.GetFloat("Diver4") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						// xp is read fresh at click time, so 4200 becomes 1200.
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",4);
						PlayerPrefs.SetFloat("Diver4",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",4);
				}
		}
		// Drawn after the button so the lock overlay covers the unselected portrait while it is
		// unowned. Labels take no input, so the button underneath still gets the click that buys
		// the diver.
		if(PlayerPrefs.GetFloat("Diver4") == 0)
		{
			GUI.Label(new Rect(Screen.width/1.6f,tpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/1.46f,tpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/1.62f,ty,dsize,dsize),"",lck);
		}
		#endregion
		
		
		#region Diver 5
		
		if(PlayerPrefs.GetFloat("Diver") == 5)
		{
			GUI.Label(new Rect(Screen.width/1.23f,ty,sdsize,sdsize),"",diver5);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/1.23f,ty,dsize,dsize),"",diver5))
			{
				if(PlayerPrefs.GetFloat("Diver5") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",5);
						PlayerPrefs.SetFloat("Diver5",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",5);
				}
		}
		if(PlayerPrefs.GetFloat("Diver5") == 0)
		{
			GUI.Label(new Rect(Screen.width/1.22f,tpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/1.14f,tpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/1.23f,ty,dsize,dsize),"",lck);
		}
		#endregion
		#region Diver 6
		
		// Second row: divers 6 to 10 use the same purchase pattern at height by, with their prices
		// on row bpy.
		if(PlayerPrefs.GetFloat("Diver") == 6)
		{
			GUI.Label(new Rect(Screen.width/27.43f,by,sdsize,sdsize),"",diver6);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/27.43f,by,dsize,dsize),"",diver6))
			{
				if(PlayerPrefs.GetFloat("Diver6") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",6);
						PlayerPrefs.SetFloat("Diver6",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",6);
				}
		}
		if(PlayerPrefs.GetFloat("Diver6") == 0)
		{
			GUI.Label(new Rect(Screen.width/27.3f,bpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/9.8f,bpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/27.43f,by,dsize,dsize),"",lck);
		}
		#endregion
		
		#region Diver 7
		
		if(PlayerPrefs.GetFloat("Diver") == 7)
		{
			GUI.Label(new Rect(Screen.width/4.36f,by,sdsize,sdsize),"",diver7);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/4.36f,by,dsize,dsize),"",diver7))
			{
				if(PlayerPrefs.GetFloat("Diver7") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",7);
						PlayerPrefs.SetFloat("Diver7",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",7);
				}
		}
		if(PlayerPrefs.GetFloat("Diver7") == 0)
		{
			GUI.Label(new Rect(Screen.width/4.36f,bpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/3.4f,bpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/4.36f,by,dsize,dsize),"",lck);
		}
		#endregion
		
		#region Diver 8
		
		if(PlayerPrefs.GetFloat("Diver") == 8)
		{
			GUI.Label(new Rect(Screen.width/2.37f,by,sdsize,sdsize),"",diver8);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/2.37f,by,dsize,dsize),"",diver8))
			{
				if(PlayerPrefs.GetFloat("Diver8") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",8);
						PlayerPrefs.SetFloat("Diver8",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",8);
				}
		}
		if(PlayerPrefs.GetFloat("Diver8") == 0)
		{
			GUI.Label(new Rect(Screen.width/2.37f,bpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/2.06f,bpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/2.37f,by,dsize,dsize),"",lck);
		}
		#endregion
		
		#region Diver 9
		if(PlayerPrefs.GetFloat("Diver") == 9)
		{
			GUI.Label(new Rect(Screen.width/1.62f,by,sdsize,sdsize),"",diver9);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/1.62f,by,dsize,dsize),"",diver9))
			{
				if(PlayerPrefs.GetFloat("Diver9") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",9);
						PlayerPrefs.SetFloat("Diver9",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",9);
				}
		}
		if(PlayerPrefs.GetFloat("Diver9") == 0)
		{
			GUI.Label(new Rect(Screen.width/1.62f,bpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/1.47f,bpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/1.62f,by,dsize,dsize),"",lck);
		}
		#endregion
		
		
		#region Diver 10
		if(PlayerPrefs.GetFloat("Diver") == 10)
		{
			GUI.Label(new Rect(Screen.width/1.23f,by,sdsize,sdsize),"",diver10);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/1.23f,by,dsize,dsize),"",diver10))
			{
				if(PlayerPrefs.GetFloat("Diver10") == 0)
				{
					if(PlayerPrefs.GetFloat("xp") >= 3000)
					{
						PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-3000);
						PlayerPrefs.SetFloat("Diver",10);
						PlayerPrefs.SetFloat("Diver10",1);
					}
				}
				else
					PlayerPrefs.SetFloat("Diver",10);
				}
		}
		if(PlayerPrefs.GetFloat("Diver10") == 0)
		{
			GUI.Label(new Rect(Screen.width/1.23f,bpy,sdsize/2,sdsize/6),"3000",text);
			GUI.Label(new Rect(Screen.width/1.14f,bpy,sdsize/7.5f,sdsize/7.5f),"",am);
			
			GUI.Label(new Rect(Screen.width/1.23f,by,dsize,dsize),"",lck);
		}
		#endregion
		
		
		#region Diver 11
	
		// Third row: divers 11 and 12 are free like 2 and 3, with no owned flag and no price.
		if(PlayerPrefs.GetFloat("Diver") == 11)
		{
			GUI.Label(new Rect(Screen.width/27.43f,b3y,sdsize,sdsize),"",diver11);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/27.43f,b3y,dsize,dsize),"",diver11))
				PlayerPrefs.SetFloat("Diver",11);
		}
		#endregion
		#region Diver 12
		if(PlayerPrefs.GetFloat("Diver") == 12)
		{
			GUI.Label(new Rect(Screen.width/4.36f,b3y,sdsize,sdsize),"",diver12);
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/4.36f,b3y,dsize,dsize),"",diver12))
				PlayerPrefs.SetFloat("Diver",12);
		}
		#endregion
	
		// The home button is sdsize/2.4 square, about 104 pixels on a 1920-wide screen. It unloads
		// unused assets, destroys this object, loads "Home" and sets Loading.load to 1.
		if(GUI.Button(new Rect(Screen.width/1.09f,Screen.height/1.27f,sdsize/2.4f,sdsize/2.4f),"",home))
		{
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
			Application.LoadLevel("Home");
			Loading.load = 1;
		}
		
		// Total line: a caption, the am icon, then the current xp rounded to a whole number, so
		// 1234.6 shows as " 1235".
		GUI.Label(new Rect(Screen.width/1.92f,Screen.height/1.2f,dsize,dsize/4),"Total Airmiles : ",text);
		GUI.Label(new Rect(Screen.width/1.42f,Screen.height/1.2f,dsize/4,dsize/4),"",am);
		GUI.Label(new Rect(Screen.width/1.37f,Screen.height/1.2f,dsize,dsize/4)," "+Mathf.Round(PlayerPrefs.GetFloat("xp")),text);
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetKey is true on every frame the key is held. This path does the same work as the home
		// button, but loads the scene before calling Destroy.
		if(Input.GetKey(KeyCode.Escape))
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("Home");
			Destroy(gameObject);
			Loading.load = 1;
		}
		
	}
}
