/// <summary>
/// The run state that every script shares: de 1 ends the run, level 1 is the city and 2 the
/// mountains, p 1 pauses, TT 1 marks a time-trial run, Ltheme the mountain scenery (1 snow, 2 green,
/// 3 rock) and campaign the time-attack course.
/// </summary>
public class Stats
{
    [System.NonSerialized]
    public static float de;
    [System.NonSerialized]
    public static float level;
    [System.NonSerialized]
    public static float p;
    [System.NonSerialized]
    public static float score;
    [System.NonSerialized]
    public static float TT;
    [System.NonSerialized]
    public static float Ltheme;
    [System.NonSerialized]
    public static float campaign;
}
