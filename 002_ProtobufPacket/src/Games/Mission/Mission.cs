using Games.GlobeDefine;

namespace Games.Mission
{
	/// <summary>
	/// One mission the player holds: its state, quality, flags, accept time and its 8 parameters
	/// (kill counts, collected items and the like).
	/// </summary>
	public class Mission
	{
		public const int MAX_PARAM = 8;

		public int MisID;
		public MISSTATE State;
		public MISQUALITY Quality;
		public byte Flags;
		public long AcptTime;
		private int[] m_Param = new int[MAX_PARAM];

		public void CleanUp()
		{
			MisID = -1;
			State = MISSTATE.MISSTATE_NONE;
			Quality = MISQUALITY.MISQUALITY_NONE;
			Flags = 0;
			AcptTime = 0;
			for (int i = 0; i < MAX_PARAM; ++i)
			{
				m_Param[i] = 0;
			}
		}

		// An index outside 0..7 is ignored.
		public void SetParam(int nIndex, int nVal)
		{
			if (nIndex >= 0 && nIndex < MAX_PARAM)
			{
				m_Param[nIndex] = nVal;
			}
		}

		public int GetParam(int nIndex)
		{
			if (nIndex >= 0 && nIndex < MAX_PARAM)
			{
				return m_Param[nIndex];
			}
			return 0;
		}
	}
}
