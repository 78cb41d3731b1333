using UnityEngine;

[System.Serializable]
public class Citycam : MonoBehaviour
{
    // camera follow //
    // Use this for initialization
    public virtual void  Start()
    {
        Stats.level = 1;
    }

    // Update is called once per frame
    public virtual void  LateUpdate()
    {
        // Home.hm must be 0; otherwise the camera stays put.
        if (Home.hm == 0 && Stats.p == 0)
        {
            // The Translate is overwritten by the position set below, so only the final
            // assignments take effect.
            transform.Translate(0, 0, CityMovement.movespeed);
            Vector3 pos = transform.position;
            pos.y = CityMovement.playery + 1.1f;
            transform.position = pos;
            pos = transform.position;
            pos.x = CityMovement.playerx;
            transform.position = pos;
            pos = transform.position;
            // Sits 2 behind and 1.1 above the player.
            pos.z = CityMovement.playerz - 2;
            transform.position = pos;
        }
        // The run has ended: show its result.
        if (Stats.de == 1)
        {
            Loading.load = 1;
            Application.LoadLevel("Gameover");
        }
    }
}
