/*
 * Creates the game and music prefabs at the origin on wake, each only when no object with its tag
 * already exists.
 */
using System;
using UnityEngine;

[Serializable]
public class startgame : MonoBehaviour
{
    public GameObject game;
    public GameObject music;

    public void Awake()
    {
        if (GameObject.FindWithTag("game") == null)
        {
            // The new copy prevents a duplicate next time only if the prefab carries the game tag.
            GameObject.Instantiate(game, new Vector3(0, 0, 0), Quaternion.identity);
        }
        if (GameObject.FindWithTag("music") == null)
        {
            GameObject.Instantiate(music, new Vector3(0, 0, 0), Quaternion.identity);
        }
    }
}
