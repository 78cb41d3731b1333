/*
 * Flaps a wing by moving both the x and z of its rotation by flap (0.00175) each unpaused frame,
 * first subtracting, then adding.
 */
using System;
using UnityEngine;
[Serializable]
public class wingtop : MonoBehaviour
{
	public float flap;

	public float plus;

	public float time;

	public virtual void Start()
	{
		flap = 0.00175f;
		plus = 1f;
	}

	public virtual void Update()
	{
		if (Stats.p == 0)
		{
			if (plus == 1f)
			{
				time += 1f;
				this.transform.rotation = new Quaternion(this.transform.rotation.x - flap, this.transform.rotation.y, this.transform.rotation.z, this.transform.rotation.w);
				this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z - flap, this.transform.rotation.w);
			}
			if (plus == 0f)
			{
				time -= 1f;
				this.transform.rotation = new Quaternion(this.transform.rotation.x + flap, this.transform.rotation.y, this.transform.rotation.z, this.transform.rotation.w);
				this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, this.transform.rotation.z + flap, this.transform.rotation.w);
			}
			// The counter runs from 0 to 13 and back in whole steps, so the direction flips every
			// 13 frames and the cycle freezes while paused.
			if (time == 0f)
			{
				plus = 1f;
			}
			if (time == 13f)
			{
				plus = 0f;
			}
		}
	}
}
