using UnityEngine;

/// <summary>
/// Shows a "Loading..." label while a scene change is pending.
/// </summary>
public class Loading : MonoBehaviour {
	public GUIStyle lstyle;
	public static float load;
	// Use this for initialization
	void Start () {
		// Cleared on each scene start so the label from a previous transition never sticks.
		load = 0;
		lstyle.fontSize = (Screen.width / 25);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		if(load ==1)
			GUI.Label (new Rect (Screen.width/1.3f,Screen.height/21.13f,Screen.width/9.6f,Screen.width/19.2f),"Loading...",lstyle);
	}
}
