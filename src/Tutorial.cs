/*
 * Shows tutorial hint images in the TutCity and TutLand scenes as the player advances, then loads
 * the real course. Update compares the shared CityMovement.playerz or Movement.playerz with fixed
 * distances and sets the flags m, c, s and am. OnGUI draws the label style for each flag that is
 * 1, plus a skip button that leaves early. The next scene depends on the scene name, on Stats.TT
 * and, for land, on Stats.Ltheme. When Stats.de is 1, the same tutorial scene is requested again.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
    public GUIStyle move;
    public GUIStyle close;
    public GUIStyle city;
    public GUIStyle land;
    public GUIStyle shield;
    public GUIStyle AirMiles;
    public GUIStyle skip;
    public GUIStyle turnoff;
    /// <summary>
    /// Each flag is 0 or 1, and only the value 1 shows its label. c, s and am start at 0 unless set
    /// in the Inspector.
    /// </summary>
    public float m;
    public float c;
    public float s;
    public float am;

    public virtual void  Start()
    {
        m = 1;
        // close is replaced here by the city or land style, so whatever was assigned to close in
        // the Inspector never shows in these two scenes.
        if (Application.loadedLevelName == "TutCity")
        {
            close = city;
            Stats.level = 1;
        }
        if (Application.loadedLevelName == "TutLand")
        {
            close = land;
            Stats.level = 2;
        }
    }

    public virtual void  OnGUI()
    {
        // All four hints share one rect sized as a fraction of the screen. At 1920x1080 it is
        // about x 460, y 100, 1000 wide and 125 high, so any two hints shown together overlap.
        if (m == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 10.8f, Screen.width / 1.92f, Screen.height / 8.64f), "", move);
        if (c == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 10.8f, Screen.width / 1.92f, Screen.height / 8.64f), "", close);
        if (s == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 10.8f, Screen.width / 1.92f, Screen.height / 8.64f), "", shield);
        if (am == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 10.8f, Screen.width / 1.92f, Screen.height / 8.64f), "", AirMiles);
        // At 1920x1080 the skip button is 100 by 50 at x 100, y 175.
        if (GUI.Button(new Rect(Screen.width / 19.2f, Screen.height / 6.17f, Screen.width / 19.2f, Screen.height / 21.6f), "", skip))
        {
            Resources.UnloadUnusedAssets();
            Destroy(gameObject);
            if (Application.loadedLevelName == "TutCity")
            {
                Stats.de = 0;
                CityMovement.playerz = -1000;
                if (Stats.TT == 0)
                    Application.LoadLevel("City");
                else
                    Application.LoadLevel("CityTT");
            }
            if (Application.loadedLevelName == "TutLand")
            {
                Movement.playerz = -800;
                if (Stats.TT == 0)
                {
                    // If Stats.Ltheme is not 1, 2 or 3, no scene load is requested here.
                    if (Stats.Ltheme == 1)
                        Application.LoadLevel("SnowM");
                    if (Stats.Ltheme == 2)
                        Application.LoadLevel("GreenM");
                    if (Stats.Ltheme == 3)
                        Application.LoadLevel("RockyM");
                }
                else
                {
                    if (Stats.Ltheme == 1)
                        Application.LoadLevel("SnowMTT");
                    if (Stats.Ltheme == 2)
                        Application.LoadLevel("GreenMTT");
                    if (Stats.Ltheme == 3)
                        Application.LoadLevel("RockyMTT");
                }
                Stats.de = 0;
            }
        }
        GUI.Label(new Rect(Screen.width / 1.6f, Screen.height / 1.35f, Screen.width / 2.95f, Screen.height / 21.6f), "", turnoff);
    }

    public virtual void  Update()
    {
        if (Application.loadedLevelName == "TutCity")
        {
            // The tests are independent ifs, not else-ifs, so later ones override earlier ones in
            // the same frame. For example, at z 2500 m becomes 0, c is set to 1 and then back to
            // 0, and s is 1.
            if (CityMovement.playerz > 400)
                m = 0;
            if (CityMovement.playerz > 500)
                c = 1;
            if (CityMovement.playerz > 2000)
                c = 0;
            if (CityMovement.playerz > 2100)
                s = 1;
            if (CityMovement.playerz > 2950)
                s = 0;
            if (CityMovement.playerz > 3050)
            {
                am = 1;
                // Loading.load is set to 1 on every frame past 3050, before the scene change at
                // 4200.
                Loading.load = 1;
            }
            if (CityMovement.playerz > 4200)
            {
                Resources.UnloadUnusedAssets();
                Destroy(gameObject);
                CityMovement.playerz = -1000;
                if (Stats.TT == 0)
                    Application.LoadLevel("City");
                else
                    Application.LoadLevel("CityTT");
                Stats.level = 1;
                Loading.load = 1;
            }
        }
        if (Application.loadedLevelName == "TutLand")
        {
            if (Movement.playerz > 1400)
                m = 0;
            if (Movement.playerz > 1500)
                c = 1;
            if (Movement.playerz > 4350)
                c = 0;
            if (Movement.playerz > 4500)
                s = 1;
            if (Movement.playerz > 6200)
                s = 0;
            if (Movement.playerz > 6300)
                am = 1;
            if (Movement.playerz > 8700)
            {
                s = 0;
                Resources.UnloadUnusedAssets();
                Destroy(gameObject);
                if (Stats.TT == 0)
                {
                    if (Stats.Ltheme == 1)
                        Application.LoadLevel("SnowM");
                    if (Stats.Ltheme == 2)
                        Application.LoadLevel("GreenM");
                    if (Stats.Ltheme == 3)
                        Application.LoadLevel("RockyM");
                }
                else
                {
                    if (Stats.Ltheme == 1)
                        Application.LoadLevel("SnowMTT");
                    if (Stats.Ltheme == 2)
                        Application.LoadLevel("GreenMTT");
                    if (Stats.Ltheme == 3)
                        Application.LoadLevel("RockyMTT");
                }
                Stats.level = 2;
            }
        }

        // When Stats.de is 1, the current tutorial scene is requested again. Stats.de is reset to
        // 0 in both branches, so the reloaded scene does not start with the flag still set.
        if (Stats.de == 1)
        {
            if (Application.loadedLevelName == "TutCity")
            {
                Stats.de = 0;
                Application.LoadLevel("TutCity");
            }
            if (Application.loadedLevelName == "TutLand")
            {
                Application.LoadLevel("TutLand");
                Stats.de = 0;
            }
        }
    }
}
