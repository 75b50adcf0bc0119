using UnityEngine;

/// <summary>
/// A full-screen image that fades in or out.
/// </summary>
public class FadeImage : MonoBehaviour
{
	public static FadeImage Instance;

	void Awake()
	{
		Instance = this;
	}

	public void SetFade(bool fade)
	{
		iTween.FadeTo(gameObject, iTween.Hash("alpha", fade ? 1 : 0, "time", 0.5f));
	}
}
