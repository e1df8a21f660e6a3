/*
 * Holds m_excdataid and m_count; CleanUp sets them back to -1 and 0.
 */
using UnityEngine;

namespace Games.GlobeDefine
{
	// 限购表兑换数目数据结构

	public class ExchangeCount
	{
		public int m_excdataid;
		public int m_count;

		public ExchangeCount()
		{
		}

		public void CleanUp()
		{
			m_excdataid = -1;
			m_count = 0;
		}
	}
}
