/*
 * Moves the player along its local z axis by movespeed every frame while Stats.p is 0, and
 * publishes the rigidbody's position through the static playerx, playery and playerz. Steering
 * comes from the arrow keys and from device tilt, which run the same bank-then-slide code, so both
 * can act in one frame. Holding the left mouse button raises movespeed to 20 and sets PCollision.s
 * to 2, which PCollision.Update adds to the score each frame. The static speed is the cruising
 * value that PCollision sets to 0 when the player dies.
 */
using System;
using UnityEngine;
[Serializable]
public class Movement : MonoBehaviour
{
	[NonSerialized]
	public static float playerz;

	[NonSerialized]
	public static float playery;

	[NonSerialized]
	public static float playerx;

	[NonSerialized]
	public static float movespeed;

	[NonSerialized]
	public static float speed;

	[NonSerialized]
	public static float turnspeed;

	public float moveThreshold;

	private float iPx;

	public float acs;

	public virtual void Start()
	{
		Stats.level = 2;
		// Clears the boost bonus that PCollision.Update adds to the score; Update sets it again
		// from the mouse button.
		PCollision.s = 0;
		speed = 8;
		turnspeed = 0.011f;
		movespeed = speed;
        // Tilt dead zone; if the "as" key was never saved, GetFloat returns 0 and any nonzero tilt
        // steers.
        acs = PlayerPrefs.GetFloat("as");
	}

	public virtual void Update()
	{
		if (Stats.p == 0)
		{
			this.transform.Translate(0f, 0f, movespeed);
			playerz = this.GetComponent<Rigidbody>().position.z;
			playery = this.GetComponent<Rigidbody>().position.y;
			playerx = this.GetComponent<Rigidbody>().position.x;
			if (Input.GetKey(KeyCode.RightArrow))
			{
				// Banks right by lowering the rotation's z by turnspeed and raising y by 0.008
				// until z reaches -0.25; from z 0 that takes 23 frames (0.011 × 23 = 0.253), after
				// which each held frame slides the rigidbody 2.75 units along +x instead.
				if (!(this.transform.rotation.z <= -0.25f))
				{
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z - turnspeed, this.transform.rotation.w);
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y + 0.008f, this.transform.rotation.z, this.transform.rotation.w);
				}
				else
				{
					this.GetComponent<Rigidbody>().position = new Vector3(this.GetComponent<Rigidbody>().position.x + 2.75f, this.GetComponent<Rigidbody>().position.y, this.GetComponent<Rigidbody>().position.z);
				}
			}
			if (Input.GetKey(KeyCode.LeftArrow))
			{
				// Mirror of the right-arrow branch: z rises to the 0.25 limit, then each held
				// frame slides 2.75 units toward -x.
				if (!(this.transform.rotation.z >= 0.25f))
				{
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z + turnspeed, this.transform.rotation.w);
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y - 0.008f, this.transform.rotation.z, this.transform.rotation.w);
				}
				else
				{
					this.GetComponent<Rigidbody>().position = new Vector3(this.GetComponent<Rigidbody>().position.x - 2.75f, this.GetComponent<Rigidbody>().position.y, this.GetComponent<Rigidbody>().position.z);
				}
			}
			if (Input.GetKeyDown(KeyCode.Space))
			{
				this.GetComponent<Animation>().Play("Close");
			}
			if (Input.GetKeyUp(KeyCode.Space))
			{
				this.GetComponent<Animation>().Play("Open");
			}
			if (Input.GetMouseButtonDown(0))
			{
				this.GetComponent<Animation>().Play("Close");
			}
			if (Input.GetMouseButtonUp(0))
			{
				this.GetComponent<Animation>().Play("Open");
			}
            // Checked every frame, so releasing the button restores speed, which is 0 once
            // PCollision has stopped the player.
            if (Input.GetMouseButton(0))
            {
                movespeed = 20;
                PCollision.s = 2;
            }
            else
            {
                movespeed = speed;
                PCollision.s = 0;
            }
			iPx = Input.acceleration.x;
			// Tilt past -acs steers left with the left-arrow code, and tilt past acs steers right
			// with the right-arrow code.
			if (iPx < -acs)
			{
				if (!(this.transform.rotation.z >= 0.25f))
				{
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z + turnspeed, this.transform.rotation.w);
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y - 0.008f, this.transform.rotation.z, this.transform.rotation.w);
				}
				else
				{
					this.GetComponent<Rigidbody>().position = new Vector3(this.GetComponent<Rigidbody>().position.x - 2.75f, this.GetComponent<Rigidbody>().position.y, this.GetComponent<Rigidbody>().position.z);
				}
			}
			if (iPx > acs)
			{
				if (!(this.transform.rotation.z <= -0.25f))
				{
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z - turnspeed, this.transform.rotation.w);
					this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y + 0.008f, this.transform.rotation.z, this.transform.rotation.w);
				}
				else
				{
					this.GetComponent<Rigidbody>().position = new Vector3(this.GetComponent<Rigidbody>().position.x + 2.75f, this.GetComponent<Rigidbody>().position.y, this.GetComponent<Rigidbody>().position.z);
				}
			}
		}
	}
}
