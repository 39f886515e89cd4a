/*
 * A MonoBehaviour whose OnEnable is empty, so enabling it runs nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleScreen : MonoBehaviour
{
    public void OnEnable()
    {
    }
}
