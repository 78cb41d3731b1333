/*
 * Streams the landscape course ahead of the player. Start places the first segment at the origin.
 * After that, each Update checks whether the player is 4000 units past the last segment's z, and
 * if so spawns one of 35 randomly picked prefab segments 8000 units on, far below the player. When
 * Stats.TT is 1, a checkpoint prefab is spawned beside each new segment. The script reads the
 * static Movement.playerz and playery and does nothing while Stats.p is nonzero. When Stats.de
 * becomes 1 it destroys itself and loads the Gameover scene.
 */
using UnityEngine;

[System.Serializable]
public class Landscape : MonoBehaviour
{
    /// <summary>
    /// Segment prefabs set in the Inspector. A roll of n in Update instantiates msetn, and all 35
    /// must be assigned because any of them can be drawn.
    /// </summary>
    public GameObject mset1;
    public GameObject mset2;
    public GameObject mset3;
    public GameObject mset4;
    public GameObject mset5;
    public GameObject mset6;
    public GameObject mset7;
    public GameObject mset8;
    public GameObject mset9;
    public GameObject mset10;
    public GameObject mset11;
    public GameObject mset12;
    public GameObject mset13;
    public GameObject mset14;
    public GameObject mset15;
    public GameObject mset16;
    public GameObject mset17;
    public GameObject mset18;
    public GameObject mset19;
    public GameObject mset20;
    public GameObject mset21;
    public GameObject mset22;
    public GameObject mset23;
    public GameObject mset24;
    public GameObject mset25;
    public GameObject mset26;
    public GameObject mset27;
    public GameObject mset28;
    public GameObject mset29;
    public GameObject mset30;
    public GameObject mset31;
    public GameObject mset32;
    public GameObject mset33;
    public GameObject mset34;
    public GameObject mset35;
    /// <summary>
    /// Checkpoint prefab, instantiated only when Stats.TT is 1. chkptz then holds the z of the
    /// latest one.
    /// </summary>
    public GameObject chkpt;
    public float chkptz;
    /// <summary>
    /// The last random roll, a whole number from 1 to 35 stored as a float, so it compares exactly
    /// with the whole numbers tested in Update.
    /// </summary>
    public float o;
    /// <summary>
    /// oz is the z of the most recent segment and the reference for the spawn distance check. oy is
    /// the y that segment was placed at.
    /// </summary>
    public float oz;
    public float oy;
    public float oTimer;
    public Vector3 obspos;
    public Vector3 chkptpos;

    // Use this for initialization
    public virtual void  Start()
    {
        Stats.level = 2;
        // Stats.TT copies TimeTrail.timetrail: it is 1 only when that flag is exactly 1 at scene
        // start, and 0 for any other value.
        if (TimeTrail.timetrail == 1)
            Stats.TT = 1;
        else
            Stats.TT = 0;
        chkptz = 0;
        // Cleared here so that a value of 1 left over from earlier does not send this scene
        // straight to Gameover in its first Update.
        Stats.de = 0;
        oy = 0;
        oz = 0;
        obspos = new Vector3(0, oy, oz);
        // The first segment sits at the origin with oz 0, so the first spawn check fires once the
        // player reaches z 4000.
        Instantiate(mset1, obspos, mset1.transform.rotation);
        oTimer = 30;
    }

    // Update is called once per frame
    public virtual void  Update()
    {
        // These locals start as null on each call. At most one of them is assigned, the one
        // matching the roll, and only in a frame where a segment spawns.
        GameObject LP1 = null;
        GameObject LP2 = null;
        GameObject LP3 = null;
        GameObject LP4 = null;
        GameObject LP5 = null;
        GameObject LP6 = null;
        GameObject LP7 = null;
        GameObject LP8 = null;
        GameObject LP9 = null;
        GameObject LP10 = null;
        GameObject LP11 = null;
        GameObject LP12 = null;
        GameObject LP13 = null;
        GameObject LP14 = null;
        GameObject LP15 = null;
        GameObject LP16 = null;
        GameObject LP17 = null;
        GameObject LP18 = null;
        GameObject LP19 = null;
        GameObject LP20 = null;
        GameObject LP21 = null;
        GameObject LP22 = null;
        GameObject LP23 = null;
        GameObject LP24 = null;
        GameObject LP25 = null;
        GameObject LP26 = null;
        GameObject LP27 = null;
        GameObject LP28 = null;
        GameObject LP29 = null;
        GameObject LP30 = null;
        GameObject LP31 = null;
        GameObject LP32 = null;
        GameObject LP33 = null;
        GameObject LP34 = null;
        GameObject LP35 = null;
        if(Stats.p == 0)
        {


            if (oTimer > 0)
                oTimer -= Time.deltaTime;
            if (oTimer <= 0)
                oTimer = 15;
            // Example: with oz at 0, the player reaches z 4000, so oz becomes 8000 and the segment
            // appears 4000 ahead. The next one comes when the player reaches 12000 and lands at
            // 16000. A Movement.playerz of -1000 keeps this test false.
            if (Movement.playerz - oz >= 4000)
            {
                oz += 8000;
                // This is computed after the distance check, so each segment's height follows the
                // player's height at spawn time, 3500 below it.
                oy = Movement.playery - 3500;

                // With int arguments Random.Range excludes the upper bound, giving 1 to 35 with
                // equal chance. The chain below has one test per value, and the last test catches
                // 35.
                o = Random.Range(1, 36);
                obspos = new Vector3(0, oy, oz);
                // The checkpoint goes 30 to the side, 2300 below the player and 450 past the new
                // segment's start. That puts it 1200 above the segment's height oy.
                chkptpos = new Vector3(30, Movement.playery - 2300, oz + 450);

                if (o == 1)
                {
                    LP1 = (GameObject)Instantiate(mset1, obspos, mset1.transform.rotation);
                }
                if (o == 2)
                {
                    LP2 = (GameObject)Instantiate(mset2, obspos, mset1.transform.rotation);
                }
                if (o == 3)
                {
                    LP3 = (GameObject)Instantiate(mset3, obspos, mset1.transform.rotation);
                }
                if (o == 4)
                {
                    LP4 = (GameObject)Instantiate(mset4, obspos, mset1.transform.rotation);
                }
                if (o == 5)
                {
                    LP5 = (GameObject)Instantiate(mset5, obspos, mset1.transform.rotation);
                }
                if (o == 6)
                {
                    LP6 = (GameObject)Instantiate(mset6, obspos, mset1.transform.rotation);
                }
                if (o == 7)
                {
                    LP7 = (GameObject)Instantiate(mset7, obspos, mset1.transform.rotation);
                }
                if (o == 8)
                {
                    LP8 = (GameObject)Instantiate(mset8, obspos, mset1.transform.rotation);
                }
                if (o == 9)
                {
                    LP9 = (GameObject)Instantiate(mset9, obspos, mset1.transform.rotation);
                }
                if (o == 10)
                {
                    LP10 = (GameObject)Instantiate(mset10, obspos, mset1.transform.rotation);
                }
                if (o == 11)
                {
                    LP11 = (GameObject)Instantiate(mset11, obspos, mset1.transform.rotation);
                }
                if (o == 12)
                {
                    LP12 = (GameObject)Instantiate(mset12, obspos, mset1.transform.rotation);
                }
                if (o == 13)
                {
                    LP13 = (GameObject)Instantiate(mset13, obspos, mset1.transform.rotation);
                }
                if (o == 14)
                {
                    LP14 = (GameObject)Instantiate(mset14, obspos, mset1.transform.rotation);
                }
                if (o == 15)
                {
                    LP15 = (GameObject)Instantiate(mset15, obspos, mset1.transform.rotation);
                }
                if (o == 16)
                {
                    LP16 = (GameObject)Instantiate(mset16, obspos, mset1.transform.rotation);
                }
                if (o == 17)
                {
                    LP17 = (GameObject)Instantiate(mset17, obspos, mset1.transform.rotation);
                }
                if (o == 18)
                {
                    LP18 = (GameObject)Instantiate(mset18, obspos, mset1.transform.rotation);
                }
                if (o == 19)
                {
                    LP19 = (GameObject)Instantiate(mset19, obspos, mset1.transform.rotation);
                }
                if (o == 20)
                {
                    LP20 = (GameObject)Instantiate(mset20, obspos, mset1.transform.rotation);
                }
                if (o == 21)
                {
                    LP21 = (GameObject)Instantiate(mset21, obspos, mset1.transform.rotation);
                }
                if (o == 22)
                {
                    LP22 = (GameObject)Instantiate(mset22, obspos, mset1.transform.rotation);
                }
                if (o == 23)
                {
                    LP23 = (GameObject)Instantiate(mset23, obspos, mset1.transform.rotation);
                }
                if (o == 24)
                {
                    LP24 = (GameObject)Instantiate(mset24, obspos, mset1.transform.rotation);
                }
                if (o == 25)
                {
                    LP25 = (GameObject)Instantiate(mset25, obspos, mset1.transform.rotation);
                }
                if (o == 26)
                {
                    LP26 = (GameObject)Instantiate(mset26, obspos, mset1.transform.rotation);
                }
                if (o == 27)
                {
                    LP27 = (GameObject)Instantiate(mset27, obspos, mset1.transform.rotation);
                }
                if (o == 28)
                {
                    LP28 = (GameObject)Instantiate(mset28, obspos, mset1.transform.rotation);
                }
                if (o == 29)
                {
                    LP29 = (GameObject)Instantiate(mset29, obspos, mset1.transform.rotation);
                }
                if (o == 30)
                {
                    LP30 = (GameObject)Instantiate(mset30, obspos, mset1.transform.rotation);
                }
                if (o == 31)
                {
                    LP31 = (GameObject)Instantiate(mset31, obspos, mset1.transform.rotation);
                }
                if (o == 32)
                {
                    LP32 = (GameObject)Instantiate(mset32, obspos, mset1.transform.rotation);
                }
                if (o == 33)
                {
                    LP33 = (GameObject)Instantiate(mset33, obspos, mset1.transform.rotation);
                }
                if (o == 34)
                {
                    LP34 = (GameObject)Instantiate(mset34, obspos, mset1.transform.rotation);
                }
                if (o > 34)
                {
                    LP35 = (GameObject)Instantiate(mset35, obspos, mset1.transform.rotation);
                }
                if (Stats.TT == 1)
                {
                    GameObject check;
                    check = (GameObject)Instantiate(chkpt, chkptpos, chkpt.transform.rotation);
                    chkptz = check.transform.position.z;
                    // Logs each checkpoint's height to the console; this line has no effect on
                    // play.
                    Debug.Log("chkpty : " + check.transform.position.y);
                }
            }

            // This check sits inside the Stats.p == 0 block, so while Stats.p is nonzero the
            // switch to Gameover waits.
            if (Stats.de == 1)
            {
                Destroy(LP1);
                Destroy(LP2);
                Destroy(LP3);
                Destroy(LP4);
                Destroy(LP5);
                Destroy(LP6);
                Destroy(LP7);
                Destroy(LP8);
                Destroy(LP9);
                Destroy(LP10);
                Destroy(LP11);
                Destroy(LP12);
                Destroy(LP13);
                Destroy(LP14);
                Destroy(LP15);
                Destroy(LP16);
                Destroy(LP17);
                Destroy(LP18);
                Destroy(LP19);
                Destroy(LP20);
                Destroy(LP21);
                Destroy(LP22);
                Destroy(LP23);
                Destroy(LP24);
                Destroy(LP25);
                Destroy(LP26);
                Destroy(LP27);
                Destroy(LP28);
                Destroy(LP29);
                Destroy(LP30);
                Destroy(LP31);
                Destroy(LP32);
                Destroy(LP33);
                Destroy(LP34);
                Destroy(LP35);
                // Destroy takes effect at the end of the frame, so the lines below still run in
                // this call.
                Destroy(gameObject);
                Loading.load = 1;
                // -1000 is below every threshold the scripts here compare Movement.playerz with,
                // including the 4000 spawn gap above and the Tutorial steps.
                Movement.playerz = -1000;
                Application.LoadLevel("Gameover");
            }
        }
    }
}
