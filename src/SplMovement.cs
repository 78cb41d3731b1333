/*
 * Moves this object 5 units along its local z every frame, playing "Close" at start and "Open"
 * once whenever the static a is 1, after which a returns to 0. Past z 1000 it banks slowly until
 * its rotation's z reaches -0.25, and past z 1350 it is destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class SplMovement : MonoBehaviour
{
	[NonSerialized]
	public static float speed;

	[NonSerialized]
	public static float a;

	public virtual void Start()
	{
		this.GetComponent<Animation>().Play("Close");
		speed = 5f;
	}

	public virtual void Update()
	{
		this.transform.Translate(0f, 0f, speed);
		if (a == 1f)
		{
			this.GetComponent<Animation>().Play("Open");
			a = 0f;
		}
		if (this.transform.position.z > 1350f)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (this.transform.position.z > 1000f)
		{
			if (this.transform.rotation.z > -0.25f)
			{
				this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z - 0.0002f, this.transform.rotation.w);
				this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y + 0.0001f, this.transform.rotation.z, this.transform.rotation.w);
			}
		}
		// A click returns to Home only once both saved scores are positive.
		if (PlayerPrefs.GetFloat("CScore") > 0 && PlayerPrefs.GetFloat("LScore") > 0)
		{
			if (Input.GetMouseButtonDown(0))
			{
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("Home");
				UnityEngine.Object.Destroy(this.gameObject);
				Loading.load = 1;
			}
		}
	}
}
