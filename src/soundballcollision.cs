/*
 * Plays this object's AudioSource when a collision begins.
 */
using System;
using UnityEngine;

[Serializable]
public class soundballcollision : MonoBehaviour
{
    public void OnCollisionEnter(Collision collision)
    {
        // Magnitude is never negative, so only zero-speed contacts stay silent.
        if (collision.relativeVelocity.magnitude > 0)
        {
            audio.Play();
        }
    }
}
