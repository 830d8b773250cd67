/*
 * Tells whether the pointer is over a UI object, so that 3D objects under a panel ignore it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class InputManager : MonoBehaviour
{
	public static InputManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public bool IsPointerOverGUI()
	{
		return EventSystem.current.IsPointerOverGameObject();
	}
}
