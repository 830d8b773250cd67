/*
 * Base of the UI buttons: joins the object's Button onClick to OnClicked.
 */
using UnityEngine.UI;

public abstract class HJButton : HJ
{
	void Awake()
	{
		GetComponent<Button>().onClick.AddListener(OnClicked);
	}

	public abstract void OnClicked();
}
