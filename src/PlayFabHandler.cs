using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends the player's data to the PlayFab game server.
/// </summary>
public class PlayFabHandler : MonoBehaviour
{
	public static PlayFabHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	public void SetPlayerData(string[] keys, string[] values)
	{
		Dictionary<string, string> data = new Dictionary<string, string>();
		for (int i = 0; i < keys.Length; i++)
			data[keys[i]] = values[i];
		PlayFab.PlayFabClientAPI.UpdateUserData(data);
	}
}
