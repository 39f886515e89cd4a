/*
 * Keeps this object from being destroyed when a new scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class musicscript : MonoBehaviour
{
    public void Awake()
    {
        DontDestroyOnLoad(this);
    }
}
