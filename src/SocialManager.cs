/*
 * The game's side of the social service.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour
{
	public static SocialManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ShowAllLeaderboards()
	{
		Social.ShowLeaderboardUI();
	}
}
