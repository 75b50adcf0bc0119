using UnityEngine;

public class LController : MonoBehaviour
{
	public static bool ChallengeMode;
	/// <summary>Whether map input is taken; overlays turn it off.</summary>
	public static bool isEnabled = true;
}
