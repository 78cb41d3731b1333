using UnityEngine;

/// <summary>
/// On the run object of every run scene: keeps this run's score and air miles current, so that
/// Gameover adds them to the "Tscore" and "Tam" totals shown on the objectives page.
/// </summary>
[System.Serializable]
public class Objectives : MonoBehaviour
{
    [System.NonSerialized]
    public static float tscore1;
    [System.NonSerialized]
    public static float txp1;

    public virtual void  Update()
    {
        tscore1 = Stats.score;
        txp1 = PCollision.xp;
    }
}
