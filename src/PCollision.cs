/*
 * Tracks the player's hits, power-ups, score and death through static fields that other classes
 * read and write. OnTriggerEnter and OnCollisionEnter start timers or set flags, and Update counts
 * the timers down by Time.deltaTime and turns them into the h, m and sh states while Stats.p is 0.
 * Death sets Stats.de to 1, which Update answers by destroying the player; with a nonzero "revive"
 * preference the player is instead destroyed at once, the run paused, and r set so the next Start
 * keeps the score.
 */
using System;
using UnityEngine;
[Serializable]
public class PCollision : MonoBehaviour
{
	[NonSerialized]
	public static float h;

	[NonSerialized]
	public static float hTimer;

	[NonSerialized]
	public static float sh;

	public float stime;

	[NonSerialized]
	public static float sTimer;

	[NonSerialized]
	public static float m;

	public float mtime;

	[NonSerialized]
	public static float mTimer;

	[NonSerialized]
	public static float xp;

	[NonSerialized]
	public static float s;

	[NonSerialized]
	public static float r;

	public float lastTapTime;

	public float tapTime;

	public float doubleTapThreshold;

	[NonSerialized]
	public static Vector3 respawnposition;

	public PCollision()
	{
		lastTapTime = -1f;
		tapTime = -1f;
		doubleTapThreshold = 0.2f;
	}

	public virtual void Start()
	{
		// r is 1 only after a revive, so only a fresh run clears score, xp and the shield timer; r
		// is then reset so later Starts clear them again.
		if (r != 1f)
		{
			if (PlayerPrefs.GetFloat("HealthP") < 1f)
			{
				sh = 0f;
			}
			Stats.score = 0;
			xp = 0f;
			sTimer = 0f;
		}
		r = 0f;
		h = 0f;
		m = 0f;
		mTimer = 0f;
        // Power-up lengths in seconds from saved upgrade levels: a level of 2 gives 2 × 10 + 10 =
        // 30, and an unsaved key gives 10.
        mtime = PlayerPrefs.GetFloat("mtimer") * 10 + 10;
        stime = PlayerPrefs.GetFloat("stimer") * 10 + 10;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.CompareTag("b") || collision.gameObject.CompareTag("o") || collision.gameObject.CompareTag("t"))
		{
            if (PlayerPrefs.GetFloat("revive") == 0)
            {
				Stats.de = 1;
            }
            else
            {
                r = 1;
				Movement.speed = 0f;
				UnityEngine.Object.Destroy(this.gameObject);
				Stats.p = 1;
				respawnposition = collision.transform.position;
				UnityEngine.Object.Destroy(collision.gameObject);
            }
		}
	}

	public virtual void OnTriggerEnter(Collider trigger)
	{
		if (trigger.gameObject.CompareTag("h"))
		{
			// Two seconds during which "c" triggers are ignored; Update keeps h at 1 while hTimer
			// is positive.
			hTimer = 2f;
			h = 1f;
		}
		if (trigger.gameObject.CompareTag("c") && h != 1f)
		{
			// A positive Perks.healthP absorbs one hit and is spent; otherwise an active shield
			// absorbs it and ends, and with neither the player dies or is revived.
			if (Perks.healthP > 0f)
			{
				UnityEngine.Object.Destroy(trigger.gameObject);
				Perks.healthP = 0f;
			}
            else if (sh != 1f)
            {
                if (PlayerPrefs.GetFloat("revive") == 0)
                {
					Stats.de = 1;
                }
				else
				{
                    r = 1;
					UnityEngine.Object.Destroy(this.gameObject);
					Movement.speed = 0f;
					Stats.p = 1;
					respawnposition = trigger.transform.position;
					UnityEngine.Object.Destroy(trigger.gameObject);
				}
            }
			else
			{
			    UnityEngine.Object.Destroy(trigger.gameObject);
			    sh = 0f;
			    sTimer = 0f;
			}
		}
		if (trigger.gameObject.CompareTag("t"))
		{
			Movement.speed = 0f;
			Stats.de = 1;
		}
		if (trigger.gameObject.CompareTag("o") || trigger.gameObject.CompareTag("b"))
		{
			if (Perks.healthP > 0f)
			{
				UnityEngine.Object.Destroy(trigger.gameObject);
				Perks.healthP = 0f;
			}
			else
			{
				UnityEngine.Object.Destroy(trigger.gameObject);
			}
			// With sTimer at 0, Update drops the shield on its next run when Perks.healthP is
			// below 1.
			sTimer = 0f;
		}
		if (trigger.gameObject.CompareTag("m"))
		{
			mTimer = mtime;
			UnityEngine.Object.Destroy(trigger.gameObject);
			Debug.Log("2x" + mTimer);
		}
		if (trigger.gameObject.CompareTag("s"))
		{
			sTimer = stime;
			sh = 1f;
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
		if (trigger.gameObject.CompareTag("am"))
		{
			UnityEngine.Object.Destroy(trigger.gameObject);
			xp = xp + 200f;
			Stats.score += 5000;
		}
		if (trigger.gameObject.CompareTag("finish"))
		{
			Stats.de = 1;
			GameoverTT.finish = 1;
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
	}

	public virtual void Update()
	{
		if (Stats.p == 0)
		{
			if (hTimer > 0f)
			{
				hTimer -= Time.deltaTime;
				h = 1f;
			}
			else
			{
				h = 0f;
			}
			if (mTimer > 0f)
			{
				mTimer -= Time.deltaTime;
				m = 5f;
			}
			else
			{
				m = 0f;
			}
			if (sTimer > 0f)
			{
				sTimer -= Time.deltaTime;
			}
			else
			{
				if (sh == 1f && Perks.healthP < 1f)
				{
					sh = 0f;
				}
			}
			xp = xp + 0.01f;
			// Per-frame score is 5 plus the boost bonus s and the multiplier m, so boosting during
			// a multiplier adds 5 + 2 + 5 = 12.
			Stats.score = Stats.score + 5 + (int)s + (int)m;
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if (Input.GetTouch(0).phase != TouchPhase.Moved)
					{
						// Two touch starts within doubleTapThreshold (0.2 s) spend one saved
						// shield charge when no shield is active; tapTime starts at -1, so the
						// first tap cannot count as a double tap.
						lastTapTime = tapTime;
						tapTime = Time.time;
						if (tapTime - lastTapTime <= doubleTapThreshold)
						{
							if (PlayerPrefs.GetFloat("shield") > 0f)
							{
								if (sh == 0f)
								{
									sTimer = stime;
									sh = 1f;
									PlayerPrefs.SetFloat("shield", PlayerPrefs.GetFloat("shield") - 1);
								}
							}
						}
					}
				}
			}
			if (Input.GetKey(KeyCode.Space))
			{
				if (PlayerPrefs.GetFloat("shield") > 0f && sh == 0f)
				{
					sTimer = stime;
					sh = 1f;
					PlayerPrefs.SetFloat("shield", PlayerPrefs.GetFloat("shield") - 1);
				}
			}
		}
		if (Input.GetKey(KeyCode.Escape))
		{
			Stats.p = 1;
		}
		// Runs outside the Stats.p check, so a death flag destroys the player even while paused.
		if (Stats.de == 1)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (Application.loadedLevelName == "CityTT" && TimeTrail.time < 0f)
		{
			Movement.speed = 0f;
			Stats.de = 1;
		}
	}

	public virtual void Awake()
	{
	}

	public virtual void OnApplicationPause()
	{
		Stats.p = 1;
	}
}
