/*
 * Recording indicator using Everyplay: Show enables the Button and starts timing, and Hide
 * disables it and clears the image. While it is enabled, LateUpdate acts every 0.5 s of real time,
 * alternating white and red during a recording and staying white otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonRecordBlinking : MonoBehaviour
{
	const float updateInterval = 0.5f;
	int i;
	Button btn;
	Image image;
	double lastInterval;
	double showTime;
	int duration;
	public bool isAlwaysShown = true;

	void Awake()
	{
	      btn = GetComponent<Button>();
	      image = GetComponent<Image>();
	}

	void OnEnable()
	{
		Hide();
		if (isAlwaysShown) 
		{
			  if (Everyplay.IsRecordingSupported())
	      	Show(0);
		}
	}

	void LateUpdate()
	{
		 if (btn.enabled)
		 {
			 double dif = Time.realtimeSinceStartup - lastInterval;
			 if (dif > updateInterval)
			 {
					 lastInterval = Time.realtimeSinceStartup;

					if (Everyplay.IsRecording())
					  Blink();
					else
					  image.color = Color.white;			 
			 }

			 if (!isAlwaysShown) 
			 {
				 // When not always shown, it hides once more than duration seconds have passed
				 // since Show; for example, Show(3) at t=10 hides just after t=13.
				 if (duration < Time.realtimeSinceStartup - showTime) Hide();				 
			 }
		 }
	}

	public void Show(int secs)
	{
	      if (!Everyplay.IsRecordingSupported())
	      {
	        Common.Log("Everyplay is not supported");
	        return;
	      }
		
		i = 0;
		lastInterval = Time.realtimeSinceStartup;
		showTime = lastInterval;
		btn.enabled = true;
		duration = secs;
	}

	void Hide()
	{
		btn.enabled = false;
		image.color = Color.clear;
	}

	void Blink()
	{
		if ((++i % 2) == 0)
		  image.color = Color.red;
		else
		  image.color = Color.white;
	}
}
