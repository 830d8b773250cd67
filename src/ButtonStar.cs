/*
 * Star choice: once SelectedStarNo holds a number, each ButtonStar with a different star
 * deactivates itself in Start. Releasing saves this star if none is saved, shows panelEnding and
 * starts CRSelfRotate.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ButtonStar : HJ
{
	public int star = 1;
	public AudioClip auButton;

	int savedStarNo;
	SelfRotate scSelf;
	Coroutine corRot;

	public RectTransform panelEnding;

	void Start()
	{
		scSelf = GetComponent<SelfRotate>();
		scSelf.enabled = false;
		savedStarNo = PlayerPrefs.GetInt("SelectedStarNo");
		if (savedStarNo != 0 && savedStarNo != star) 
			gameObject.SetActive(false);
	}

	void OnBecameVisible()
	{
		if (scSelf != null)
			scSelf.enabled = true;
	}

	void OnBecameInvisible()
	{
		if (scSelf != null)
			scSelf.enabled = false;
	}

	void OnMouseDown()
	{
		AudioManager.Instance.PlaySound(auButton);
		savedStarNo = PlayerPrefs.GetInt("SelectedStarNo");

		if (savedStarNo == 0 || savedStarNo == star)
		{
			FxManager.Instance.fxSparkRising.transform.position = self.position;
			FxManager.Instance.fxSparkRising.SetActive(true);
		}
	}

	void OnMouseUp()
	{
		AudioManager.Instance.PlaySound(auButton);
		savedStarNo = PlayerPrefs.GetInt("SelectedStarNo");

		 if (savedStarNo == 0) // star chua chon
		  	PlayerPrefs.SetInt("SelectedStarNo", star);       
		 else
		 {
			  if (savedStarNo != star) return;
		 }

		 panelEnding.gameObject.SetActive(true);

		 corRot = StopStartCoroutine(corRot, CRSelfRotate());
	}

	/// <summary>
	/// Adds 30 to the spin speed every 0.2 s until it reaches 500. Starting from 100, that is 14
	/// steps and 3 s, ending at 520. It then resets the speed to 100 and hides the spark.
	/// </summary>
	IEnumerator CRSelfRotate()
	{
		while (true) 
		{
		  yield return new WaitForSeconds(0.2f);
		  if (scSelf.speed < 500)
				scSelf.speed += 30;
		  else break;
		}

		StopSparkling();
	}

	void StopSparkling()
	{	
		FxManager.Instance.fxSparkRising.SetActive(false);
		scSelf.speed = 100;
	}
}
