/*
 * Draws a full-screen level picker with three theme buttons, each with a saved best score shown
 * beneath it. Clicking a button sets the shared Stats and Loading values, frees unused assets,
 * destroys this menu and loads that theme's scene. Escape returns to Home.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectMenu : MonoBehaviour {
    public GUIStyle stheme;
    public GUIStyle rtheme;
    public GUIStyle gtheme;
    public GUIStyle BackgroundStyle;
    public GUIStyle score;
    public float twidth;
    public float theight;
    public float swidth;

    public void Start() {
        // The buttons below set Ltheme to 1, 2 or 3.
        Stats.Ltheme = 0;
        // Sizes scale with the screen: at 1920x1080, twidth is 600, theight about 930, the score
        // font 50 and swidth 300.
        twidth = Screen.width / 3.2f;
        theight = Screen.height / 1.161f;
        score.fontSize = (int)(Screen.width / 38.4f);
        swidth = Screen.width / 6.4f;
    }

    public void OnGUI() {
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", BackgroundStyle);
        // Screen.width / 96 divides integers, so at 1920 wide the button's left edge is at x = 20.
        if (GUI.Button(new Rect(Screen.width / 96, 0f, twidth, theight), " ", stheme)) {
            Loading.load = 1;
            Stats.level = 2;
            Stats.Ltheme = 1;
            Resources.UnloadUnusedAssets();
            Destroy(gameObject);
            Application.LoadLevel("SnowMTT");
        }

        // GetFloat returns 0 when no score has been saved under that key.
        GUI.Label(new Rect(Screen.width / 11.29f, (Screen.height / 1.26f), swidth, swidth / 6), " " + PlayerPrefs.GetFloat("SLTTScore"), score);


        if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 100, twidth, theight), "", gtheme)) {
            Loading.load = 1;
            Stats.level = 2;
            Stats.Ltheme = 2;
            Destroy(gameObject);
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("GreenMTT");
        }
        GUI.Label(new Rect(Screen.width / 2.37f, (Screen.height / 1.26f), swidth, swidth / 6), " " + PlayerPrefs.GetFloat("GLTTScore"), score);

        if (GUI.Button(new Rect(Screen.width / 1.47f, Screen.height / 100, twidth, theight), "", rtheme)) {
            Loading.load = 1;
            Stats.Ltheme = 3;
            Stats.level = 2;
            Resources.UnloadUnusedAssets();
            Destroy(gameObject);
            Application.LoadLevel("RockyMTT");
        }

        GUI.Label(new Rect(Screen.width / 1.32f, (Screen.height / 1.26f), swidth, swidth / 6), " " + PlayerPrefs.GetFloat("RLTTScore"), score);

    }

    public void Update() {
        if (Input.GetKey(KeyCode.Escape)) {
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("Home");
            Destroy(gameObject);
            Loading.load = 1;
        }
    }
}
