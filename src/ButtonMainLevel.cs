/*
 * Level-select object in a 3D menu. CheckLock runs once stage and level are set, decides whether
 * the level can be played and recolours the material: lock grey when locked, or the colours saved
 * in Awake when unlocked. Pressing an unlocked level moves the spark effect onto it unless the
 * camera is being dragged. Releasing hides the spark and, when not dragging, opens that stage and
 * level. Stage 3 and above only shows a message.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMainLevel : MonoBehaviour
{
	public float spinSpeed = 100;
	bool isLock = true;
	bool isSpin;

	public int stage;
	public int level;

	Material mat;
	Color colorDefault = Color.clear;
	Color colorEmission = Color.clear;
	Color colorLock = Common.HexToColor("555555");
	CameraTouchMoveUpDown scrCam;
	Text textLevel;
	SelfRotate scSelfRotate;

	void Awake()
	{
		mat = GetComponent<Renderer>().material;
		colorDefault = mat.color;
		colorEmission = mat.GetColor("_EmissionColor");
		spinSpeed = Random.Range(90f, 110f);
		gameObject.AddComponent<BoxCollider>();

		scrCam = Camera.main.GetComponent<CameraTouchMoveUpDown>();
		textLevel = transform.GetChild(0).GetComponentInChildren<Text>();

		scSelfRotate = GetComponent<SelfRotate>();
		scSelfRotate.enabled = false;
	}

	void OnBecameVisible()
	{
		if (scSelfRotate != null)
			if (isSpin)
				scSelfRotate.enabled = true;
	}

	void OnBecameInvisible()
	{
		if (scSelfRotate != null)
			scSelfRotate.enabled = false;
	}

	public void CheckLock()
	{
		// Zero means unset, and the method then leaves the label and colours as they are.
		if (stage == 0 || level == 0)
		{
			Common.LogErr("stage ,level = 0");
			return;
		}

		if (MenuManager.Instance.isDebug)
			isLock = false;
		else
		{
			// Outside debug mode, stage 3 and higher stays locked whatever LevelLockManager says.
			if (stage >= 3)
				isLock = true;
			else
      		    isLock = LevelLockManager.IsLock(stage, level);
		}

		textLevel.text = level.ToString();
		SetLock(isLock);
	}

	void SetLock(bool isLock)
	{
		isSpin = !isLock;
		Blink(!isLock);
	}

	void Blink(bool isOn)
	{
		if (isOn)
		{
			mat.color = colorDefault;
			mat.SetColor("_EmissionColor", colorEmission);
		}
		else
		{
			mat.color = colorLock;
			mat.SetColor("_EmissionColor", colorLock);
		}
	}

	void OnMouseUp()
	{
		// Touches that land on UI are ignored, so panels drawn over the object don't trigger it.
		if (InputManager.Instance.IsPointerOverGUI()) return;

		if (stage >= 3)
		{
			MsgBox.Instance.Show("Preparing...", MultiLangManager.Instance.GetTextWithTag("newMap"));
			return;
		}

		if (!isLock)
		{
			FxManager.Instance.fxSparkRising.SetActive(false);
			spinSpeed *= 0.25f;
			
			if (!scrCam.isDragging) 
				MenuManager.Instance.GotoMap(stage, level);
		}
	}

	void OnMouseDown()
	{
		if (InputManager.Instance.IsPointerOverGUI()) return;

		if (!isLock)
		{
			if (!scrCam.isDragging)
			{
				FxManager.Instance.fxSparkRising.transform.position = transform.position;
				FxManager.Instance.fxSparkRising.SetActive(true);
				 spinSpeed *= 4;
			}
		}
	}
}
