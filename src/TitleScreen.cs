using System;
using UnityEngine;
using Object = System.Object;

[Serializable]
public class TitleScreen : MonoBehaviour
{
    /// <summary>
    /// Empty handler; enabling does nothing.
    /// </summary>
    public void OnEnable()
    {
    }
}
