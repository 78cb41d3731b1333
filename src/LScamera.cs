/*
 * Makes this camera follow the landscape player in LateUpdate while Stats.p is 0. After a forward
 * Translate by Movement.movespeed it sets its position 2 units above the player's stored y, at the
 * same x, and 1.2 units behind z.
 */
using UnityEngine;

[System.Serializable]
public class LScamera : MonoBehaviour
{
    // camera follow //
    // Use this for initialization
    public virtual void  Start()
    {
    }

    // Update is called once per frame
    public virtual void  LateUpdate()
    {
        if (Stats.p == 0)
        {
            transform.Translate(0, 0, Movement.movespeed);
            Vector3 pos = transform.position;
            pos.y = Movement.playery + 2;
            transform.position = pos;
            pos = transform.position;
            pos.x = Movement.playerx;
            transform.position = pos;
            pos = transform.position;
            pos.z = Movement.playerz - 1.2f;
            transform.position = pos;
        }
    }
}
