using UnityEngine;

/// <summary>Each test starts on a fresh menu scene built by the example, with nothing saved.</summary>
public abstract class MenuTest
{
	protected MenuTest()
	{
		PlayerPrefs.DeleteAll();
		Everyplay.recordingSupported = true;
		Everyplay.recording = false;
		Input.mouseHeld = false;
		SceneBuilder.Load();
		Debug.lines.Clear();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	protected static T Get<T>(string name) where T : class
	{
		return Engine.Find(name).GetComponent<T>();
	}

	protected static bool SparkOn
	{
		get { return FxManager.Instance.fxSparkRising.activeSelf; }
	}
}
