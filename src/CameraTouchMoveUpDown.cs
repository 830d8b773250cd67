/*
 * Scrolls the menu camera up and down with the pointer. Once a held pointer has moved past
 * dragThreshold, isDragging stays true until the frame after the release, so the level's
 * OnMouseUp still sees the drag.
 */
using UnityEngine;

public class CameraTouchMoveUpDown : MonoBehaviour
{
	public bool isDragging;
	public float dragThreshold = 10;
	public float unitsPerPixel = 0.01f;

	bool isHeld;
	float startY;
	float lastY;

	void Update()
	{
		if (!Input.GetMouseButton(0))
		{
			isHeld = false;
			isDragging = false;
			return;
		}

		float y = Input.mousePosition.y;
		if (!isHeld)
		{
			isHeld = true;
			startY = y;
			lastY = y;
		}

		if (System.Math.Abs(y - startY) > dragThreshold)
			isDragging = true;
		if (isDragging)
			transform.position += new Vector3(0, (lastY - y) * unitsPerPixel, 0);
		lastY = y;
	}
}
