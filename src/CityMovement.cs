/*
 * Moves the city player each frame while Stats.p is 0. It moves forward by movespeed and copies
 * the rigidbody position into the static playerx, playery and playerz, which the camera and
 * tutorial scripts read. It steers from the arrow keys and, when Stats.level is 1, from device
 * tilt. Steering rolls the transform up to a limit on the raw quaternion z component, and only
 * after that shifts the rigidbody sideways. Start seeds speed, movespeed, turnspeed and acs, so it
 * has to run before the first Update.
 */
using UnityEngine;

[System.Serializable]
public class CityMovement : MonoBehaviour
{

    [System.NonSerialized]
    public static float playerz;
    [System.NonSerialized]
    public static float playery;
    [System.NonSerialized]
    public static float playerx;
    [System.NonSerialized]
    public static float movespeed;
    [System.NonSerialized]
    public static float speed;
    [System.NonSerialized]
    public static float turnspeed;
    [System.NonSerialized]
    public static float hturnspeed;
    public float moveThreshold;
    private float iPx;
    [System.NonSerialized]
    public static float score;
    public float acs;
    [System.NonSerialized]
    public static float hspeed;

    public virtual void  Start()
    {
        Stats.level = 1;
        speed = 3.5f;
        movespeed = speed;
        turnspeed = 0.0125f;
        PCollision.s = 0;
        // acs is the tilt dead zone. GetFloat returns 0 when the "as" key was never saved, and
        // then any nonzero sideways acceleration steers.
        acs = PlayerPrefs.GetFloat("as");
        // In the Home scene turnspeed 0 means steering never changes the rotation. Because z stays
        // at 0, inside both limits, the sideways-shift branch is never reached either, so arrows
        // and tilt do nothing there.
        if (Application.loadedLevelName == "Home")
        {
            speed = 10;
            turnspeed = 0;
        }
    }

    public virtual void  Update()
    {
        if(Stats.p == 0)
        {
        // Translate is not scaled by Time.deltaTime, so movespeed is a distance per frame: 3.5
        // normally and 7.5 while the mouse button is held.
        transform.Translate(0, 0, movespeed);
        playerz = GetComponent<Rigidbody>().position.z;
        playery = GetComponent<Rigidbody>().position.y;
        playerx = GetComponent<Rigidbody>().position.x;
        Quaternion rot;
        Vector3 pos;
        if (Input.GetKey(KeyCode.RightArrow))
        {
            // Each held frame lowers the z component by turnspeed and raises y by half of it. From
            // level with turnspeed 0.0125, about twenty frames reach the -0.25 limit. After that
            // the body slides 0.75 per frame to the right instead.
            if (transform.rotation.z > -0.25f)
            {
                rot = transform.rotation;
                rot.z = transform.rotation.z - turnspeed;
                transform.rotation = rot;
                rot = transform.rotation;
                rot.y = transform.rotation.y + turnspeed / 2;
                transform.rotation = rot;
            }
            else
            {
                pos = GetComponent<Rigidbody>().position;
                pos.x = GetComponent<Rigidbody>().position.x + .75f;
                GetComponent<Rigidbody>().position = pos;
            }
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            if (transform.rotation.z < 0.25f)
            {
                rot = transform.rotation;
                rot.z = transform.rotation.z + turnspeed;
                transform.rotation = rot;
                rot = transform.rotation;
                rot.y = transform.rotation.y - turnspeed / 2;
                transform.rotation = rot;
            }
            else
            {
                pos = GetComponent<Rigidbody>().position;
                pos.x = GetComponent<Rigidbody>().position.x - .75f;
                GetComponent<Rigidbody>().position = pos;
            }
        }


        if (Input.GetMouseButtonDown(0))
            GetComponent<Animation>().Play("Close");

        if (Input.GetMouseButtonUp(0))
            GetComponent<Animation>().Play("Open");

        // This check runs every frame, so movespeed falls back to speed, and PCollision.s to 0, as
        // soon as the button is up.
        if (Input.GetMouseButton(0))
        {
            movespeed = 7.5f;
            PCollision.s = 2;
        }
        else
        {
            movespeed = speed;
            PCollision.s = 0;
        }

        // Tilt steering mirrors the arrow keys and runs after them. Holding an arrow while tilting
        // the same way therefore applies two steering steps in one frame.
        if (Stats.level == 1)
        {

            iPx = Input.acceleration.x;

            if (iPx < -acs)
            {
                if (transform.rotation.z < 0.25f)
                {
                    rot = transform.rotation;
                    rot.z = transform.rotation.z + turnspeed;
                    transform.rotation = rot;
                    rot = transform.rotation;
                    rot.y = transform.rotation.y - turnspeed / 2;
                    transform.rotation = rot;
                }
                else
                {
                    pos = GetComponent<Rigidbody>().position;
                    pos.x = GetComponent<Rigidbody>().position.x - .75f;
                    GetComponent<Rigidbody>().position = pos;
                }
            }
            // move right
            if (iPx > acs)
            {
                if (transform.rotation.z > -0.25f)
                {
                    rot = transform.rotation;
                    rot.z = transform.rotation.z - turnspeed;
                    transform.rotation = rot;
                    rot = transform.rotation;
                    rot.y = transform.rotation.y + turnspeed / 2;
                    transform.rotation = rot;
                }
                else
                {
                    pos = GetComponent<Rigidbody>().position;
                    pos.x = GetComponent<Rigidbody>().position.x + .75f;
                    GetComponent<Rigidbody>().position = pos;
                }
            }
        }


        }
    }
}
