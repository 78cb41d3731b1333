/*
 * Moves this camera 5 units forward and 0.025 down per frame in its own space, stops the descent
 * below y 300.6 and sets SplMovement.a to 1 between y 302 and 302.5. Past z 1350 it loads "Home",
 * and a click while the stored CScore and LScore are both above zero destroys it and sets Stats.de
 * to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class SplashCam : MonoBehaviour
{

	public Single movespeed;
	public Single y;

	public virtual void Start()
	{
		movespeed = 5;
		y = -0.025f;
	}

	public virtual void Update()
	{
		transform.Translate(0, y, movespeed);
		if (!(transform.position.y <= 302))
		{
			if (!(transform.position.y >= 302.5f))
			{
				SplMovement.a = 1;
			}
		}
		if (!(transform.position.y >= 300.6f))
		{
			y = 0;
		}
		if (!(transform.position.z <= 1350))
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("Home");
			UnityEngine.Object.Destroy(gameObject);
			Loading.load = 1;
		}
		if (!(PlayerPrefs.GetFloat("CScore") <= 0))
		{
			if (!(PlayerPrefs.GetFloat("LScore") <= 0))
			{
				if (Input.GetMouseButtonDown(0))
				{
					UnityEngine.Object.Destroy(gameObject);
					Stats.de = 1;
				}
			}
		}
	}

}
