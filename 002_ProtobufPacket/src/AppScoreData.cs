using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// The app rating prompt: offered once, when the player first gets a top-quality item, unless
/// the player already rated. The state is an AppScoreSaveData kept in the player preferences.
/// </summary>
public class AppScoreData
{
	// Item quality from which an item counts as a good reward (orange).
	public const int GOOD_ITEM_QUALITY = 5;

	private static AppScoreSaveData m_SaveData = null;

	private static AppScoreSaveData SaveData
	{
		get
		{
			if (m_SaveData == null)
			{
				m_SaveData = new AppScoreSaveData();
				m_SaveData.bAlreadyGiveScore = PlayerPrefs.GetInt("AppScore_AlreadyGiveScore", 0) == 1;
				m_SaveData.bTipGoodRewardNewer = PlayerPrefs.GetInt("AppScore_TipGoodReward", 0) == 1;
				m_SaveData.alreadyTipTime = PlayerPrefs.GetInt("AppScore_AlreadyTipTime", 0);
			}
			return m_SaveData;
		}
	}

	private static void Save()
	{
		PlayerPrefs.SetInt("AppScore_AlreadyGiveScore", SaveData.bAlreadyGiveScore ? 1 : 0);
		PlayerPrefs.SetInt("AppScore_TipGoodReward", SaveData.bTipGoodRewardNewer ? 1 : 0);
		PlayerPrefs.SetInt("AppScore_AlreadyTipTime", SaveData.alreadyTipTime);
		PlayerPrefs.Save();
	}

	public static void CheckGoodItem(int nItemDataID)
	{
		if (!GlobeVar._GameConfig.m_bOpenAppScore || SaveData.bAlreadyGiveScore || SaveData.bTipGoodRewardNewer)
		{
			return;
		}
		Tab_CommonItem item = TableManager.GetCommonItemByID(nItemDataID, 0);
		if (item == null || item.Quality < GOOD_ITEM_QUALITY)
		{
			return;
		}
		SaveData.bTipGoodRewardNewer = true;
		SaveData.alreadyTipTime++;
		Save();
		UIManager.ShowUI(UIInfo.AppGiveScore);
	}

	// The player went to rate the app: never ask again.
	public static void OnClickGoToGiveScore()
	{
		SaveData.bAlreadyGiveScore = true;
		Save();
	}
}
