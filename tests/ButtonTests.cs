/*
 * Drives the menu's rate, leaderboard, record and star buttons through text commands, then checks
 * the coin balance, message box texts, logged engine calls and component states they leave behind.
 * Each test starts from the fresh scene that MenuTest builds, and a "reload" command checks that
 * effects outlast the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ButtonTests : MenuTest
{
	static Image RecordImage
	{
		get { return Get<Image>("ButtonRecord"); }
	}

	[Fact]
	public void RateGivesCoinsOnlyOnceAndHidesAfterwards()
	{
		// The first rate click pays 10 coins and fills the message box with the reward texts.
		Run("click ButtonRate");
		Assert.Equal(10, Soomla.Store.StoreInventory.GetItemBalance("currency_cc"));
		Assert.Equal(MultiLangManager.Instance.GetTextWithTag("rewardedTitle"), MsgBox.Instance.textTitle.text);
		Assert.Equal(MultiLangManager.Instance.GetTextWithTag("getCoinsWhenRate"), MsgBox.Instance.textMessage.text);

		// A second click still opens the store page, so the URL is logged twice, but the balance
		// stays at 10.
		Run("click ButtonRate");
		Assert.Equal(10, Soomla.Store.StoreInventory.GetItemBalance("currency_cc"));
		Assert.Equal(2, Debug.lines.FindAll(l => l == "OpenURL market://details?id=com.zalmenix.wmfree").Count);

		Run("reload");
		// After a reload the rate button starts inactive.
		Assert.False(Engine.Find("ButtonRate").activeSelf);
	}

	[Fact]
	public void LeaderboardButtonShowsTheLeaderboards()
	{
		Run("click ButtonLeaderboard");
		Assert.Contains("Leaderboards shown", Debug.lines);
	}

	[Fact]
	public void RecordingIndicatorBlinksWhileRecording()
	{
		Assert.True(Get<Button>("ButtonRecord").enabled);
		Run("record on");
		List<Color> seen = new List<Color>();
		// Five samples 0.55 s apart cover 2.75 s; seeing both red and white, with the first two
		// samples different, shows the colour flips while recording.
		for (int i = 0; i < 5; i++)
		{
			Run("wait 0.55");
			seen.Add(RecordImage.color);
		}
		Assert.Contains(Color.red, seen);
		Assert.Contains(Color.white, seen);
		Assert.NotEqual(seen[0], seen[1]);

		// After recording stops, the image settles on white and is still white 0.6 s later.
		Run("record off", "wait 0.6");
		Assert.Equal(Color.white, RecordImage.color);
		Run("wait 0.6");
		Assert.Equal(Color.white, RecordImage.color);

		// When recording is unsupported, the reloaded button is disabled and its image is cleared.
		Run("record unsupported", "reload");
		Assert.False(Get<Button>("ButtonRecord").enabled);
		Assert.Equal(Color.clear, RecordImage.color);
	}

	[Fact]
	public void TimedShowHidesAfterItsSeconds()
	{
		ButtonRecordBlinking record = Get<ButtonRecordBlinking>("ButtonRecord");
		// With isAlwaysShown off, Show(1) is timed: the button is still enabled at 0.9 s and
		// disabled and cleared at 1.1 s.
		record.isAlwaysShown = false;
		record.Show(1);
		Run("wait 0.9");
		Assert.True(Get<Button>("ButtonRecord").enabled);
		Run("wait 0.2");
		Assert.False(Get<Button>("ButtonRecord").enabled);
		Assert.Equal(Color.clear, RecordImage.color);
	}

	[Fact]
	public void StarSpinsFasterThenSettles()
	{
		Run("down Star2", "up Star2");
		// Press and release each play the button sound, giving two log lines.
		Assert.Equal(2, Debug.lines.FindAll(l => l == "PlayOneShot button").Count);
		Assert.True(SparkOn);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedStarNo"));
		Assert.True(Engine.Find("PanelEnding").activeSelf);

		// The boosted speed of 520 holds at 2.9 s and is back to 100 at 3.1 s, when the spark also
		// goes out.
		Run("wait 2.9");
		Assert.Equal(520, Get<SelfRotate>("Star2").speed);
		Run("wait 0.2");
		Assert.Equal(100, Get<SelfRotate>("Star2").speed);
		Assert.False(SparkOn);

		// Once a star is chosen, clicking another one changes nothing.
		Run("down Star3", "up Star3");
		Assert.False(SparkOn);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedStarNo"));
	}

	[Fact]
	public void SavedStarHidesTheOthers()
	{
		PlayerPrefs.SetInt("SelectedStarNo", 2);
		Run("reload");
		Assert.False(Engine.Find("Star1").activeSelf);
		Assert.True(Engine.Find("Star2").activeSelf);

		// Sending OnMouseUp straight to Star3 still leaves the ending panel closed and the saved
		// choice unchanged.
		Engine.Send(Engine.Find("Star3"), "OnMouseUp");
		Assert.False(Engine.Find("PanelEnding").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedStarNo"));
	}
}
