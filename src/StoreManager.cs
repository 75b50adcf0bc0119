using UnityEngine;

/// <summary>
/// Coins, prices and saved booster counts. The booster names are also the names of the eight
/// booster buttons, in the slot order of ExtraPack.powerPacks.
/// </summary>
public static class StoreManager
{
	public const string LOLYPOP = "LOLYPOP";
	public const string MAGICBALL = "MAGICBALL";
	public const string ROCKET_H = "ROCKET_H";
	public const string ROCKET_V = "ROCKET_V";
	public const string CHOCO_PLUS_PWR = "CHOCO_PLUS_PWR";
	public const string FREESWITCH = "FREESWITCH";
	public const string CHOCOGRID = "CHOCOGRID";
	public const string COLORCHANGER = "COLORCHANGER";

	public const string KEY_COINS = "coins";
	public const string KEY_BOOSTERS = "powerPacks";
	public const string levelstarsStr = PlayFabKeys.STARS;

	/// <summary>Price of a pack of three of any booster.</summary>
	public const int BOOSTER_PACK_PRICE = 60;
	/// <summary>Price of going on after running out of moves or time.</summary>
	public const int CONTINUE_PRICE = 50;
	public static int skiplevel_amt = 150;

	public static int SHOWCOINS()
	{
		return PlayerPrefs.GetInt(KEY_COINS);
	}

	/// <summary>Takes n coins when there are enough and says so; otherwise takes nothing.</summary>
	public static bool CHECK_COINS_AND_DEDUCT(int n)
	{
		if (SHOWCOINS() < n)
			return false;
		PlayerPrefs.SetInt(KEY_COINS, SHOWCOINS() - n);
		return true;
	}

	public static bool GET_LOLYPOP() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GET_MAGICALBALL() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GETROWCLEAR_BOOSTER() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GETCOLUMNCLEAR_BOOSTER() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GET_CHOCOPLUSPOWER() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GET_FREESWITCH() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GET_CHOCOGRID() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }
	public static bool GET_COLORCHANGER() { return CHECK_COINS_AND_DEDUCT(BOOSTER_PACK_PRICE); }

	/// <summary>The saved counts, or eight zeros before anything was saved.</summary>
	public static int[] getBoosterArray()
	{
		return PlayerPrefs.HasKey(KEY_BOOSTERS) ? PlayerPrefsX.GetIntArray(KEY_BOOSTERS) : new int[8];
	}

	public static void saveBoosterArray(int[] packs)
	{
		PlayerPrefsX.SetIntArray(KEY_BOOSTERS, packs);
	}
}
