/*
 * Draws an options screen with IMGUI whose controls read and write PlayerPrefs keys directly: a
 * sound toggle on "volume", a tutorial toggle on "tut" and a stepped sensitivity value on "as".
 * Update runs each frame to copy those stored values into display state, namely the vol and tut
 * styles and the slider's knob x and bar width, which OnGUI then draws. Start sizes the text and
 * layout once from Screen.width. Leaving by the home button or Escape unloads unused assets,
 * destroys this object, loads the "Home" scene and sets Loading.load to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Options : MonoBehaviour
{

	public GUIStyle text;
	public GUIStyle Home;
	public GUIStyle bg;
	public GUIStyle vol;
	public GUIStyle tut;
	public GUIStyle bon;
	public GUIStyle boff;
	public GUIStyle plus;
	public GUIStyle minus;
	public GUIStyle sbg;
	public GUIStyle sbar;
	public GUIStyle sbut;
	public Single sbutx;
	public Single sbarw;
	public Single tx;
	public Single tsize;
	public Single bx;
	public Single onsize;
	public Single acs;

	public virtual void Start()
	{
		// Sizes scale with screen width: at 1920 pixels the font is 50, tsize is 200, bx is about
		// 350 and onsize is 300.
		text.fontSize = ((Int32)(UnityEngine.Screen.width / 38.4f));
		tx = Screen.width / 38.4f;
		tsize = Screen.width / 9.6f;
		bx = Screen.width / 5.485f;
		onsize = Screen.width / 6.4f;
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(tx, (Screen.height / 4.32f), tsize, (tsize / 2)), "Sound", text);
		if (GUI.Button(new Rect(bx, (UnityEngine.Screen.height / 4.32f), onsize, (onsize / 3)), " ", vol))
		{
			// A stored volume above zero switches to 0, and zero or a missing key, which GetFloat
			// reads as 0, switches to 1.
			if (!(PlayerPrefs.GetFloat("volume") <= 0))
			{
				PlayerPrefs.SetFloat("volume", 0);
			}
			else
			{
				PlayerPrefs.SetFloat("volume", 1);
			}
		}
		GUI.Label(new Rect(tx, (Screen.height / 2.16f), tsize, (tsize / 2)), "Sensitivity", text);
		if (GUI.Button(new Rect(bx, (Screen.height / 2.16f), (onsize / 3), (onsize / 3)), " ", minus))
		{
			// This button raises "as" by 0.02 and stops once it reaches 0.08; the plus button
			// below lowers it by 0.02, down to 0.
			if (!(PlayerPrefs.GetFloat("as") >= 0.08f))
			{
				PlayerPrefs.SetFloat("as", (UnityEngine.PlayerPrefs.GetFloat("as") + 0.02f));
			}
		}
		GUI.Label(new Rect((UnityEngine.Screen.width / 3.84f), (UnityEngine.Screen.height / 2.16f), (UnityEngine.Screen.width / 2.4f), (onsize / 3)), string.Empty, sbg);
		GUI.Label(new Rect((UnityEngine.Screen.width / 3.84f), (UnityEngine.Screen.height / 2.16f), sbarw, (onsize / 3)), string.Empty, sbar);
		GUI.Label(new Rect(sbutx, (UnityEngine.Screen.height / 2.16f), (onsize / 3), (onsize / 3)), string.Empty, sbut);
		if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.42f), (Screen.height / 2.16f), (onsize / 3), (onsize / 3)), " ", plus))
		{
			if (!(PlayerPrefs.GetFloat("as") <= 0))
			{
				PlayerPrefs.SetFloat("as", (UnityEngine.PlayerPrefs.GetFloat("as") - 0.02f));
			}
		}
		GUI.Label(new Rect(tx, (Screen.height / 1.44f), tsize, (tsize / 2)), "Tutorial", text);
		if (GUI.Button(new Rect(bx, (Screen.height / 1.44f), onsize, (onsize / 3)), " ", tut))
		{
			if (!(PlayerPrefs.GetFloat("tut") <= 0))
			{
				PlayerPrefs.SetFloat("tut", 0);
			}
			else
			{
				PlayerPrefs.SetFloat("tut", 1);
			}
		}
		if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 1.35f), (onsize / 2.4f), (onsize / 2.4f)), string.Empty, Home))
		{
			Resources.UnloadUnusedAssets();
			UnityEngine.Object.Destroy(gameObject);
			Application.LoadLevel("Home");
			Loading.load = 1;
		}
	}

	public virtual void Update()
	{
		if (!(PlayerPrefs.GetFloat("volume") <= 0))
		{
			vol = bon;
		}
		else
		{
			vol = boff;
		}
		if (!(PlayerPrefs.GetFloat("tut") <= 0))
		{
			tut = bon;
		}
		else
		{
			tut = boff;
		}
		acs = PlayerPrefs.GetFloat("as");
		// The knob and bar are placed only for these five exact values, and any other stored value
		// leaves sbutx and sbarw unchanged.
		if (acs == 0)
		{
			sbutx = UnityEngine.Screen.width / 1.67f;
			sbarw = UnityEngine.Screen.width / 2.74f;
		}
		if (acs == 0.02f)
		{
			sbutx = UnityEngine.Screen.width / 1.92f;
			sbarw = UnityEngine.Screen.width / 3.49f;
		}
		if (acs == 0.04f)
		{
			sbutx = UnityEngine.Screen.width / 2.25f;
			sbarw = UnityEngine.Screen.width / 4.8f;
		}
		if (acs == 0.06f)
		{
			sbutx = UnityEngine.Screen.width / 2.74f;
			sbarw = UnityEngine.Screen.width / 7.68f;
		}
		if (acs == 0.08f)
		{
			sbutx = UnityEngine.Screen.width / 3.49f;
			sbarw = UnityEngine.Screen.width / 19.2f;
		}
		if (Input.GetKey(KeyCode.Escape))
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("Home");
			UnityEngine.Object.Destroy(gameObject);
			Loading.load = 1;
		}
	}

}
