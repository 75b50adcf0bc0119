using UnityEngine;

/// <summary>
/// The level's game manager: the pause flag and the candy skins of each piece type.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static bool gamePaused;
	public PieceType[] pieceTypes;

	void Awake()
	{
		JMFUtils.gm = this;
	}
}

[System.Serializable]
public class PieceType
{
	/// <summary>One candy object a colour, each with a SpriteRenderer.</summary>
	public GameObject[] skin;
}
