using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using ProtobufPacket;

/// <summary>
/// The player's spirits (界灵): every spirit known, the matrices they stand in, the shared essence
/// (stuff) and the red-dot tips of the spirits UI. Replaced as a whole by GC_SYNC_SPIRITSDATA.
/// </summary>
public class SpiritsData
{
	// Matrix attributes: one lights up per two levels of the lowest spirit, at most this many.
	public const int MATRIX_ATTR_MAX = 5;
	// Matrix pages that can be bought (SpiritsMatrixUnlockMulti rows 0..2).
	public const int MATRIX_UNLOCK_MAX = 3;

	public static Dictionary<int, SpiritsInfo> spiritsMap = new Dictionary<int, SpiritsInfo>();
	public static Dictionary<int, SpiritsMatrix> matrixMap = new Dictionary<int, SpiritsMatrix>();
	public static List<int> activeMatrixIDList = new List<int>();
	public static int stuff = 0;
	public static int MatrixUnlockMaxTime = 0;
	public static bool functionIsOpen = false;
	public static int functionOpenLevel = 0;
	public static int trainOpenLevel = 0;

	private static bool m_bLevelUpMatrixTipDisabled = false;
	private static Dictionary<string, Texture> m_TexCache = new Dictionary<string, Texture>();

	public static void UpdateSpiritsData(GC_SYNC_SPIRITSDATA packet)
	{
		Dictionary<int, SpiritsInfo> oldSpirits = spiritsMap;
		functionIsOpen = packet.functionIsOpen;
		functionOpenLevel = packet.functionOpenLevel;
		trainOpenLevel = packet.trainOpenLevel;
		stuff = packet.stuff;
		MatrixUnlockMaxTime = packet.matrixUnlockMaxTime;
		activeMatrixIDList = new List<int>(packet.activeMatrixIDs);

		spiritsMap = new Dictionary<int, SpiritsInfo>();
		for (int i = 0; i < packet.spiritsData.Count; ++i)
		{
			OtherPlayerSpiritsData data = packet.spiritsData[i];
			SpiritsInfo info = new SpiritsInfo();
			info.id = data.id;
			info.orgLevel = data.level;
			info.isOwned = data.level > 0;
			info.fragmentCount = i < packet.fragmentCount.Count ? packet.fragmentCount[i] : 0;
			foreach (OtherPlayerSpiritsAttr attr in data.additionAttrList)
			{
				info.additionAttrList.Add(new SpiritsTrainAttr(attr.attrType, attr.attrValue));
			}
			foreach (OtherPlayerSpiritsLove love in data.additionLoveList)
			{
				info.additionLoveList.Add(new SpiritsTrainLove(love.loveID, love.attrValue));
			}
			spiritsMap[info.id] = info;
		}

		bool bMatrixChanged = matrixMap.Count != packet.spiritsMatrix.Count;
		matrixMap = new Dictionary<int, SpiritsMatrix>();
		for (int i = 0; i < packet.spiritsMatrix.Count; ++i)
		{
			OtherPlayerSpiritsMatrix data = packet.spiritsMatrix[i];
			SpiritsMatrix matrix = new SpiritsMatrix();
			matrix.matrixID = data.id;
			matrix.spiritsIDs = new int[data.spiritsData.Count];
			for (int j = 0; j < data.spiritsData.Count; ++j)
			{
				int nSpiritsID = data.spiritsData[j].id;
				matrix.spiritsIDs[j] = nSpiritsID;
				SpiritsInfo info;
				if (nSpiritsID >= 0 && spiritsMap.TryGetValue(nSpiritsID, out info))
				{
					info.matrixID = matrix.matrixID;
				}
			}
			matrix.spiritsCount = i < packet.matrixSpiritsCount.Count ? packet.matrixSpiritsCount[i] : matrix.spiritsIDs.Length;
			matrix.attrLevels = new List<int>(data.matrixAttrLevels);
			matrixMap[matrix.matrixID] = matrix;
		}
		m_bLevelUpMatrixTipDisabled = false;

		// The spirits UI, when open, is told what moved: new or raised spirits, training, matrices.
		bool bNewSpirits = false;
		bool bLevelup = false;
		bool bTrain = false;
		foreach (SpiritsInfo info in spiritsMap.Values)
		{
			SpiritsInfo old;
			if (!oldSpirits.TryGetValue(info.id, out old))
			{
				bNewSpirits |= info.isOwned;
				bLevelup = true;
				continue;
			}
			bNewSpirits |= info.isOwned && !old.isOwned;
			bLevelup |= info.orgLevel != old.orgLevel || info.fragmentCount != old.fragmentCount;
			bTrain |= info.additionAttrList.Count != old.additionAttrList.Count || info.additionLoveList.Count != old.additionLoveList.Count;
			bMatrixChanged |= info.matrixID != old.matrixID;
		}
		SpiritsController controller = SpiritsController.Instance();
		if (controller != null)
		{
			if (bLevelup || bNewSpirits)
			{
				controller.OnSpiritsLevelup(bNewSpirits);
			}
			else if (bTrain)
			{
				controller.OnTrainInfoUpdate();
			}
			controller.OnMatrixDataUpdate();
			controller.FreshTip();
		}
	}

	#region tips
	private static bool IsTodayMarked(int nDay)
	{
		return nDay == Utils.DateToNumeralDay(DateTime.Now);
	}

	private static bool IsFunctionReached()
	{
		return functionIsOpen && ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= functionOpenLevel;
	}

	// The menu bar dot: the spirits or matrix dot would show.
	public static bool GetIsTipMenuBar()
	{
		return IsFunctionReached() && (GetIsTipSpirits() || GetIsTipMatrixTab());
	}

	// Some spirit can be gathered or raised, shown until the menu has been opened today.
	public static bool GetIsTipSpirits()
	{
		if (!IsFunctionReached() || IsTodayMarked(PlayerPreferenceData.SpiritsLevelRetDotTipDay))
		{
			return false;
		}
		foreach (SpiritsInfo info in spiritsMap.Values)
		{
			if (info.IsCanLevelup())
			{
				return true;
			}
		}
		return false;
	}

	public static bool GetIsTipMatrixTab()
	{
		return GetIsTipAddMatrix() || GetIsTipLevelUpMatrix() || GetIsTipMultiMatrix();
	}

	/// <summary>
	/// A further matrix can be opened (the next ID has a table row whose open level the player
	/// reached), shown once a day.
	/// </summary>
	public static bool GetIsTipAddMatrix()
	{
		if (!IsFunctionReached() || IsTodayMarked(PlayerPreferenceData.SpiritsTipDay))
		{
			return false;
		}
		int nNextID = 0;
		foreach (int nID in matrixMap.Keys)
		{
			if (nID + 1 > nNextID)
			{
				nNextID = nID + 1;
			}
		}
		Tab_SpiritsMatrix tab = TableManager.GetSpiritsMatrixByID(nNextID, 0);
		return tab != null && ObjManager.MainPlayer.Level >= tab.OpenLevel;
	}

	/// <summary>
	/// An active attribute of some matrix has a next level the player's gold covers; cleared by
	/// DisableLevelUpMatrixTip until the next sync.
	/// </summary>
	public static bool GetIsTipLevelUpMatrix()
	{
		if (m_bLevelUpMatrixTipDisabled || !IsFunctionReached() || GameManager.PlayerDataPool == null)
		{
			return false;
		}
		long nGold = GameManager.PlayerDataPool.GetMoney_GoldCoin();
		foreach (SpiritsMatrix matrix in matrixMap.Values)
		{
			Tab_SpiritsMatrix tab = TableManager.GetSpiritsMatrixByID(matrix.matrixID, 0);
			if (tab == null)
			{
				continue;
			}
			int nActive = matrix.GetAttrActiveCount();
			for (int i = 0; i < nActive && i < matrix.attrLevels.Count && i < tab.getAttrLevelUpIDCount(); ++i)
			{
				Tab_SpiritsMatrixAttrLevel level = TableManager.GetSpiritsMatrixAttrLevelByID(tab.GetAttrLevelUpIDbyIndex(i), 0);
				int nNext = matrix.attrLevels[i] + 1;
				if (level != null && nNext < level.getAttrValueCount() && level.GetAttrValuebyIndex(nNext) >= 0
					&& matrix.attrLevels[i] < level.getCoinCostCount() && level.GetCoinCostbyIndex(matrix.attrLevels[i]) <= nGold)
				{
					return true;
				}
			}
		}
		return false;
	}

	public static void DisableLevelUpMatrixTip()
	{
		m_bLevelUpMatrixTipDisabled = true;
	}

	// Another matrix page can be bought: the feature is on, the level reached, pages remain; once a day.
	public static bool GetIsTipMultiMatrix()
	{
		if (!IsFunctionReached() || IsTodayMarked(PlayerPreferenceData.SpiritsMatrixUnlockTipDay))
		{
			return false;
		}
		return GlobeVar._GameConfig.m_bOpenSpiritsMultiMatrix
			&& ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_SpiritsMultiMatrixOpenLevel
			&& MatrixUnlockMaxTime < MATRIX_UNLOCK_MAX
			&& TableManager.GetSpiritsMatrixUnlockMultiByID(MatrixUnlockMaxTime, 0) != null;
	}
	#endregion

	#region display
	// A spirit's rank, written like the matrix attribute levels ("Lv.3").
	public static string GetLevelName(int nLevel)
	{
		return "Lv." + nLevel;
	}

	// Bond text colour: brown while the bond is active, gray otherwise.
	public static Color GetLoveColor(int nSpiritsID, int nTargetID)
	{
		SpiritsInfo info;
		if (spiritsMap.TryGetValue(nSpiritsID, out info) && info.CheckTargetLoveActive(nTargetID))
		{
			return new Color(143.0f / 255.0f, 62.0f / 255.0f, 19.0f / 255.0f);
		}
		return Color.gray;
	}

	public static string GetQualityFrameName(int nQuality)
	{
		return ItemColorStr.GetColorSprite(nQuality);
	}

	public static string GetHeadQualityFrameName(int nQuality)
	{
		return "head_" + ItemColorStr.GetColorSprite(nQuality);
	}

	// Spirit art is loaded from Texture/Spirits/<name> once and kept until ReleaseSpiritsCache.
	private static Texture GetSpiritsTex(string strName)
	{
		if (string.IsNullOrEmpty(strName))
		{
			return null;
		}
		Texture tex;
		if (!m_TexCache.TryGetValue(strName, out tex) || tex == null)
		{
			tex = AssetManager.LoadResource("Texture/Spirits/" + strName) as Texture;
			if (tex != null)
			{
				m_TexCache[strName] = tex;
			}
		}
		return tex;
	}

	public static void LoadSpiritsTex(UITexture tex, string strTexName)
	{
		if (tex != null)
		{
			tex.mainTexture = GetSpiritsTex(strTexName);
		}
	}

	// The owned card: its art, and the mask art on the card's "Mask" child texture.
	public static void LoadSpiritsTexWithMask(UITexture tex, string strTexName, string strMaskName)
	{
		LoadSpiritsTex(tex, strTexName);
		if (tex == null)
		{
			return;
		}
		Transform mask = tex.transform.Find("Mask");
		if (mask != null)
		{
			LoadSpiritsTex(mask.GetComponent<UITexture>(), strMaskName);
		}
	}

	public static void ReleaseSpiritsCache()
	{
		m_TexCache.Clear();
	}
	#endregion

	#region attributes and combat value
	public static int GetMatrixAttrByLevel(int nLevel)
	{
		return Mathf.Clamp(nLevel / 2, 0, MATRIX_ATTR_MAX);
	}

	// Value in column nLevel of a SpiritsMatrixAttrLevel row; 0 when missing.
	public static int GetMatrixAttrValue(int nAttrLevelID, int nLevel)
	{
		Tab_SpiritsMatrixAttrLevel level = TableManager.GetSpiritsMatrixAttrLevelByID(nAttrLevelID, 0);
		if (level == null || nLevel < 0 || nLevel >= level.getAttrValueCount())
		{
			return 0;
		}
		return Math.Max(0, level.GetAttrValuebyIndex(nLevel));
	}

	private static void AddAttr(Dictionary<int, int> attrs, int nType, int nValue)
	{
		if (nType < 0 || nValue == 0)
		{
			return;
		}
		int nOld;
		attrs.TryGetValue(nType, out nOld);
		attrs[nType] = nOld + nValue;
	}

	// The first nActiveCount matrix attributes at their levels.
	public static void AddMatrixAttrs(Dictionary<int, int> attrs, int nMatrixID, List<int> attrLevels, int nActiveCount)
	{
		Tab_SpiritsMatrix tab = TableManager.GetSpiritsMatrixByID(nMatrixID, 0);
		if (tab == null)
		{
			return;
		}
		for (int i = 0; i < nActiveCount && i < attrLevels.Count && i < tab.getAttrTypeCount() && i < tab.getAttrLevelUpIDCount(); ++i)
		{
			AddAttr(attrs, tab.GetAttrTypebyIndex(i), GetMatrixAttrValue(tab.GetAttrLevelUpIDbyIndex(i), attrLevels[i]));
		}
	}

	/// <summary>
	/// One spirit's attributes: the table attributes at its level (column level-1) and, with
	/// bTrain, its trained attributes and the bonds whose target is in lstTeam.
	/// </summary>
	private static void AddSpiritsAttrs(Dictionary<int, int> attrs, int nSpiritsID, int nLevel, List<SpiritsTrainAttr> trainAttrs,
		List<SpiritsTrainLove> trainLoves, List<int> lstTeam, bool bTrain)
	{
		Tab_Spirits tab = TableManager.GetSpiritsByID(nSpiritsID, 0);
		if (tab == null || nLevel <= 0)
		{
			return;
		}
		for (int i = 0; i < tab.getAttrTypeCount() && i < tab.getAttrValueIDCount(); ++i)
		{
			Tab_SpiritsAttrLevelup levelUp = TableManager.GetSpiritsAttrLevelupByID(tab.GetAttrValueIDbyIndex(i), 0);
			if (levelUp != null && nLevel - 1 < levelUp.getAttrValueCount())
			{
				AddAttr(attrs, tab.GetAttrTypebyIndex(i), levelUp.GetAttrValuebyIndex(nLevel - 1));
			}
		}
		if (!bTrain)
		{
			return;
		}
		foreach (SpiritsTrainAttr attr in trainAttrs)
		{
			AddAttr(attrs, attr.attrType, attr.attrValue);
		}
		foreach (SpiritsTrainLove love in trainLoves)
		{
			Tab_SpiritsTrainLove tabLove = TableManager.GetSpiritsTrainLoveByID(love.loveID, 0);
			if (tabLove != null && lstTeam.Contains(tabLove.TargetSpirits))
			{
				AddAttr(attrs, tabLove.AttrType, love.attrValue);
			}
		}
	}

	private static Dictionary<int, int> GetMatrixAttrs(int nMatrixID, bool bTrain)
	{
		Dictionary<int, int> attrs = new Dictionary<int, int>();
		SpiritsMatrix matrix;
		if (!matrixMap.TryGetValue(nMatrixID, out matrix))
		{
			return attrs;
		}
		List<int> lstTeam = new List<int>(matrix.spiritsIDs);
		foreach (int nSpiritsID in matrix.spiritsIDs)
		{
			SpiritsInfo info;
			if (nSpiritsID >= 0 && spiritsMap.TryGetValue(nSpiritsID, out info) && info.isOwned)
			{
				AddSpiritsAttrs(attrs, nSpiritsID, info.orgLevel, info.additionAttrList, info.additionLoveList, lstTeam, bTrain);
			}
		}
		AddMatrixAttrs(attrs, nMatrixID, matrix.attrLevels, matrix.GetAttrActiveCount());
		return attrs;
	}

	// Every attribute the matrix gives, by attribute type.
	public static Dictionary<int, int> GetMatrixCombatAttrList(int nMatrixID)
	{
		return GetMatrixAttrs(nMatrixID, true);
	}

	public static int GetMainPlayerProfession()
	{
		return ObjManager.MainPlayer != null ? ObjManager.MainPlayer.Profession : 0;
	}

	public static float GetCombatValue(Dictionary<int, int> attrs, int nProfession)
	{
		float fCombat = 0;
		foreach (KeyValuePair<int, int> attr in attrs)
		{
			fCombat += (float)Obj_Char.CalculateCombatValueByAttrType(attr.Key, attr.Value, nProfession);
		}
		return fCombat;
	}

	public static float GetMatrixCombatValue(int nMatrixID)
	{
		return GetCombatValue(GetMatrixAttrs(nMatrixID, true), GetMainPlayerProfession());
	}

	// The matrix without training: table attributes of the spirits and the matrix attributes.
	public static float GetMatrixCombatValueNoTrain(int nMatrixID)
	{
		return GetCombatValue(GetMatrixAttrs(nMatrixID, false), GetMainPlayerProfession());
	}

	/// <summary>
	/// Another player's matrix, from the viewed role's data: every spirit sent counts, and the
	/// matrix attributes light up by the lowest spirit level while all open slots are filled.
	/// </summary>
	public static float GetMatrixCombatValue(int nMatrixID, List<OtherPlayerSpiritsData> spirits, List<int> attrLevels, int nProfession)
	{
		Dictionary<int, int> attrs = new Dictionary<int, int>();
		List<int> lstTeam = new List<int>();
		foreach (OtherPlayerSpiritsData data in spirits)
		{
			lstTeam.Add(data.id);
		}
		int nMinLevel = int.MaxValue;
		foreach (OtherPlayerSpiritsData data in spirits)
		{
			List<SpiritsTrainAttr> trainAttrs = new List<SpiritsTrainAttr>();
			foreach (OtherPlayerSpiritsAttr attr in data.additionAttrList)
			{
				trainAttrs.Add(new SpiritsTrainAttr(attr.attrType, attr.attrValue));
			}
			List<SpiritsTrainLove> trainLoves = new List<SpiritsTrainLove>();
			foreach (OtherPlayerSpiritsLove love in data.additionLoveList)
			{
				trainLoves.Add(new SpiritsTrainLove(love.loveID, love.attrValue));
			}
			AddSpiritsAttrs(attrs, data.id, data.level, trainAttrs, trainLoves, lstTeam, true);
			nMinLevel = Math.Min(nMinLevel, data.level);
		}
		Tab_SpiritsMatrix tab = TableManager.GetSpiritsMatrixByID(nMatrixID, 0);
		bool bFull = tab != null && spirits.Count >= tab.SpiritsCount && spirits.Count > 0;
		AddMatrixAttrs(attrs, nMatrixID, attrLevels, bFull ? GetMatrixAttrByLevel(nMinLevel) : 0);
		return GetCombatValue(attrs, nProfession);
	}

	// All active matrices.
	public static float GetTotalCombatValue()
	{
		float fCombat = 0;
		foreach (int nMatrixID in activeMatrixIDList)
		{
			fCombat += GetMatrixCombatValue(nMatrixID);
		}
		return fCombat;
	}

	// Trained attributes and bonds over all spirits.
	public static int GetTotalTrainNum()
	{
		int nCount = 0;
		foreach (SpiritsInfo info in spiritsMap.Values)
		{
			nCount += info.additionAttrList.Count + info.additionLoveList.Count;
		}
		return nCount;
	}
	#endregion
}
