// Plain stand-in for the Java class net.agasper.unitynotification.UnityNotificationManager (the
// device's local notifications): it prints what it schedules.
using UnityEngine;

namespace net.agasper.unitynotification
{
	public static class UnityNotificationManager
	{
		public static void SetRepeatingNotification(int id, long delayMs, string title, string message, string ticker, long repeatMs,
			int sound, int vibrate, int lights, string largeIcon, string smallIcon, int bgColor, string unityClass)
		{
			Debug.Log("[notification] #" + id + " \"" + title + "\": \"" + message + "\" in " + delayMs + " ms, every " + repeatMs + " ms, colour " + bgColor);
		}
	}
}
