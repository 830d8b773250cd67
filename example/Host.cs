/*
 * The host's commands, one a line: click NAME, down NAME, up NAME, drag DY, swipe DX, ui on|off,
 * record on|off|unsupported, store, wait SECONDS, reload. Each runs the frames it takes.
 */
using System;
using Soomla.Store;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Each command that breaks out of the switch ends with one Engine.Step. Reload, whose Load
	/// already runs a frame, and unknown or empty lines return without it.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words.Length == 0 ? "" : words[0])
		{
			case "click":
				// Active gives null for a missing or inactive object, and ?. then yields null, so
				// both cases print the message.
				Button btn = Active(arg)?.GetComponent<Button>();
				if (btn == null)
					Console.WriteLine("no active button " + arg);
				else
					btn.onClick.Invoke();
				break;
			case "down":
				Press(arg, true, "OnMouseDown");
				break;
			case "up":
				Press(arg, false, "OnMouseUp");
				break;
			case "drag":
				Input.mousePosition += new Vector3(0, float.Parse(arg), 0);
				break;
			// A swipe takes three frames. The first is held at the old x, so scripts record the
			// start. The second is held after moving DX. The pointer is released in the closing
			// Step, where LoadCharacters measures the swipe.
			case "swipe":
				Input.mouseHeld = true;
				Engine.Step();
				Input.mousePosition += new Vector3(float.Parse(arg), 0, 0);
				Engine.Step();
				Input.mouseHeld = false;
				break;
			case "ui":
				EventSystem.current.pointerOverUI = arg == "on";
				break;
			case "record":
				Everyplay.recordingSupported = arg != "unsupported";
				Everyplay.recording = arg == "on";
				break;
			case "store":
				Engine.Find("StoreCharacters").SetActive(true);
				Engine.Find("BuyPanel").SetActive(true);
				Engine.Find("MainCamera").SetActive(false);
				break;
			case "wait":
				// The count includes the closing Step. For wait 1, 1/0.05 rounds to 20, the loop
				// steps 19 frames and the closing Step makes the 20th. Wait 0 still steps once.
				for (int frames = (int)Math.Round(double.Parse(arg) / Engine.frameTime); frames > 1; frames--)
					Engine.Step();
				break;
			case "reload":
				SceneBuilder.Load();
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		Engine.Step();
	}

	/// <summary>
	/// Engine.Find returns the first object with the name, so an active duplicate that comes after
	/// an inactive one is not found.
	/// </summary>
	static GameObject Active(string name)
	{
		GameObject obj = Engine.Find(name);
		return obj != null && obj.activeInHierarchy ? obj : null;
	}

	/// <summary>Holds or releases the pointer and sends the message to the object under it.</summary>
	static void Press(string name, bool held, string message)
	{
		GameObject obj = Active(name);
		if (obj == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		Input.mouseHeld = held;
		Engine.Send(obj, message);
	}

	/// <summary>
	/// Coins are read from the balance saved in PlayerPrefs. The message box shows "title /
	/// message" only while its panel is itself active.
	/// </summary>
	public static string State()
	{
		GameObject box = MsgBox.Instance.panel;
		return string.Format("[coins {0} | player {1} | scene {2} | msgbox {3} | spark {4}]",
			StoreInventory.GetItemBalance(CCAssets.CC_CURRENCY_ITEM_ID),
			PlayerPrefs.GetString("CurrentPlayerName", "-"),
			SceneManager.loadedScene,
			box.activeSelf ? MsgBox.Instance.textTitle.text + " / " + MsgBox.Instance.textMessage.text : "-",
			FxManager.Instance.fxSparkRising.activeSelf ? "on" : "off");
	}
}
