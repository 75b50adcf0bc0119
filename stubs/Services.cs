// Stand-ins for outside code and services (not the real ones): the prefs helper script, the analytics
// service, the ad service and the PlayFab game server. Each keeps and prints what it is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] values) { PlayerPrefs.SetString(key, string.Join(",", values)); }

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
	}
}

public class Analytics
{
	public static readonly Analytics gua = new Analytics();
	public readonly List<string> hits = new List<string>();

	public void sendEventHit(string category, string action)
	{
		hits.Add(category + "/" + action);
		Debug.Log("Analytics event: " + category + "/" + action);
	}
}

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static readonly List<string> requests = new List<string>();

		public static void showInterstitial(string location)
		{
			requests.Add(location);
			Debug.Log("Interstitial requested at " + location);
		}
	}
}

namespace PlayFab
{
	public static class PlayFabClientAPI
	{
		/// <summary>The player's data as the server holds it.</summary>
		public static readonly Dictionary<string, string> userData = new Dictionary<string, string>();

		public static void UpdateUserData(Dictionary<string, string> data)
		{
			foreach (KeyValuePair<string, string> p in data)
				userData[p.Key] = p.Value;
			Debug.Log("PlayFab user data: " + string.Join(", ", data.Select(p => p.Key + "=" + p.Value)));
		}
	}
}
