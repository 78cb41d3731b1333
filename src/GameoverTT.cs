/*
 * Shows an end-of-run screen with Unity's immediate-mode GUI and saves the run's results to
 * PlayerPrefs. Start runs once. It adds the run's PCollision.xp to the saved "xp" total and, when
 * the static finish equals 1, calls Getscore, which updates the per-level best score, counts a
 * first clear and may add bonus xp. OnGUI then draws labels and buttons on every GUI event. Retry
 * and Next pick a scene from Stats.campaign, Home and Shop load fixed scenes, and each button
 * destroys this object. Data comes in through static fields of Stats, PCollision and finish, so
 * these must hold the run's values by the time Start runs.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameoverTT : MonoBehaviour
{
	/// <summary>
	/// The four button styles are drawn with empty text, so each button's look comes entirely from
	/// its style.
	/// </summary>
	public GUIStyle   Rtry;
	public GUIStyle   Nxt;
	public GUIStyle   Home;
	public GUIStyle   Shop;
	/// <summary>
	/// Drawn first in OnGUI over the whole screen, so every later label and button appears on top
	/// of it.
	/// </summary>
	public GUIStyle   bg;
	public GUIStyle   sbgf;
	public GUIStyle   am;
	/// <summary>
	/// Used for every text label; Start sets its font size from the screen width.
	/// </summary>
	public GUIStyle   score;
	/// <summary>
	/// Base size unit set in Start to Screen.width / 6.4 (1920 px gives 300); button sizes and
	/// label sizes are fractions of it.
	/// </summary>
	public float      swidth;
	/// <summary>
	/// Written only by Getscore, and only when Stats.campaign is 1 to 40; it is drawn only while
	/// finish is 1.
	/// </summary>
	public float      highscore;
	/// <summary>
	/// Static, so it keeps its value across scene loads. A value of 1 enables Getscore in Start,
	/// the Next button and the high-score rows; any other value shows only the Retry, Home and Shop
	/// buttons and the score rows.
	/// </summary>
	[NonSerialized]
	public static int finish;

	public virtual void Start()
	{
		Stats.de     = 0;
		swidth       = Screen.width / 6.4f;
		// The cast truncates: 1920 / 38.4 gives 50, while 1366 / 38.4 = 35.57 gives 35.
		score.fontSize = (int)(Screen.width / 38.4f);
		// Runs on every Start, so each time this screen is created the run's PCollision.xp is
		// added to the stored total once. It runs before Getscore, so any first-clear bonus is
		// added on top of this.
		PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + PCollision.xp);
		// Getscore runs once here, not in OnGUI, so bonuses and level counts are applied a single
		// time per screen.
		if (finish == 1) Getscore();
	}

	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, so all drawing and button
	/// checks are repeated on each call and nothing is kept between calls except fields.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, bg);
		// At 1920x1080 this button sits at about x 651, y 701 and is 250 px square (swidth 300 /
		// 1.2).
		if (GUI.Button(new Rect(Screen.width / 2.95f, Screen.height / 1.54f, swidth / 1.2f, swidth / 1.2f), string.Empty, Rtry))
		{
			// Retry only requests the scene. The lines after it still run in this same call,
			// resetting the score so the next attempt starts at 0.
			Retry();
			Resources.UnloadUnusedAssets();
			Stats.score = 0;
			Loading.load = 1;
			Destroy(gameObject);
		}
		// The && short-circuits, so when finish is not 1 GUI.Button is never called and no Next
		// button is drawn or clickable.
		if (finish == 1 && GUI.Button(new Rect(Screen.width / 1.92f, Screen.height / 1.54f, swidth / 1.2f, swidth / 1.2f), string.Empty, Nxt))
		{
			Next();
			Resources.UnloadUnusedAssets();
			Stats.score = 0;
			// Destroy takes effect after the current frame's update, so the line after it still
			// runs.
			Destroy(gameObject);
			Loading.load = 1;
		}
		if (GUI.Button(new Rect(swidth / 6, Screen.height / 1.35f, swidth / 2, swidth / 2), string.Empty, Home))
		{
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
			Application.LoadLevel("Home");
			Loading.load = 1;
			Stats.score  = 0;
		}
		// Unlike the other three buttons, this one leaves Stats.score as it is.
		if (GUI.Button(new Rect(Screen.width / 1.2f, Screen.height / 1.35f, swidth / 2, swidth / 2), string.Empty, Shop))
		{
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
			Application.LoadLevel("Shop");
			Loading.load = 1;
		}
		// The "Air Miles" row shows only this run's PCollision.xp; the "Total Air Miles" row
		// further down shows the saved total.
		GUI.Label(new Rect(Screen.width / 2.95f, Screen.height / 4.32f, swidth, swidth / 4), "Air Miles  ", score);
		GUI.Label(new Rect(Screen.width / 1.47f, Screen.height / 4.32f, swidth / 6, swidth / 6), string.Empty, am);
		// op_Addition joins the leading space with the rounded number, producing text such as "
		// 42".
		GUI.Label(new Rect(Screen.width / 1.92f, Screen.height / 4.32f, swidth, swidth / 4), RuntimeServices.op_Addition(" ", Mathf.Round(PCollision.xp)), score);
		GUI.Label(new Rect(Screen.width / 2.95f, Screen.height / 3.1f, swidth, swidth / 4), "Score  ", score);
		GUI.Label(new Rect(Screen.width / 1.92f, Screen.height / 3.1f, swidth, swidth / 4), RuntimeServices.op_Addition(" ", Mathf.Round(Stats.score)), score);
		// These three labels only appear after a finish, when Getscore has filled highscore.
		if (finish == 1)
		{
			GUI.Label(new Rect(Screen.width / 1.92f, Screen.height / 2.4f, Screen.width / 3.84f, Screen.height / 8.64f), string.Empty, sbgf);
			GUI.Label(new Rect(Screen.width / 2.95f, Screen.height / 2.27f, swidth, swidth / 4), "High Score  ", score);
			// Unlike the other numbers, highscore is shown without Mathf.Round.
			GUI.Label(new Rect(Screen.width / 1.92f, Screen.height / 2.27f, swidth, swidth / 4), RuntimeServices.op_Addition(" ", highscore), score);
		}
		GUI.Label(new Rect(Screen.width / 2.95f, Screen.height / 1.8f, swidth, swidth / 4), "Total Air Miles  ", score);
		GUI.Label(new Rect(Screen.width / 1.47f, Screen.height / 1.8f, swidth / 6, swidth / 6), string.Empty, am);
		// PlayerPrefs is read on every OnGUI call. By now the total already includes this run's xp
		// from Start and any first-clear bonus from Getscore.
		GUI.Label(new Rect(Screen.width / 1.92f, Screen.height / 1.8f, swidth, swidth / 4), RuntimeServices.op_Addition(" ", Mathf.Round(PlayerPrefs.GetFloat("xp"))), score);
	}

	/// <summary>
	/// Empty; all per-frame work happens in OnGUI.
	/// </summary>
	public virtual void Update()
	{
	}

	/// <summary>
	/// Handles each value of Stats.campaign from 1 to 40 with its own key "L&lt;n&gt;s". Each block
	/// first checks whether the stored best is 0; if so it adds 1 to "Levels" and may add bonus xp.
	/// It then raises the stored best if this run beat it and copies the stored best into
	/// highscore. For any other campaign value nothing is written and highscore keeps its previous
	/// value.
	/// </summary>
	public virtual void Getscore()
	{
		// The zero check must come before the best-score write: otherwise a positive score would
		// fill the key first, and the first-clear branch could never run.
		if (Stats.campaign == 1)
		{
			// PlayerPrefs.GetFloat returns 0 for a missing key, so 0 means either never stored or
			// stored as 0. A finish with score 0 leaves the key at 0, so this branch runs again on
			// the next finish.
			if (PlayerPrefs.GetFloat("L1s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				// Levels 1 to 5 grant 500 bonus xp on a first clear.
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 500);
			}
			// The comparison is strict, so an equal score does not rewrite the key. Example:
			// stored 1200 and score 900 leaves 1200, and highscore becomes 1200.
			if (Stats.score > PlayerPrefs.GetFloat("L1s")) PlayerPrefs.SetFloat("L1s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L1s");
		}
		if (Stats.campaign == 2)
		{
			if (PlayerPrefs.GetFloat("L2s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L2s")) PlayerPrefs.SetFloat("L2s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L2s");
		}
		if (Stats.campaign == 3)
		{
			if (PlayerPrefs.GetFloat("L3s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L3s")) PlayerPrefs.SetFloat("L3s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L3s");
		}
		if (Stats.campaign == 4)
		{
			if (PlayerPrefs.GetFloat("L4s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L4s")) PlayerPrefs.SetFloat("L4s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L4s");
		}
		if (Stats.campaign == 5)
		{
			if (PlayerPrefs.GetFloat("L5s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L5s")) PlayerPrefs.SetFloat("L5s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L5s");
		}
		// Levels 6 to 10 grant 750. Example: campaign 7 with L7s at 0 and score 1200 adds 1 to
		// Levels and 750 to xp, stores 1200 and shows 1200.
		if (Stats.campaign == 6)
		{
			if (PlayerPrefs.GetFloat("L6s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 750);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L6s")) PlayerPrefs.SetFloat("L6s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L6s");
		}
		if (Stats.campaign == 7)
		{
			if (PlayerPrefs.GetFloat("L7s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 750);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L7s")) PlayerPrefs.SetFloat("L7s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L7s");
		}
		if (Stats.campaign == 8)
		{
			if (PlayerPrefs.GetFloat("L8s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 750);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L8s")) PlayerPrefs.SetFloat("L8s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L8s");
		}
		if (Stats.campaign == 9)
		{
			if (PlayerPrefs.GetFloat("L9s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 750);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L9s")) PlayerPrefs.SetFloat("L9s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L9s");
		}
		if (Stats.campaign == 10)
		{
			if (PlayerPrefs.GetFloat("L10s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 750);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L10s")) PlayerPrefs.SetFloat("L10s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L10s");
		}
		// Levels 11 to 15 grant 1000 bonus xp.
		if (Stats.campaign == 11)
		{
			if (PlayerPrefs.GetFloat("L11s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L11s")) PlayerPrefs.SetFloat("L11s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L11s");
		}
		if (Stats.campaign == 12)
		{
			if (PlayerPrefs.GetFloat("L12s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L12s")) PlayerPrefs.SetFloat("L12s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L12s");
		}
		if (Stats.campaign == 13)
		{
			if (PlayerPrefs.GetFloat("L13s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L13s")) PlayerPrefs.SetFloat("L13s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L13s");
		}
		if (Stats.campaign == 14)
		{
			if (PlayerPrefs.GetFloat("L14s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L14s")) PlayerPrefs.SetFloat("L14s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L14s");
		}
		if (Stats.campaign == 15)
		{
			if (PlayerPrefs.GetFloat("L15s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L15s")) PlayerPrefs.SetFloat("L15s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L15s");
		}
		// Levels 16 to 18 grant 1500 bonus xp.
		if (Stats.campaign == 16)
		{
			if (PlayerPrefs.GetFloat("L16s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L16s")) PlayerPrefs.SetFloat("L16s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L16s");
		}
		if (Stats.campaign == 17)
		{
			if (PlayerPrefs.GetFloat("L17s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L17s")) PlayerPrefs.SetFloat("L17s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L17s");
		}
		if (Stats.campaign == 18)
		{
			if (PlayerPrefs.GetFloat("L18s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 1500);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L18s")) PlayerPrefs.SetFloat("L18s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L18s");
		}
		// Levels 19 and 20 grant 2000 bonus xp.
		if (Stats.campaign == 19)
		{
			if (PlayerPrefs.GetFloat("L19s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 2000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L19s")) PlayerPrefs.SetFloat("L19s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L19s");
		}
		if (Stats.campaign == 20)
		{
			if (PlayerPrefs.GetFloat("L20s") == 0)
			{
				PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
				PlayerPrefs.SetFloat("xp", PlayerPrefs.GetFloat("xp") + 2000);
			}
			if (Stats.score > PlayerPrefs.GetFloat("L20s")) PlayerPrefs.SetFloat("L20s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L20s");
		}
		// From 21 to 40, a first clear only adds to "Levels" and grants no bonus xp; the
		// best-score update works the same as in the earlier blocks.
		if (Stats.campaign == 21)
		{
			if (PlayerPrefs.GetFloat("L21s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L21s")) PlayerPrefs.SetFloat("L21s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L21s");
		}
		if (Stats.campaign == 22)
		{
			if (PlayerPrefs.GetFloat("L22s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L22s")) PlayerPrefs.SetFloat("L22s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L22s");
		}
		if (Stats.campaign == 23)
		{
			if (PlayerPrefs.GetFloat("L23s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L23s")) PlayerPrefs.SetFloat("L23s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L23s");
		}
		if (Stats.campaign == 24)
		{
			if (PlayerPrefs.GetFloat("L24s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L24s")) PlayerPrefs.SetFloat("L24s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L24s");
		}
		if (Stats.campaign == 25)
		{
			if (PlayerPrefs.GetFloat("L25s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L25s")) PlayerPrefs.SetFloat("L25s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L25s");
		}
		if (Stats.campaign == 26)
		{
			if (PlayerPrefs.GetFloat("L26s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L26s")) PlayerPrefs.SetFloat("L26s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L26s");
		}
		if (Stats.campaign == 27)
		{
			if (PlayerPrefs.GetFloat("L27s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L27s")) PlayerPrefs.SetFloat("L27s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L27s");
		}
		if (Stats.campaign == 28)
		{
			if (PlayerPrefs.GetFloat("L28s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L28s")) PlayerPrefs.SetFloat("L28s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L28s");
		}
		if (Stats.campaign == 29)
		{
			if (PlayerPrefs.GetFloat("L29s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L29s")) PlayerPrefs.SetFloat("L29s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L29s");
		}
		if (Stats.campaign == 30)
		{
			if (PlayerPrefs.GetFloat("L30s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L30s")) PlayerPrefs.SetFloat("L30s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L30s");
		}
		if (Stats.campaign == 31)
		{
			if (PlayerPrefs.GetFloat("L31s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L31s")) PlayerPrefs.SetFloat("L31s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L31s");
		}
		if (Stats.campaign == 32)
		{
			if (PlayerPrefs.GetFloat("L32s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L32s")) PlayerPrefs.SetFloat("L32s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L32s");
		}
		if (Stats.campaign == 33)
		{
			if (PlayerPrefs.GetFloat("L33s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L33s")) PlayerPrefs.SetFloat("L33s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L33s");
		}
		if (Stats.campaign == 34)
		{
			if (PlayerPrefs.GetFloat("L34s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L34s")) PlayerPrefs.SetFloat("L34s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L34s");
		}
		if (Stats.campaign == 35)
		{
			if (PlayerPrefs.GetFloat("L35s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L35s")) PlayerPrefs.SetFloat("L35s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L35s");
		}
		if (Stats.campaign == 36)
		{
			if (PlayerPrefs.GetFloat("L36s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L36s")) PlayerPrefs.SetFloat("L36s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L36s");
		}
		if (Stats.campaign == 37)
		{
			if (PlayerPrefs.GetFloat("L37s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L37s")) PlayerPrefs.SetFloat("L37s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L37s");
		}
		if (Stats.campaign == 38)
		{
			if (PlayerPrefs.GetFloat("L38s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L38s")) PlayerPrefs.SetFloat("L38s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L38s");
		}
		if (Stats.campaign == 39)
		{
			if (PlayerPrefs.GetFloat("L39s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L39s")) PlayerPrefs.SetFloat("L39s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L39s");
		}
		if (Stats.campaign == 40)
		{
			if (PlayerPrefs.GetFloat("L40s") == 0) PlayerPrefs.SetFloat("Levels", PlayerPrefs.GetFloat("Levels") + 1);
			if (Stats.score > PlayerPrefs.GetFloat("L40s")) PlayerPrefs.SetFloat("L40s", Stats.score);
			highscore = PlayerPrefs.GetFloat("L40s");
		}
	}

	/// <summary>
	/// Reloads the scene named "Lvl" plus the campaign number, so campaign 12 loads "Lvl12". For
	/// values outside 1 to 40 no scene is loaded, yet the OnGUI caller still resets the score and
	/// destroys this object.
	/// </summary>
	public virtual void Retry()
	{
		if (Stats.campaign == 1) Application.LoadLevel("Lvl1");
		if (Stats.campaign == 2) Application.LoadLevel("Lvl2");
		if (Stats.campaign == 3) Application.LoadLevel("Lvl3");
		if (Stats.campaign == 4) Application.LoadLevel("Lvl4");
		if (Stats.campaign == 5) Application.LoadLevel("Lvl5");
		if (Stats.campaign == 6) Application.LoadLevel("Lvl6");
		if (Stats.campaign == 7) Application.LoadLevel("Lvl7");
		if (Stats.campaign == 8) Application.LoadLevel("Lvl8");
		if (Stats.campaign == 9) Application.LoadLevel("Lvl9");
		if (Stats.campaign == 10) Application.LoadLevel("Lvl10");
		if (Stats.campaign == 11) Application.LoadLevel("Lvl11");
		if (Stats.campaign == 12) Application.LoadLevel("Lvl12");
		if (Stats.campaign == 13) Application.LoadLevel("Lvl13");
		if (Stats.campaign == 14) Application.LoadLevel("Lvl14");
		if (Stats.campaign == 15) Application.LoadLevel("Lvl15");
		if (Stats.campaign == 16) Application.LoadLevel("Lvl16");
		if (Stats.campaign == 17) Application.LoadLevel("Lvl17");
		if (Stats.campaign == 18) Application.LoadLevel("Lvl18");
		if (Stats.campaign == 19) Application.LoadLevel("Lvl19");
		if (Stats.campaign == 20) Application.LoadLevel("Lvl20");
		if (Stats.campaign == 21) Application.LoadLevel("Lvl21");
		if (Stats.campaign == 22) Application.LoadLevel("Lvl22");
		if (Stats.campaign == 23) Application.LoadLevel("Lvl23");
		if (Stats.campaign == 24) Application.LoadLevel("Lvl24");
		if (Stats.campaign == 25) Application.LoadLevel("Lvl25");
		if (Stats.campaign == 26) Application.LoadLevel("Lvl26");
		if (Stats.campaign == 27) Application.LoadLevel("Lvl27");
		if (Stats.campaign == 28) Application.LoadLevel("Lvl28");
		if (Stats.campaign == 29) Application.LoadLevel("Lvl29");
		if (Stats.campaign == 30) Application.LoadLevel("Lvl30");
		if (Stats.campaign == 31) Application.LoadLevel("Lvl31");
		if (Stats.campaign == 32) Application.LoadLevel("Lvl32");
		if (Stats.campaign == 33) Application.LoadLevel("Lvl33");
		if (Stats.campaign == 34) Application.LoadLevel("Lvl34");
		if (Stats.campaign == 35) Application.LoadLevel("Lvl35");
		if (Stats.campaign == 36) Application.LoadLevel("Lvl36");
		if (Stats.campaign == 37) Application.LoadLevel("Lvl37");
		if (Stats.campaign == 38) Application.LoadLevel("Lvl38");
		if (Stats.campaign == 39) Application.LoadLevel("Lvl39");
		if (Stats.campaign == 40) Application.LoadLevel("Lvl40");
	}

	/// <summary>
	/// Loads the scene after the current one and does not change Stats.campaign. For campaigns 1 to
	/// 19 it also sets Stats.level, following a repeating five-step pattern. When campaign mod 5 is
	/// 1, 2 or 3 it sets 2; when campaign mod 5 is 4 or 0 it sets 1. For example, 8 sets 2 and 9
	/// sets 1.
	/// </summary>
	public virtual void Next()
	{
		if (Stats.campaign == 1)
		{
			Application.LoadLevel("Lvl2");
			Stats.level = 2;
		}
		if (Stats.campaign == 2)
		{
			Application.LoadLevel("Lvl3");
			Stats.level = 2;
		}
		if (Stats.campaign == 3)
		{
			Application.LoadLevel("Lvl4");
			Stats.level = 2;
		}
		if (Stats.campaign == 4)
		{
			Application.LoadLevel("Lvl5");
			Stats.level = 1;
		}
		if (Stats.campaign == 5)
		{
			Application.LoadLevel("Lvl6");
			Stats.level = 1;
		}
		if (Stats.campaign == 6)
		{
			Application.LoadLevel("Lvl7");
			Stats.level = 2;
		}
		if (Stats.campaign == 7)
		{
			Application.LoadLevel("Lvl8");
			Stats.level = 2;
		}
		if (Stats.campaign == 8)
		{
			Application.LoadLevel("Lvl9");
			Stats.level = 2;
		}
		if (Stats.campaign == 9)
		{
			Application.LoadLevel("Lvl10");
			Stats.level = 1;
		}
		if (Stats.campaign == 10)
		{
			Application.LoadLevel("Lvl11");
			Stats.level = 1;
		}
		if (Stats.campaign == 11)
		{
			Application.LoadLevel("Lvl12");
			Stats.level = 2;
		}
		if (Stats.campaign == 12)
		{
			Application.LoadLevel("Lvl13");
			Stats.level = 2;
		}
		if (Stats.campaign == 13)
		{
			Application.LoadLevel("Lvl14");
			Stats.level = 2;
		}
		if (Stats.campaign == 14)
		{
			Application.LoadLevel("Lvl15");
			Stats.level = 1;
		}
		if (Stats.campaign == 15)
		{
			Application.LoadLevel("Lvl16");
			Stats.level = 1;
		}
		if (Stats.campaign == 16)
		{
			Application.LoadLevel("Lvl17");
			Stats.level = 2;
		}
		if (Stats.campaign == 17)
		{
			Application.LoadLevel("Lvl18");
			Stats.level = 2;
		}
		if (Stats.campaign == 18)
		{
			Application.LoadLevel("Lvl19");
			Stats.level = 2;
		}
		if (Stats.campaign == 19)
		{
			Application.LoadLevel("Lvl20");
			Stats.level = 1;
		}
		// Campaign 20 ends this run of levels and loads "Campaign" instead of "Lvl21", without
		// touching Stats.level.
		if (Stats.campaign == 20) Application.LoadLevel("Campaign");
		// For 21 to 39, Stats.level is not assigned, so it keeps whatever value it already had.
		if (Stats.campaign == 21) Application.LoadLevel("Lvl22");
		if (Stats.campaign == 22) Application.LoadLevel("Lvl23");
		if (Stats.campaign == 23) Application.LoadLevel("Lvl24");
		if (Stats.campaign == 24) Application.LoadLevel("Lvl25");
		if (Stats.campaign == 25) Application.LoadLevel("Lvl26");
		if (Stats.campaign == 26) Application.LoadLevel("Lvl27");
		if (Stats.campaign == 27) Application.LoadLevel("Lvl28");
		if (Stats.campaign == 28) Application.LoadLevel("Lvl29");
		if (Stats.campaign == 29) Application.LoadLevel("Lvl30");
		if (Stats.campaign == 30) Application.LoadLevel("Lvl31");
		if (Stats.campaign == 31) Application.LoadLevel("Lvl32");
		if (Stats.campaign == 32) Application.LoadLevel("Lvl33");
		if (Stats.campaign == 33) Application.LoadLevel("Lvl34");
		if (Stats.campaign == 34) Application.LoadLevel("Lvl35");
		if (Stats.campaign == 35) Application.LoadLevel("Lvl36");
		if (Stats.campaign == 36) Application.LoadLevel("Lvl37");
		if (Stats.campaign == 37) Application.LoadLevel("Lvl38");
		if (Stats.campaign == 38) Application.LoadLevel("Lvl39");
		if (Stats.campaign == 39) Application.LoadLevel("Lvl40");
		// Campaign 40 also loads "Campaign". For values outside 1 to 40 nothing is loaded.
		if (Stats.campaign == 40) Application.LoadLevel("Campaign");
	}
}
