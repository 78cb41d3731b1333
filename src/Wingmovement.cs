/*
 * Flaps a wing by nudging its rotation's x by 0.00065 and y by flap each unpaused frame, reversing
 * direction whenever the frame counter time reaches 13 or 0.
 */
using System;
using UnityEngine;
[Serializable]
public class Wingmovement : MonoBehaviour
{
	public float flap;

	public float plus;

	public float time;

	public virtual void Start()
	{
		flap = 0.00085f;
		plus = 1f;
	}

	public virtual void Update()
	{
		if (Stats.p == 0)
		{
			if (plus == 1f)
			{
				time += 1f;
				this.transform.rotation = new Quaternion(this.transform.rotation.x + 0.00065f, this.transform.rotation.y, this.transform.rotation.z, this.transform.rotation.w);
				this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y + flap, this.transform.rotation.z, this.transform.rotation.w);
			}
			if (plus == 0f)
			{
				time -= 1f;
				this.transform.rotation = new Quaternion(this.transform.rotation.x - 0.00065f, this.transform.rotation.y, this.transform.rotation.z, this.transform.rotation.w);
				this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y - flap, this.transform.rotation.z, this.transform.rotation.w);
			}
			// time moves in whole steps from 0, so the exact comparisons hit: 13 frames one way,
			// 13 back, a 26-frame cycle that freezes while Stats.p is not 0.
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
