/*
 * Builds the menu scene in code, as the engine's scene file would hold it, and runs its first
 * frame. Loading again destroys the old scene first; PlayerPrefs and the store's balances stay.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Order matters here: DestroyScene sends OnDisable and OnDestroy to the old components. BeginScene
/// then makes AddComponent and SetActive only record state, so nothing built below wakes until
/// EndScene awakes the objects in creation order.
/// </summary>
public static class SceneBuilder
{
	public static void Load()
	{
		Engine.DestroyScene();
		Engine.BeginScene();
		SceneManager.LoadScene("Menu");

		Make("MenuManager").AddComponent<MenuManager>();
		Make("InputManager").AddComponent<InputManager>();
		MsgBox box = Make("MsgBox").AddComponent<MsgBox>();
		// While loading, SetActive(false) only clears activeSelf, so at EndScene the panel and its
		// two Text children stay unwoken until something shows the box.
		box.panel = Make("MsgBoxPanel", box.gameObject);
		box.panel.SetActive(false);
		box.textTitle = Make("MsgBoxTitle", box.panel).AddComponent<Text>();
		box.textMessage = Make("MsgBoxMessage", box.panel).AddComponent<Text>();
		Make("MultiLangManager").AddComponent<MultiLangManager>();
		FxManager fx = Make("FxManager").AddComponent<FxManager>();
		fx.fxSparkRising = Make("SparkRising");
		fx.fxSparkRising.SetActive(false);
		Make("IAPManager").AddComponent<IAPManager>();
		Make("PlayerManager").AddComponent<PlayerManager>();
		GameObject audio = Make("AudioManager");
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioManager>();
		Make("SocialManager").AddComponent<SocialManager>();
		Make("EventSystem").AddComponent<EventSystem>();

		GameObject cam = Make("MainCamera");
		// Camera.main only returns an enabled Camera on an object tagged MainCamera.
		cam.tag = "MainCamera";
		Camera mainCam = cam.AddComponent<Camera>();
		cam.AddComponent<CameraTouchMoveUpDown>();

		// This builds nine level objects, Level1-1 to Level3-3. For example, Level2-3 sits at (6,
		// -6, 0) with colour (0.67, 1, 0.5) and emission (0.3, 0.2, 0).
		for (int stage = 1; stage <= 3; stage++)
		{
			for (int level = 1; level <= 3; level++)
			{
				GameObject obj = Make("Level" + stage + "-" + level);
				obj.transform.position = new Vector3(level * 2, -stage * 3, 0);
				Material mat = obj.AddComponent<Renderer>().material;
				mat.color = new Color(stage / 3f, level / 3f, 0.5f);
				mat.SetColor("_EmissionColor", new Color(0.1f * level, 0.1f * stage, 0));
				obj.AddComponent<SelfRotate>();
				Make("Label", obj).AddComponent<Text>();
				ButtonMainLevel btn = obj.AddComponent<ButtonMainLevel>();
				btn.stage = stage;
				btn.level = level;
			}
		}

		// The store root starts inactive, so LoadCharacters gets no Awake or Start until the store
		// command activates it. Its Start then runs on the following frame.
		GameObject store = Make("StoreCharacters");
		store.SetActive(false);
		GameObject characters = Make("Characters", store);
		characters.AddComponent<LoadCharacters>();
		characters.AddComponent<BuyChararcter>();
		GameObject buyPanel = Make("BuyPanel");
		buyPanel.SetActive(false);
		ButtonBuyCharacter buy = AddButton<ButtonBuyCharacter>(Make("ButtonBuy", buyPanel));
		buy.StoreCharacters = store;
		buy.mainCam = mainCam;

		AddButton<ButtonRate>(Make("ButtonRate"));
		AddButton<ButtonLeaderboard>(Make("ButtonLeaderboard"));
		GameObject record = Make("ButtonRecord");
		record.AddComponent<Image>();
		AddButton<ButtonRecordBlinking>(record);

		GameObject ending = Make("PanelEnding");
		RectTransform panelEnding = ending.AddComponent<RectTransform>();
		ending.SetActive(false);
		// One clip is shared by the three stars; its name is what AudioSource logs when it is
		// played.
		AudioClip sound = new AudioClip { name = "button" };
		for (int i = 1; i <= 3; i++)
		{
			GameObject obj = Make("Star" + i);
			obj.AddComponent<Renderer>();
			obj.AddComponent<SelfRotate>();
			ButtonStar star = obj.AddComponent<ButtonStar>();
			star.star = i;
			star.auButton = sound;
			star.panelEnding = panelEnding;
		}

		// EndScene awakes and enables the objects. The Step then runs the first frame's Start
		// calls, such as MenuManager checking level locks and IAPManager initialising the store,
		// and sends OnBecameVisible to renderers on active objects.
		Engine.EndScene();
		Engine.Step();
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.parent = parent.transform;
		return obj;
	}

	/// <summary>
	/// The Button goes in before T, so any Awake of T that looks up the object's Button finds it.
	/// This holds even outside loading, where AddComponent wakes a component at once.
	/// </summary>
	static T AddButton<T>(GameObject obj) where T : Component, new()
	{
		obj.AddComponent<Button>();
		return obj.AddComponent<T>();
	}
}
