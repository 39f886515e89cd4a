/*
 * Publishes this object's height as the shared static fallLimit each frame and, in the editor,
 * draws a red marker showing that height.
 */
using System;
using UnityEngine;

[Serializable]
public class falllimit : MonoBehaviour
{
	public Vector3 xPlus;

	public Vector3 xMinus;

	public Vector3 zPlus;

	public Vector3 zMinus;

	public static float fallLimit;

	public virtual void Update()
	{
		// Only y is kept, so fallLimit is a single horizontal plane across the level.
		fallLimit = transform.position.y;
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		// Each arm ends 1000 units from the centre, giving two 2000-unit red lines crossing at
		// this position.
		xPlus = transform.position;
		xPlus.x = xPlus.x + 1000;
		xMinus = transform.position;
		xMinus.x = xMinus.x - 1000;
		zPlus = transform.position;
		zPlus.z = zPlus.z + 1000;
		zMinus = transform.position;
		zMinus.z = zMinus.z - 1000;
		Gizmos.DrawLine(xMinus, xPlus);
		Gizmos.DrawLine(zMinus, zPlus);
		Gizmos.DrawSphere(transform.position, 0.5f);
	}

	public virtual void Main()
	{
	}
}
