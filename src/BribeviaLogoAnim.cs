using UnityEngine;

public class BribeviaLogoAnim : MonoBehaviour
{
	/// <summary>Whether the skip-level buttons show; set from gameconfigs.xml.</summary>
	public static bool isSkipLeelbtn;
}
