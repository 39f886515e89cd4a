/*
 * The first ball-tagged collider to enter plays two clips and then sets game.isInHole.
 */
using System;
using UnityEngine;

[Serializable]
public class triggercontrol : MonoBehaviour
{
    public AudioClip ballInHole;
    public AudioClip apSound;

    public void OnTriggerEnter(Collider ball)
    {
        // This method never clears the flag, so later entries stay silent.
        if (!game.isInHole && ball.gameObject.tag == "ball")
        {
            // PlayOneShot lets both clips overlap on one AudioSource.
            audio.PlayOneShot(ballInHole);
            audio.PlayOneShot(apSound);
            game.isInHole = true;
        }
    }
}
