/*
 * Menu scene manager: at Start it runs CheckLock on each level button; GotoMap saves the chosen
 * stage and level and loads the map scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
	public static MenuManager Instance;
	public bool isDebug;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		foreach (ButtonMainLevel btn in FindObjectsOfType<ButtonMainLevel>())
			btn.CheckLock();
	}

	public void GotoMap(int stage, int level)
	{
		PlayerPrefs.SetInt("SelectedStage", stage);
		PlayerPrefs.SetInt("SelectedLevel", level);
		SceneManager.LoadScene("Map");
	}
}
