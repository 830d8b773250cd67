/*
 * Turns the object about its vertical axis by speed degrees a second while enabled.
 */
using UnityEngine;

public class SelfRotate : MonoBehaviour
{
	public float speed = 100;

	void Update()
	{
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
