/*
 * A simpler hint overlay driven by Stats.level. At level 1 it tracks CityMovement.playerz and
 * switches from the move hint to the close hint past 450, then to the shield hint past 1000. At
 * level 2 it only records Movement.playerz in pz.
 */
using UnityEngine;

[System.Serializable]
public class tutcity : MonoBehaviour
{
    public GUIStyle move;
    public GUIStyle close;
    public GUIStyle city;
    public GUIStyle land;
    public GUIStyle shield;
    public float m;
    public float c;
    public float s;
    public float pz;

    public virtual void  Start()
    {
        m = 1;
        if (Stats.level == 1)
            close = city;
        if (Stats.level == 2)
            close = land;
    }

    public virtual void  OnGUI()
    {
        if (m == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 4.32f, Screen.width / 1.92f, Screen.height / 8.64f), "", move);
        if (c == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 4.32f, Screen.width / 1.92f, Screen.height / 8.64f), "", close);
        if (s == 1)
            GUI.Label(new Rect(Screen.width / 4.17f, Screen.height / 4.32f, Screen.width / 1.92f, Screen.height / 8.64f), "", shield);
    }

    public virtual void  Update()
    {
        if (Stats.level == 1)
        {
            pz = CityMovement.playerz;
            if (pz > 450)
            {
                m = 0;
                c = 1;
            }
            // Both ifs run, so past 1000 c is first set to 1 by the block above and then back to 0
            // here.
            if (pz > 1000)
            {
                s = 1;
                c = 0;
            }
        }
        if (Stats.level == 2)
        {
            pz = Movement.playerz;
        }
    }
}
