using System.Collections.Generic;
using Games.GlobeDefine;

namespace Games.Mission
{
	/// <summary>
	/// The missions the player holds, by mission ID, and the done flags of finished missions:
	/// 128 ints of 32 bits, bit (ID % 32) of int (ID / 32) set once mission ID is done.
	/// </summary>
	public class MissionList
	{
		public const int DONE_FLAG_COUNT = 128;

		private Dictionary<int, Mission> m_MisDic = new Dictionary<int, Mission>();
		private int[] m_DoneFlag = new int[DONE_FLAG_COUNT];

		public Dictionary<int, Mission> MisDic
		{
			get { return m_MisDic; }
		}

		public void CleanUp()
		{
			m_MisDic.Clear();
			for (int i = 0; i < DONE_FLAG_COUNT; ++i)
			{
				m_DoneFlag[i] = 0;
			}
		}

		// A mission already held under the same ID is replaced.
		public void AddMis(Mission mis)
		{
			if (mis == null || mis.MisID < 0)
			{
				return;
			}
			m_MisDic[mis.MisID] = mis;
		}

		public bool DelMis(int nMisID)
		{
			return m_MisDic.Remove(nMisID);
		}

		public Mission GetMis(int nMisID)
		{
			Mission mis;
			if (m_MisDic.TryGetValue(nMisID, out mis))
			{
				return mis;
			}
			return null;
		}

		public bool IsHaveMis()
		{
			return m_MisDic.Count > 0;
		}

		public bool IsMisInList(int nMisID)
		{
			return m_MisDic.ContainsKey(nMisID);
		}

		// A mission not held is in state NONE.
		public MISSTATE GetMisState(int nMisID)
		{
			Mission mis = GetMis(nMisID);
			return mis != null ? mis.State : MISSTATE.MISSTATE_NONE;
		}

		// -1 for a mission not held.
		public int GetMisParam(int nMisID, int nIndex)
		{
			Mission mis = GetMis(nMisID);
			return mis != null ? mis.GetParam(nIndex) : -1;
		}

		public void SetMisListDone(int nIndex, int nFlag)
		{
			if (nIndex >= 0 && nIndex < DONE_FLAG_COUNT)
			{
				m_DoneFlag[nIndex] = nFlag;
			}
		}

		public bool IsMisDone(int nMisID)
		{
			if (nMisID < 0 || nMisID >= DONE_FLAG_COUNT * 32)
			{
				return false;
			}
			return (m_DoneFlag[nMisID / 32] & (1 << (nMisID % 32))) != 0;
		}

		public void SetMisDone(int nMisID)
		{
			if (nMisID >= 0 && nMisID < DONE_FLAG_COUNT * 32)
			{
				m_DoneFlag[nMisID / 32] |= 1 << (nMisID % 32);
			}
		}
	}
}
