/*
 * Knows the characters of the catalogue and whether the player's character has changed.
 */
using Soomla.Store;
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
	public static PlayerManager Instance;
	public bool isPlayerChanged;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>The character whose catalogue good is named so, or null.</summary>
	public CharacterInfo GetCharacterInfo(string name)
	{
		foreach (VirtualGood good in new CCAssets().GetGoods())
		{
			if (good.Name == name)
				return new CharacterInfo { name = good.Name, key = good.ItemId };
		}
		return null;
	}
}
