/*
 * Message box: Show writes the title and message and shows its panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MsgBox : MonoBehaviour
{
	public static MsgBox Instance;
	public GameObject panel;
	public Text textTitle;
	public Text textMessage;

	void Awake()
	{
		Instance = this;
	}

	public void Show(string title, string message)
	{
		textTitle.text = title;
		textMessage.text = message;
		panel.SetActive(true);
	}
}
