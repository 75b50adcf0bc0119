using UnityEngine;

/// <summary>
/// The map's page for getting more lives.
/// </summary>
public class GetMoreLifeAnim : MonoBehaviour
{
	public static GetMoreLifeAnim obj;

	void Awake()
	{
		obj = this;
	}

	public void HideLifePage()
	{
		gameObject.SetActive(false);
	}
}
