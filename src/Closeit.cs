using UnityEngine;

/// <summary>
/// A map board that shrinks away when closed.
/// </summary>
public class Closeit : MonoBehaviour
{
	public void BoardAnim()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f));
	}
}
