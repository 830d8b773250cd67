/*
 * The characters of the store: at Start one child per catalogue character, named after it, with
 * a Renderer. objFocus is the one in front: the saved CurrentPlayerName, else none until a
 * horizontal swipe, which brings the next (swipe left) or previous (swipe right) to the front.
 */
using System.Collections.Generic;
using Soomla.Store;
using UnityEngine;

public class LoadCharacters : MonoBehaviour
{
	public GameObject objFocus;
	public float swipeThreshold = 50;
	public float spacing = 2;

	List<GameObject> characters = new List<GameObject>();
	int focus = -1;
	bool isHeld;
	float startX;

	void Start()
	{
		foreach (VirtualGood good in new CCAssets().GetGoods())
		{
			if (!good.ItemId.Contains("boy") && !good.ItemId.Contains("girl"))
				continue;
			GameObject obj = new GameObject(good.Name);
			obj.transform.parent = transform;
			obj.AddComponent<Renderer>();
			characters.Add(obj);
			if (good.ItemId == PlayerPrefs.GetString("CurrentPlayerName"))
				focus = characters.Count - 1;
		}
		if (focus >= 0)
			Focus(focus);
		Purchased();
	}

	void Update()
	{
		if (Input.GetMouseButton(0))
		{
			if (!isHeld)
				startX = Input.mousePosition.x;
			isHeld = true;
			return;
		}
		if (!isHeld)
			return;
		isHeld = false;

		float dx = Input.mousePosition.x - startX;
		if (System.Math.Abs(dx) > swipeThreshold)
			Focus(focus < 0 ? 0 : (focus + (dx < 0 ? 1 : -1) + characters.Count) % characters.Count);
	}

	void Focus(int index)
	{
		focus = index;
		objFocus = characters[focus];
		for (int i = 0; i < characters.Count; i++)
			characters[i].transform.position = new Vector3((i - focus) * spacing, 0, 0);
	}

	/// <summary>Shows each owned character in its own material.</summary>
	public void Purchased()
	{
		foreach (GameObject obj in characters)
		{
			string key = PlayerManager.Instance.GetCharacterInfo(obj.name).key;
			if (IAPManager.Instance.IsCharacterInInventory(key))
				obj.GetComponent<Renderer>().material = Resources.Load("Materials/Characters/" + key, typeof(Material)) as Material;
		}
	}
}
