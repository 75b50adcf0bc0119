// Stand-ins for the Android device (not the device): local notifications and the toast are kept and printed.
using System.Collections.Generic;
using UnityEngine;

public class PushNotificationsAndroid : MonoBehaviour
{
	/// <summary>The pending local notifications: id to text and seconds from now.</summary>
	public readonly Dictionary<int, KeyValuePair<string, int>> scheduled = new Dictionary<int, KeyValuePair<string, int>>();
	int lastId;

	public int scheduleLocalNotification(string text, int seconds)
	{
		scheduled[++lastId] = new KeyValuePair<string, int>(text, seconds);
		Debug.Log("Local notification " + lastId + " in " + seconds + " s: " + text);
		return lastId;
	}

	public void clearLocalNotifications()
	{
		scheduled.Clear();
		Debug.Log("Local notifications cleared");
	}

	public void clearLocalNotification(int id)
	{
		scheduled.Remove(id);
		Debug.Log("Local notification " + id + " cleared");
	}
}

public static class AndroidToast
{
	public static void Show(string text) { Debug.Log("Toast: " + text); }
}
