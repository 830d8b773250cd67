/*
 * Checks how the menu's level buttons show open and locked levels, how saved StageProgress values
 * and debug mode unlock them, and how press, drag and pointer-over-UI input decide whether a level
 * opens. A locked level has this grey as its colour and emission and does not rotate. The tests
 * mostly tell open levels apart only by not being grey.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : MenuTest
{
	static readonly Color grey = Common.HexToColor("555555");

	static Color ColorOf(string name)
	{
		return Get<Renderer>(name).material.color;
	}

	/// <summary>
	/// Reruns CheckLock on every level button, so that isDebug or level values changed after load
	/// are used.
	/// </summary>
	static void CheckAllLocks()
	{
		foreach (ButtonMainLevel btn in Object.FindObjectsOfType<ButtonMainLevel>())
			btn.CheckLock();
	}

	[Fact]
	public void LevelsShowTheirNumberAndColoursOrLockGrey()
	{
		Assert.Equal("1", Engine.Find("Label").GetComponent<Text>().text);
		// On a fresh save only level 1-1 is open, with colour (1/3, 1/3, 0.5) and emission (0.1,
		// 0.1, 0).
		Assert.Equal(new Color(1 / 3f, 1 / 3f, 0.5f), ColorOf("Level1-1"));
		Assert.Equal(new Color(0.1f, 0.1f, 0), Get<Renderer>("Level1-1").material.GetColor("_EmissionColor"));
		Assert.Equal(grey, ColorOf("Level1-2"));
		Assert.Equal(grey, Get<Renderer>("Level1-2").material.GetColor("_EmissionColor"));
		Assert.True(Get<SelfRotate>("Level1-1").enabled);
		Assert.False(Get<SelfRotate>("Level1-2").enabled);
	}

	[Fact]
	public void SavedProgressOpensLevelsUpToItButStageThreeStaysLocked()
	{
		// Stage 1 progress of 2 opens 1-1 and 1-2 but not 1-3. Stage 2 progress of 1 opens only
		// 2-1. Stage 3 progress of 3 still leaves 3-1 locked.
		PlayerPrefs.SetInt("StageProgress1", 2);
		PlayerPrefs.SetInt("StageProgress2", 1);
		PlayerPrefs.SetInt("StageProgress3", 3);
		// The scene is rebuilt so the levels read the saved values.
		SceneBuilder.Load();

		Assert.NotEqual(grey, ColorOf("Level1-2"));
		Assert.Equal(grey, ColorOf("Level1-3"));
		Assert.NotEqual(grey, ColorOf("Level2-1"));
		Assert.Equal(grey, ColorOf("Level2-2"));
		Assert.Equal(grey, ColorOf("Level3-1"));
	}

	[Fact]
	public void DebugOpensAllButStageOrLevelZeroChangesNothing()
	{
		// Debug mode opens every level, even 3-3, but a level set to 0 stays grey and logs an
		// error.
		MenuManager.Instance.isDebug = true;
		Get<ButtonMainLevel>("Level1-2").level = 0;
		CheckAllLocks();

		Assert.NotEqual(grey, ColorOf("Level3-3"));
		Assert.Equal(grey, ColorOf("Level1-2"));
		Assert.Contains("Error: stage ,level = 0", Debug.lines);
	}

	[Fact]
	public void PressAndReleaseOpensTheLevel()
	{
		// Pressing moves the rising spark onto the level and shows it.
		Run("down Level1-1");
		Assert.True(SparkOn);
		Assert.Equal(Engine.Find("Level1-1").transform.position, FxManager.Instance.fxSparkRising.transform.position);

		// Releasing hides the spark, loads Map and saves stage 1 and level 1 as the selection.
		Run("up Level1-1");
		Assert.False(SparkOn);
		Assert.Equal("Map", SceneManager.loadedScene);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedStage"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
	}

	[Fact]
	public void LockedLevelDoesNothing()
	{
		Run("down Level1-2", "up Level1-2");
		Assert.False(SparkOn);
		Assert.Equal("Menu", SceneManager.loadedScene);
	}

	[Fact]
	public void DragScrollsTheCameraAndOpensNothing()
	{
		Vector3 start = Engine.Find("MainCamera").transform.position;
		// A 40-unit drag between press and release scrolls the camera, cancels the opening and
		// clears isDragging on release.
		Run("down Level1-1", "drag 40", "up Level1-1");

		Assert.False(SparkOn);
		Assert.Equal("Menu", SceneManager.loadedScene);
		Assert.NotEqual(start, Engine.Find("MainCamera").transform.position);
		Assert.False(Get<CameraTouchMoveUpDown>("MainCamera").isDragging);
	}

	[Fact]
	public void PointerOverUiIsIgnored()
	{
		// With the pointer over UI, neither the level 1-1 press nor the stage 3 release has any
		// effect.
		Run("ui on", "down Level1-1", "up Level1-1", "up Level3-1");
		Assert.False(SparkOn);
		Assert.Equal("Menu", SceneManager.loadedScene);
		Assert.False(MsgBox.Instance.panel.activeSelf);
	}

	[Fact]
	public void StageThreeShowsPreparing()
	{
		// A release alone on stage 3 shows the "Preparing..." message and stays on Menu.
		Run("up Level3-1");
		Assert.Equal("Preparing...", MsgBox.Instance.textTitle.text);
		Assert.Equal(MultiLangManager.Instance.GetTextWithTag("newMap"), MsgBox.Instance.textMessage.text);
		Assert.True(MsgBox.Instance.panel.activeSelf);
		Assert.Equal("Menu", SceneManager.loadedScene);
	}
}
