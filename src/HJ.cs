/*
 * Base script: self is the object's Transform; StopStartCoroutine stops the running coroutine,
 * if any, and starts routine in its place.
 */
using System.Collections;
using UnityEngine;

public class HJ : MonoBehaviour
{
	public Transform self
	{
		get { return transform; }
	}

	public Coroutine StopStartCoroutine(Coroutine running, IEnumerator routine)
	{
		if (running != null)
			StopCoroutine(running);
		return StartCoroutine(routine);
	}
}
