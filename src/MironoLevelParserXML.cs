using System.Xml;
using UnityEngine;

/// <summary>
/// Reads the current level from the shipped level file when the level scene starts.
/// </summary>
public class MironoLevelParserXML : MonoBehaviour
{
	public static int currentLevel = 1;
	public static LevelVo currentLevelVo;
	public static bool isanimalRescueGame;

	void Awake()
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(Resources.Load<TextAsset>("levels").text);
		XmlNodeList levels = doc.SelectNodes("levels/level");
		XmlElement level = (XmlElement)levels[currentLevel - 1];
		currentLevelVo = new LevelVo();
		currentLevelVo.activeCandyNums = int.Parse(level.GetAttribute("activeCandyNums"));
		isanimalRescueGame = level.GetAttribute("animalRescue") == "1";

		// One star digit a level; PopUpNavigator.ShowLeveComplete indexes it by level.
		string stars = PlayerPrefs.GetString(StoreManager.levelstarsStr);
		if (stars.Length < levels.Count)
			PlayerPrefs.SetString(StoreManager.levelstarsStr, stars.PadRight(levels.Count, '0'));
	}
}

public class LevelVo
{
	public int activeCandyNums;
}
