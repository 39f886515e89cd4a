/*
 * Sets this object's legacy animation to loop, then plays its default clip.
 */
using System;
using UnityEngine;

[Serializable]
public class wrapmode : MonoBehaviour
{
    public void Awake()
    {
        animation.wrapMode = WrapMode.Loop;
        animation.Play();
    }
}
