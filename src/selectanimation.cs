/*
 * Starts the idle clip on this object's legacy Animation component.
 */
using System;
using UnityEngine;

[Serializable]
public class selectanimation : MonoBehaviour
{
    public void Start()
    {
        animation.Play("idle");
    }
}
