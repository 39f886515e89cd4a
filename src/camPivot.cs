/*
 * Keeps this pivot on the object tagged "ball" and yaws it with horizontal mouse movement,
 * freezing while game.isInHole is set.
 */
using System;
using UnityEngine;

[Serializable]
public class camPivot : MonoBehaviour
{
	public float sensitivity;

	public float deltaMouse;

	public GameObject ballObject;

	public virtual void Start()
	{
		ballObject = GameObject.FindWithTag("ball");
		transform.rotation = ballObject.transform.rotation;
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "camcontrol.png");
	}

	public virtual void Update()
	{
		if (!game.isInHole)
		{
			transform.position = ballObject.transform.position;
			deltaMouse = Input.GetAxis("Mouse X") * sensitivity;
			// Rotates only about the y axis, so pitch and roll stay at the ball's starting
			// rotation.
			transform.Rotate(0, deltaMouse, 0);
		}
	}

	public virtual void Main()
	{
	}
}
