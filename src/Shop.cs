/*
 * Draws a shop screen with IMGUI where the stored "xp" total, shown as Total Airmiles, pays for
 * upgrades and items kept in PlayerPrefs. Two upgrade rows each raise the "mtimer" or "stimer"
 * level by one for 2500, up to 5. Two buy buttons add one to the "shield" count for 500 or to the
 * "revive" count for 5000. Every draw reads PlayerPrefs afresh, so a purchase shows on the next
 * repaint without any cached state. The home button or Escape unloads unused assets, destroys this
 * object, loads "Home" and sets Loading.load to 1.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Shop : MonoBehaviour
{

	public GUIStyle pubg;
	public GUIStyle pubg2;
	public GUIStyle x2;
	public GUIStyle shield;
	public GUIStyle revive;
	public GUIStyle bar;
	public GUIStyle upgrade;
	public GUIStyle buy;
	public GUIStyle am;
	public GUIStyle title;
	public GUIStyle text;
	public GUIStyle price;
	public GUIStyle bg;
	public GUIStyle home;
	public Single size;
	public Single my;
	public Single sy;

	/// <summary>
	/// size is the unit for most widths: at 1920x1080 it is 100 pixels, my is 225 and sy is about
	/// 527, which give the y of the 2X and shield rows of bars and buttons.
	/// </summary>
	public virtual void Start()
	{
		size = Screen.width / 19.2f;
		my = UnityEngine.Screen.height / 4.8f;
		sy = UnityEngine.Screen.height / 2.05f;
		title.fontSize = ((Int32)(UnityEngine.Screen.width / 38.4f));
		text.fontSize = ((Int32)(Screen.width / 76.8f));
		price.fontSize = ((Int32)(UnityEngine.Screen.width / 54.8f));
	}

	public virtual void OnGUI()
	{
		// The full-screen background box is drawn first, so every later label sits on top of it.
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, bg);
		GUI.Label(new Rect((UnityEngine.Screen.width / 38.4f), (UnityEngine.Screen.height / 21.6f), (UnityEngine.Screen.width / 1.67f), (UnityEngine.Screen.height / 4.32f)), string.Empty, pubg);
		GUI.Label(new Rect((UnityEngine.Screen.width / 25.6f), (UnityEngine.Screen.height / 14.4f), (UnityEngine.Screen.width / 9.6f), (UnityEngine.Screen.width / 9.6f)), string.Empty, x2);
		GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), (UnityEngine.Screen.height / 14.4f), size, (size / 2)), "2X multiplier", title);
		GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), (UnityEngine.Screen.height / 8.64f), (size * 5), (size / 2)), "Increases your score for a limited time", text);
		// The five bar cells form a level meter: cell n, counting from 0, appears when mtimer is
		// above n. With mtimer 3, the first three cells appear, at x of width/5.9, /4.26 and
		// /3.34.
		if (!(PlayerPrefs.GetFloat("mtimer") <= 0))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), my, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("mtimer") <= 1))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 4.26f), my, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("mtimer") <= 2))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 3.34f), my, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("mtimer") <= 3))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 2.74f), my, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("mtimer") <= 4))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 2.32f), my, size, (size / 2)), string.Empty, bar);
		}
		// The price, the label and the upgrade button exist only below level 5, so the meter caps
		// at five cells and the button cannot be pressed once mtimer reaches 5.
		if (!(PlayerPrefs.GetFloat("mtimer") >= 5))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), (UnityEngine.Screen.height / 5.8f), (size * 5), (size / 2)), "Increase Duration", text);
			GUI.Label(new Rect((UnityEngine.Screen.width / 1.97f), (UnityEngine.Screen.height / 6), size, (size / 2)), "2500", price);
			GUI.Label(new Rect((UnityEngine.Screen.width / 1.75f), (UnityEngine.Screen.height / 6.17f), (size / 2.5f), (size / 2.5f)), string.Empty, am);
			if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.97f), my, (size * 2), (size / 2)), string.Empty, upgrade))
			{
				// A purchase needs at least 2500 xp: with 3000 xp and mtimer 3, a click leaves 500
				// xp and mtimer 4, while 2400 xp does nothing.
				if (!(PlayerPrefs.GetFloat("xp") < 2500))
				{
					PlayerPrefs.SetFloat("xp", (UnityEngine.PlayerPrefs.GetFloat("xp") - 2500));
					PlayerPrefs.SetFloat("mtimer", (UnityEngine.PlayerPrefs.GetFloat("mtimer") + 1));
				}
			}
		}
		GUI.Label(new Rect((UnityEngine.Screen.width / 38.4f), (UnityEngine.Screen.height / 3.08f), (UnityEngine.Screen.width / 1.67f), (UnityEngine.Screen.height / 4.32f)), string.Empty, pubg);
		GUI.Label(new Rect((UnityEngine.Screen.width / 25.6f), (UnityEngine.Screen.height / 2.88f), (UnityEngine.Screen.width / 9.6f), (UnityEngine.Screen.width / 9.6f)), string.Empty, shield);
		GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), (UnityEngine.Screen.height / 2.88f), size, (size / 2)), "Shield", title);
		GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), (UnityEngine.Screen.height / 2.54f), (size * 5), (size / 2)), "Protects you once from crashing for a limited time", text);
		// The shield row repeats the 2X layout on stimer with the same thresholds, using sy for
		// the y of its cells and button.
		if (!(PlayerPrefs.GetFloat("stimer") <= 0))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), sy, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("stimer") <= 1))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 4.26f), sy, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("stimer") <= 2))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 3.34f), sy, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("stimer") <= 3))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 2.74f), sy, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("stimer") <= 4))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 2.32f), sy, size, (size / 2)), string.Empty, bar);
		}
		if (!(PlayerPrefs.GetFloat("stimer") >= 5))
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 5.9f), (UnityEngine.Screen.height / 2.22f), (size * 5), (size / 2)), "Increase Duration", text);
			GUI.Label(new Rect((UnityEngine.Screen.width / 1.97f), (UnityEngine.Screen.height / 2.25f), size, (size / 2)), "2500", price);
			GUI.Label(new Rect((UnityEngine.Screen.width / 1.75f), (UnityEngine.Screen.height / 2.27f), (size / 2.5f), (size / 2.5f)), string.Empty, am);
			if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.97f), sy, (size * 2), (size / 2)), string.Empty, upgrade))
			{
				if (!(PlayerPrefs.GetFloat("xp") < 2500))
				{
					PlayerPrefs.SetFloat("xp", (UnityEngine.PlayerPrefs.GetFloat("xp") - 2500));
					PlayerPrefs.SetFloat("stimer", (UnityEngine.PlayerPrefs.GetFloat("stimer") + 1));
				}
			}
		}
		// This panel sells single shields and shares sy with the stimer row, so its buy button
		// lines up with that row's upgrade button.
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.476f), (UnityEngine.Screen.height / 3.08f), (UnityEngine.Screen.width / 4.27f), (UnityEngine.Screen.height / 4.32f)), string.Empty, pubg2);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.45f), (Screen.height / 2.88f), (UnityEngine.Screen.width / 9.6f), (Screen.width / 9.6f)), string.Empty, shield);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 2.88f), size, (size / 2)), "Shield", title);
		// RuntimeServices.op_Addition from the Boo runtime joins the text and the float, so a
		// count of 2 shows as "* 2".
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 2.54f), size, (size / 2)), RuntimeServices.op_Addition("* ", PlayerPrefs.GetFloat("shield")), price);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 2.25f), size, (size / 2)), "500", price);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.16f), (UnityEngine.Screen.height / 2.27f), (size / 2.5f), (size / 2.5f)), string.Empty, am);
		if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.22f), sy, size, (size / 2)), string.Empty, buy))
		{
			// Each buy takes 500 xp and adds one shield with no upper limit; the check uses
			// less-than, so exactly 500 xp is enough.
			if (!(PlayerPrefs.GetFloat("xp") < 500))
			{
				PlayerPrefs.SetFloat("xp", (UnityEngine.PlayerPrefs.GetFloat("xp") - 500));
				PlayerPrefs.SetFloat("shield", (UnityEngine.PlayerPrefs.GetFloat("shield") + 1));
			}
		}
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.45f), (UnityEngine.Screen.height / 14.4f), (UnityEngine.Screen.width / 9.6f), (UnityEngine.Screen.width / 9.6f)), string.Empty, revive);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 14.4f), size, (size / 2)), "Revive", title);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 8.64f), size, (size / 2)), RuntimeServices.op_Addition("* ", PlayerPrefs.GetFloat("revive")), price);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 6), size, (size / 2)), "5000", price);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.14f), (UnityEngine.Screen.height / 6.17f), (size / 2.5f), (size / 2.5f)), string.Empty, am);
		// The revive item works the same way at 5000 xp and sits on the my row beside the 2X
		// upgrade.
		if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.22f), my, size, (size / 2)), string.Empty, buy))
		{
			if (!(PlayerPrefs.GetFloat("xp") < 5000))
			{
				PlayerPrefs.SetFloat("xp", (UnityEngine.PlayerPrefs.GetFloat("xp") - 5000));
				PlayerPrefs.SetFloat("revive", (UnityEngine.PlayerPrefs.GetFloat("revive") + 1));
			}
		}
		// Destroy only marks the object for removal at the end of the frame, so the assignment to
		// Loading.load after LoadLevel still runs.
		if (GUI.Button(new Rect((UnityEngine.Screen.width / 1.08f), (UnityEngine.Screen.height / 1.35f), size, size), string.Empty, home))
		{
			Resources.UnloadUnusedAssets();
			UnityEngine.Object.Destroy(gameObject);
			Application.LoadLevel("Home");
			Loading.load = 1;
		}
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.61f), (UnityEngine.Screen.height / 108), (size * 2), (size / 2)), "Total Airmiles : ", price);
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.28f), 0, (size / 2), (size / 2)), string.Empty, am);
		// The balance is rounded for display only, and the stored value keeps any fraction.
		GUI.Label(new Rect((UnityEngine.Screen.width / 1.24f), (UnityEngine.Screen.height / 108), (size * 2), (size / 2)), RuntimeServices.op_Addition(" ", Mathf.Round(PlayerPrefs.GetFloat("xp"))), price);
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("Home");
			UnityEngine.Object.Destroy(gameObject);
			Loading.load = 1;
		}
	}

}
