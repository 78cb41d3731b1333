using UnityEngine;

/// <summary>
/// On the run object of the time-trial scenes: flags the run as a time trial and counts its time
/// down from limit. In a time-attack course (campaign above 0) the end of the run leads to the
/// course result.
/// </summary>
[System.Serializable]
public class TimeTrail : MonoBehaviour
{
    public float limit;
    public float campaign;
    [System.NonSerialized]
    public static float timetrail;
    [System.NonSerialized]
    public static float time;

    // Awake, so that Landscape.Start sees the time trial whatever the order of Starts.
    public virtual void  Awake()
    {
        timetrail = 1;
        time = limit;
        Stats.campaign = campaign;
        if (campaign > 0)
            GameoverTT.finish = 0;
    }

    public virtual void  Update()
    {
        if (Stats.p == 0)
            time -= Time.deltaTime;
        if (campaign > 0 && Stats.de == 1)
        {
            Loading.load = 1;
            Application.LoadLevel("GameoverTT");
        }
    }

    // Later runs are normal ones.
    public virtual void  OnDestroy()
    {
        timetrail = 0;
    }
}
