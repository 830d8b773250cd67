/*
 * Helpers shared by the scripts: colours from hex strings and messages to the engine's log.
 */
using UnityEngine;

public static class Common
{
	/// <summary>Reads an RRGGBB hex string, such as 555555, as an opaque colour.</summary>
	public static Color HexToColor(string hex)
	{
		int rgb = System.Convert.ToInt32(hex, 16);
		return new Color(((rgb >> 16) & 255) / 255f, ((rgb >> 8) & 255) / 255f, (rgb & 255) / 255f);
	}

	public static void Log(string format, params object[] args)
	{
		Debug.Log(string.Format(format, args));
	}

	public static void LogErr(string message)
	{
		Debug.LogError(message);
	}
}
