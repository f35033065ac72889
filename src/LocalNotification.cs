/*
 * Keeps the screen awake and schedules a repeating Android notification in Start, but only when
 * notifications are enabled and the text is non-empty. Debug mode replaces the configured text and
 * delay with a two-minute test notification. SendRepeatingNotification converts the seconds and
 * the colour into the arguments of a static Java method.
 */
using UnityEngine;
using System;

public class LocalNotification : MonoBehaviour {

	public string NotificationText;
	public bool EnableLocalNotification = false;
	public bool isDebugOn;
	public int HoursDelay;
	private static string fullClassName = "net.agasper.unitynotification.UnityNotificationManager";
	private static string mainActivityClassName = "com.unity3d.player.UnityPlayerActivity";

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Debug.Log ("Consoli SDK Version 2.0.1");
		if (EnableLocalNotification && NotificationText.Length > 0) 
		{
			if (isDebugOn) 
			{
				// The delay and repeat interval are both 2*60 = 120 seconds.
				SendRepeatingNotification (1, 2*60, 2*60, "app_icon", Application.productName, "TEST NOTIFICATION. DEBUG MODE IS ON.", new Color32 (0xff, 0x44, 0x44, 255));
				Debug.Log ("Test Notification Call Sent.");
			} else {
				// Hours are converted to seconds, for example 24 → 86400. The int product is then
				// widened to long.
				SendRepeatingNotification (1, HoursDelay*60*60, HoursDelay*60*60, "app_icon", Application.productName, NotificationText, new Color32 (0xff, 0x44, 0x44, 255));
			}
		}
	}

	public void ShowRateUsButton()
	{

	}

    public void SendRepeatingNotification(int id, long delay, long timeout, string iconName, string title, string message, Color32 bgColor,bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "")
    {
        AndroidJavaClass javaClass = new AndroidJavaClass(fullClassName);
        if (javaClass != null)
        {
			// Seconds are multiplied by 1000 to give milliseconds, and the booleans are passed as
			// 1 or 0. The colour is packed as 0xRRGGBB without alpha: (0xff, 0x44, 0x44) becomes
			// 255*65536 + 68*256 + 68 = 16729156.
			javaClass.CallStatic("SetRepeatingNotification", id, delay*1000, title, message, message, timeout*1000,
                sound ? 1 : 0, vibrate ? 1 : 0, lights ? 1 : 0, iconName,
                iconName, (bgColor.r * 256 * 256 + bgColor.g * 256 + bgColor.b), mainActivityClassName);
        }
    }

}
