/// <summary>
/// Perks held in this run. healthP above 0 absorbs one hit; PCollision reads and clears it.
/// </summary>
public class Perks
{
    [System.NonSerialized]
    public static float healthP;
}
