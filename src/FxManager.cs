/*
 * Holds the scene's effect objects.
 */
using UnityEngine;

public class FxManager : MonoBehaviour
{
	public static FxManager Instance;
	public GameObject fxSparkRising;

	void Awake()
	{
		Instance = this;
	}
}
