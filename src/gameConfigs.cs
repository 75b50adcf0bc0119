using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Game settings from the shipped gameconfigs.xml, the ad actions of each page and the toast.
/// </summary>
public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static bool ismoreGamesShowing;
	public static float LfAdDelay = 1;
	public const string LEVELFAIL_page = "LevelFail";
	public XmlDocument xmlDoc;
	/// <summary>The levels after which the map asks for a rating.</summary>
	public List<int> ratingPopupInThisLevels = new List<int>();

	public static int currentLevelNumberU5 { get { return MironoLevelParserXML.currentLevel; } }

	void Awake()
	{
		mee = this;
		xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(Resources.Load<TextAsset>("gameconfigs").text);
	}

	public void runActions(string page, int level)
	{
		ChartboostSDK.Chartboost.showInterstitial(page);
	}

	public void jarToast(string text)
	{
		AndroidToast.Show(text);
	}
}
