using UnityEngine;

/// <summary>
/// The level fail page grows in from nothing.
/// </summary>
public class LFAnim : MonoBehaviour
{
	public static LFAnim obj;

	void Awake()
	{
		obj = this;
	}

	public void startPageAnimation()
	{
		transform.localScale = Vector3.zero;
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f));
	}

	public void HidePageAnimation()
	{
		iTween.Stop(gameObject);
		transform.localScale = Vector3.zero;
	}
}
