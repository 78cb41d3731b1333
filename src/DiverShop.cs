/*
 * Draws a full-screen shop where the player picks one of twelve diver styles, storing the choice
 * as a float under the PlayerPrefs key "Diver". Start turns the screen size into button sizes and
 * row positions once, and OnGUI redraws every frame from them. Divers 6 to 10 cost 5000 taken from
 * the "xp" float, and a per-diver key such as "Diver6" set to 1 records that it is owned; the
 * other divers are free. The home button or the escape key unloads unused assets, destroys this
 * object, loads the "Home" scene and sets Loading.load to 1.
 */
using UnityEngine;
 
 
 [System.Serializable]
 
 public class DiverShop : MonoBehaviour {
 
 
 /// <summary>
 /// Larger of the two tile sizes, used for the currently selected diver; dsize is used for
 /// unselected tiles. At 1920 pixels wide, sdsize is 250 and dsize is 200.
 /// </summary>
 public float sdsize;
 public float dsize;
 public float topRowY;
 public float middleRowY;
 public float bottomRowY;
 public float spareRowY;
 public float priceY;
 public GUIStyle BackgroundStyle;
 public GUIStyle home;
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
 public GUIStyle AirmilesIconStyle;
 public GUIStyle LockStyle;
 public GUIStyle text;
 void Start () {
 // These are computed only here, so they reflect the resolution when the object starts.
 sdsize = Screen.width/7.68f;
 dsize = Screen.width/9.6f;
 topRowY = Screen.height/21.6f;
 middleRowY = Screen.height/3.08f;
 bottomRowY = Screen.height/1.66f;
 spareRowY = Screen.height/2.93f;
 priceY = Screen.height/1.88f;

 // Integer division: at 1920 wide the font size becomes 38.
 text.fontSize = Screen.width/50;
  }

  void OnGUI () {
 GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "", BackgroundStyle);
  // Diver 1 stays a clickable button even when chosen. Only its size changes: it is drawn small
  // when another diver above 1 is stored, and large otherwise. GetFloat returns 0 for a missing
  // key, so with no saved choice diver 1 is shown as selected.
  if(PlayerPrefs.GetFloat("Diver")>1) {
  if (GUI.Button(new Rect(Screen.width/27.43f,topRowY,dsize,dsize),"",diver1)) {
  
  PlayerPrefs.SetFloat("Diver",1);}}
  else{ if (GUI.Button(new Rect(Screen.width/27.43f,topRowY,sdsize,sdsize),"",diver1)) {
  
  PlayerPrefs.SetFloat("Diver",1);}}
  
  
  
  // Pattern for each later tile: the selected diver is drawn large as a non-clickable label, and
  // any other diver is drawn as a smaller button whose click stores its number.
  if (PlayerPrefs.GetFloat("Diver") == 2) {
  GUI.Label(new Rect(Screen.width/4.36f,topRowY,sdsize,sdsize),"",diver2);}
  else if (GUI.Button(new Rect(Screen.width/4.36f,topRowY,dsize,dsize),"",diver2)) {
  
  PlayerPrefs.SetFloat("Diver",2);}
  
  if (PlayerPrefs.GetFloat("Diver") == 3) {
  GUI.Label(new Rect(Screen.width/2.37f,topRowY,sdsize,sdsize),"",diver3);}
  else if (GUI.Button(new Rect(Screen.width/2.37f,topRowY,dsize,dsize),"",diver3)) {
  
  PlayerPrefs.SetFloat("Diver",3);}
  
  if (PlayerPrefs.GetFloat("Diver") == 4) {
  GUI.Label(new Rect(Screen.width/1.62f,topRowY,sdsize,sdsize),"",diver4);}
  else if (GUI.Button(new Rect(Screen.width/1.62f,topRowY,dsize,dsize),"",diver4)) {
  
  PlayerPrefs.SetFloat("Diver",4);}
  
  if (PlayerPrefs.GetFloat("Diver") == 5) {
  GUI.Label(new Rect(Screen.width/1.23f,topRowY,sdsize,sdsize),"",diver5);}
  else if (GUI.Button(new Rect(Screen.width/1.23f,topRowY,dsize,dsize),"",diver5)) {
  
  PlayerPrefs.SetFloat("Diver",5);}
  
  if (PlayerPrefs.GetFloat("Diver") == 6) {
  GUI.Label(new Rect(Screen.width/27.43f,middleRowY,sdsize,sdsize),"",diver6);}
  else if (GUI.Button(new Rect(Screen.width/27.43f,middleRowY,dsize,dsize),"",diver6))
  {
  
  // Buying flow: if the diver is not owned, a click with at least 5000 xp deducts 5000, selects it
  // and marks it owned. For example, 7200 xp leaves 2200. With less xp the click does nothing.
  // Once the diver is owned, a click just selects it.
  if (PlayerPrefs.GetFloat("Diver6") == 0 ) {
  if(PlayerPrefs.GetFloat("xp")>=5000) {
  PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
  PlayerPrefs.SetFloat("Diver",6);
  PlayerPrefs.SetFloat("Diver6",1);}}
  else{PlayerPrefs.SetFloat("Diver",6);}
  }
   // While the diver is unowned, its price, an airmiles icon and a lock overlay are drawn after
   // the button, so the lock sits on top of the tile.
   if (PlayerPrefs.GetFloat("Diver6") == 0 ) {
   GUI.Label(new Rect(Screen.width/27.3f,priceY,sdsize/2,sdsize/6),"5000",text);
   GUI.Label(new Rect(Screen.width/9.8f,priceY,sdsize/7.5f,sdsize/7.5f),"",AirmilesIconStyle);
   GUI.Label(new Rect(Screen.width/27.43f,middleRowY,dsize,dsize),"",LockStyle);
   
   
   }
   
   
   
  // Same purchase and lock logic as diver 6, using its own "Diver7" ownership key and a shifted
  // column.
  if (PlayerPrefs.GetFloat("Diver") == 7) {
  GUI.Label(new Rect(Screen.width/4.36f,middleRowY,sdsize,sdsize),"",diver7);}
  else if (GUI.Button(new Rect(Screen.width/4.36f,middleRowY,dsize,dsize),"",diver7))  
  {
   if (PlayerPrefs.GetFloat("Diver7") == 0 ) { 
   if(PlayerPrefs.GetFloat("xp")>=5000) {
  PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
  PlayerPrefs.SetFloat("Diver",7);
  PlayerPrefs.SetFloat("Diver7",1);}}
  else{PlayerPrefs.SetFloat("Diver",7);}
  }
  
  if (PlayerPrefs.GetFloat("Diver7") == 0 ) {
   GUI.Label(new Rect(Screen.width/4.36f,priceY,sdsize/2,sdsize/6),"5000",text);
   GUI.Label(new Rect(Screen.width/3.4f,priceY,sdsize/7.5f,sdsize/7.5f),"",AirmilesIconStyle);
   GUI.Label(new Rect(Screen.width/4.36f,middleRowY,dsize,dsize),"",LockStyle);
   
   
   }
 
 
 // Diver 8 follows the same rules, tracked by "Diver8".
 if (PlayerPrefs.GetFloat("Diver") == 8) {
  GUI.Label(new Rect(Screen.width/2.37f,middleRowY,sdsize,sdsize),"",diver8);}
  else if (GUI.Button(new Rect(Screen.width/2.37f,middleRowY,dsize,dsize),"",diver8)) {
  if (PlayerPrefs.GetFloat("Diver8") == 0 ) {
   if(PlayerPrefs.GetFloat("xp")>=5000) {
  PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
  PlayerPrefs.SetFloat("Diver",8);
  PlayerPrefs.SetFloat("Diver8",1);}}
  else{PlayerPrefs.SetFloat("Diver",8);}}
  
  if (PlayerPrefs.GetFloat("Diver8") == 0 ) {
   GUI.Label(new Rect(Screen.width/2.37f,priceY,sdsize/2,sdsize/6),"5000",text);
   GUI.Label(new Rect(Screen.width/2.06f,priceY,sdsize/7.5f,sdsize/7.5f),"",AirmilesIconStyle);
   GUI.Label(new Rect(Screen.width/2.37f,middleRowY,dsize,dsize),"",LockStyle);
   
   
   }
   
   
   
   
  // Diver 9 follows the same rules, tracked by "Diver9".
  if (PlayerPrefs.GetFloat("Diver") == 9) {
  GUI.Label(new Rect(Screen.width/1.62f,middleRowY,sdsize,sdsize),"",diver9);}
  else if (GUI.Button(new Rect(Screen.width/1.62f,middleRowY,dsize,dsize),"",diver9)){
  if (PlayerPrefs.GetFloat("Diver9") == 0 ) {
   if(PlayerPrefs.GetFloat("xp")>=5000) {
  PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
  PlayerPrefs.SetFloat("Diver",9);
  PlayerPrefs.SetFloat("Diver9",1);}}
  else{PlayerPrefs.SetFloat("Diver",9);}}
  if (PlayerPrefs.GetFloat("Diver9") == 0 ) {
   GUI.Label(new Rect(Screen.width/1.62f,priceY,sdsize/2,sdsize/6),"5000",text);
   GUI.Label(new Rect(Screen.width/1.47f,priceY,sdsize/7.5f,sdsize/7.5f),"",AirmilesIconStyle);
   GUI.Label(new Rect(Screen.width/1.62f,middleRowY,dsize,dsize),"",LockStyle);
   
   
   }
   
  // Diver 10 is the last paid diver and follows the same rules with "Diver10".
  if (PlayerPrefs.GetFloat("Diver") == 10) {
  GUI.Label(new Rect(Screen.width/1.23f,middleRowY,sdsize,sdsize),"",diver10);}
  else if (GUI.Button(new Rect(Screen.width/1.23f,middleRowY,dsize,dsize),"",diver10)) {
   if (PlayerPrefs.GetFloat("Diver10") == 0 ) {
   if(PlayerPrefs.GetFloat("xp")>=5000) {
  PlayerPrefs.SetFloat("xp",PlayerPrefs.GetFloat("xp")-5000);
  PlayerPrefs.SetFloat("Diver",10);
  PlayerPrefs.SetFloat("Diver10",1);}}
  else{PlayerPrefs.SetFloat("Diver",10);}
  }
   if (PlayerPrefs.GetFloat("Diver10") == 0 ) {
   GUI.Label(new Rect(Screen.width/1.23f,priceY,sdsize/2,sdsize/6),"5000",text);
   GUI.Label(new Rect(Screen.width/1.14f,priceY,sdsize/7.5f,sdsize/7.5f),"",AirmilesIconStyle);
   GUI.Label(new Rect(Screen.width/1.23f,middleRowY,dsize,dsize),"",LockStyle);
   
   
   }
   
   
   
   
   
  // Divers 11 and 12 are free, like 2 to 5: a click selects them with no price or lock.
  if (PlayerPrefs.GetFloat("Diver") == 11) {
  GUI.Label(new Rect(Screen.width/27.43f,bottomRowY,sdsize,sdsize),"",diver11);}
  else if (GUI.Button(new Rect(Screen.width/27.43f,bottomRowY,dsize,dsize),"",diver11)) {
  
  PlayerPrefs.SetFloat("Diver",11);}
  
  
  if (PlayerPrefs.GetFloat("Diver") == 12) {
  GUI.Label(new Rect(Screen.width/4.36f,bottomRowY,sdsize,sdsize),"",diver12);}
  else if (GUI.Button(new Rect(Screen.width/4.36f,bottomRowY,dsize,dsize),"",diver12)) {
  
  PlayerPrefs.SetFloat("Diver",12);}

  
 // Destroy is deferred by Unity until the end of the frame, so the scene load and the flag
 // assignment after it still run.
 if (GUI.Button(new Rect(Screen.width/1.09f,Screen.height/1.27f,sdsize/2.4f,sdsize/2.4f), "", home)) {
  Resources.UnloadUnusedAssets();
  Destroy(gameObject);
  Application.LoadLevel("Home");
  Loading.load = 1;
  } 
   GUI.Label(new Rect(Screen.width/1.92f,Screen.height/1.2f,dsize,dsize/4),"Total Airmiles : ",text);
   GUI.Label(new Rect(Screen.width/1.42f,Screen.height/1.2f,dsize/4,dsize/4),"",AirmilesIconStyle);
   // Mathf.Round shows the xp float as a whole number. The leading space separates it from the
   // icon.
   GUI.Label(new Rect(Screen.width/1.37f,Screen.height/1.2f,dsize,dsize/4)," "+ Mathf.Round(PlayerPrefs.GetFloat("xp")),text);
  
  }
  
   void Update () {
 
 
  // GetKey is true on every frame the key is held. This runs the same steps as the home button,
  // except that the scene is loaded before Destroy is called.
  if (Input.GetKey("escape")) {
  Resources.UnloadUnusedAssets();
  Application.LoadLevel("Home");
  Destroy(gameObject);
  Loading.load = 1;
  }
  
  }
 }
