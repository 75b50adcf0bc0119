// Stand-in for the Pushwoosh push service's plug-in (not the plug-in itself): the native side delivers its
// messages to the object named "Pushwoosh" with SendMessage, and each message raises its event.
using System;
using UnityEngine;

public class Pushwoosh : MonoBehaviour
{
	static Pushwoosh instance;

	public event Action<string> OnRegisteredForPushNotifications;
	public event Action<string> OnFailedToRegisteredForPushNotifications;
	public event Action<string> OnPushNotificationsReceived;

	public static Pushwoosh Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("Pushwoosh");
				instance = go.AddComponent<Pushwoosh>();
				DontDestroyOnLoad(go);
			}
			return instance;
		}
	}

	void onRegisteredForPushNotifications(string token) { Raise(OnRegisteredForPushNotifications, token); }
	void onFailedToRegisteredForPushNotifications(string error) { Raise(OnFailedToRegisteredForPushNotifications, error); }
	void onPushNotificationsReceived(string payload) { Raise(OnPushNotificationsReceived, payload); }

	static void Raise(Action<string> handler, string text)
	{
		if (handler != null)
			handler(text);
	}
}
