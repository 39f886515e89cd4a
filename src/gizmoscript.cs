/*
 * Draws the editor icon named by gizmoname at this object's position.
 */
using System;
using UnityEngine;

[Serializable]
public class gizmoscript : MonoBehaviour
{
    public String gizmoname;

    public void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, gizmoname);
    }
}
