using UnityEngine;

/// <summary>
/// The coin store page's buttons pop in.
/// </summary>
public class StorePageAnim : MonoBehaviour
{
	public static StorePageAnim obj;
	public GameObject[] buttons;

	void Awake()
	{
		obj = this;
	}

	public void ShowButtonAnim()
	{
		foreach (GameObject button in buttons)
			iTween.ScaleFrom(button, iTween.Hash("scale", Vector3.zero, "time", 0.5f));
	}
}
