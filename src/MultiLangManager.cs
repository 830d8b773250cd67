/*
 * Texts by tag, read at Awake from the language file in Resources, one "tag=text" a line.
 */
using System.Collections.Generic;
using UnityEngine;

public class MultiLangManager : MonoBehaviour
{
	public static MultiLangManager Instance;
	public string language = "en";
	Dictionary<string, string> texts = new Dictionary<string, string>();

	void Awake()
	{
		Instance = this;
		TextAsset file = Resources.Load("Lang/" + language, typeof(TextAsset)) as TextAsset;
		foreach (string line in file.text.Split('\n'))
		{
			int sep = line.IndexOf('=');
			if (sep > 0)
				texts[line.Substring(0, sep).Trim()] = line.Substring(sep + 1).Trim();
		}
	}

	public string GetTextWithTag(string tag)
	{
		return texts[tag];
	}
}
