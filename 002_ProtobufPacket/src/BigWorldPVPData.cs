using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;

/// <summary>
/// The big-world team contest (武道大会): the preliminary round's phase and this player's team
/// standing in it, as GC_BIGWORLDPVP_PRE_RET_LIST reports them, and whether the season has moved
/// on to the finals (GC_BWPVPFINAL_UPDATEFINALSTATE).
/// </summary>
public class BigWorldPVPData
{
	// Phases in their order of the day; the contest window compares them by order.
	public enum BWPPState
	{
		INVALID = -1,
		NONE = 0,
		SIGNUP,
		VERIFY,
		PREPARE,
		ACTIVE,
		AWARD,
		WAITFORREADY,
	}

	// The player's team in the contest; m_teamGuid all ones while the team is not registered,
	// groups (grades) from 0, -1 before grading.
	public class BWPPMatchInfo
	{
		public ulong m_teamGuid = ulong.MaxValue;
		public int m_group = -1;
		public int m_lastGroup = -1;
		public int m_score = 0;
	}

	public static BWPPState m_bwppState = BWPPState.NONE;
	public static BWPPMatchInfo m_bwppMatchInfo = new BWPPMatchInfo();
	// Round of the season (shown as "round N").
	public static int m_bwppTureNum = 0;
	public static int m_bwppLeftMatchTimes = 0;
	// Server time matching began; 0 while not matching.
	public static ulong m_bwppBeginMatchTime = 0;
	// One flag per match played today: above 0 won, 0 lost, below 0 not played.
	public static List<int> m_bwppWinFlags = new List<int>();
	public static bool m_bIsbwpvpFinal = false;

	public static void UpdateBWPPState(GC_BIGWORLDPVP_PRE_RET_LIST packet)
	{
		m_bwppState = (BWPPState)packet.state;
		m_bwppMatchInfo.m_teamGuid = packet.teamGuid;
		m_bwppMatchInfo.m_group = packet.group;
		m_bwppMatchInfo.m_lastGroup = packet.lastGroup;
		m_bwppMatchInfo.m_score = packet.score;
		m_bwppTureNum = packet.turnNum;
		m_bwppLeftMatchTimes = packet.leftMatchTimes;
		m_bwppBeginMatchTime = packet.beginMatchTime;
		m_bwppWinFlags = new List<int>(packet.winFlags);

		BWPPController controller = BWPPController.Instance();
		if (controller != null)
		{
			controller.FreshWindow();
		}
	}

	// Matches won (bWin) or lost today.
	public static int CalBWPPWinResult(bool bWin)
	{
		int nCount = 0;
		foreach (int nFlag in m_bwppWinFlags)
		{
			if ((bWin && nFlag > 0) || (!bWin && nFlag == 0))
			{
				nCount++;
			}
		}
		return nCount;
	}

	// Wins in a row up to the last match played.
	public static int CalBWPPContineWin()
	{
		int nCount = 0;
		for (int i = m_bwppWinFlags.Count - 1; i >= 0; --i)
		{
			if (m_bwppWinFlags[i] < 0)
			{
				continue;
			}
			if (m_bwppWinFlags[i] == 0)
			{
				break;
			}
			nCount++;
		}
		return nCount;
	}

	// Grade badge sprite of a group; an ungraded team (below 0) has none.
	public static string GetBWPPGradeName(int nGroup)
	{
		if (nGroup < 0)
		{
			return string.Empty;
		}
		return "BWPPGrade_" + nGroup;
	}

	// A preliminary phase is on, from sign-up to the awards.
	public static bool IsInBWPvPPreTime()
	{
		return m_bwppState > BWPPState.NONE && m_bwppState <= BWPPState.AWARD;
	}

	// The season is in its finals and today's contest hours (open day, start to end time) run.
	public static bool IsInBWPvPFinal()
	{
		if (!m_bIsbwpvpFinal)
		{
			return false;
		}
		DateTime now = Utils.GetServerDateTime();
		int nHHMM = now.Hour * 100 + now.Minute;
		return (int)now.DayOfWeek == GlobeVar._GameConfig.BWPPOpenDay
			&& nHHMM >= GlobeVar._GameConfig.BWPPStartTime && nHHMM <= GlobeVar._GameConfig.BWPPEndTime;
	}

	// Once the season reaches its finals, the finals window replaces the preliminaries window.
	public static bool IsShowBWPvPFinalUI()
	{
		return m_bIsbwpvpFinal;
	}
}
