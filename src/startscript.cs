/*
 * Spawns the ball and camera-control prefabs at this object's position and rotation on wake.
 */
using System;
using UnityEngine;

[Serializable]
public class startscript : MonoBehaviour
{
    public GameObject ball;
    public GameObject camControl;

    public void Awake()
    {
        Instantiate(ball, transform.position, transform.rotation);
        Instantiate(camControl, transform.position, transform.rotation);
    }
}
