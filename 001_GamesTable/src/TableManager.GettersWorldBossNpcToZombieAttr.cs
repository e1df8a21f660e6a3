/*
 * Lazy accessors over static tables held by TableManager. Each getter checks whether its
 * dictionary is empty and, if so, runs the matching InitTable_ method. It then answers from the
 * dictionary in one of three ways: by key for the list of rows, by key and index for a single row,
 * or by returning the whole dictionary. Missing keys and out-of-range indexes give null instead of
 * throwing.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	public partial class TableManager
	{
		public static Tab_WorldBossNpc GetWorldBossNpcByID(int nKey, int nIndex)
		{
			// Emptiness is the only load check, so a table that loads with no rows is initialised
			// again on every call.
			if(g_WorldBossNpc.Count == 0)
			{
				InitTable_WorldBossNpc();
			}
			// Both the key and the index are checked before indexing. For a key with 2 rows,
			// indexes 0 and 1 return a row, while -1 or 2 return null.
			if(g_WorldBossNpc.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_WorldBossNpc[nKey].Count)
			{
				return g_WorldBossNpc[nKey][nIndex];
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// Returns the shared dictionary itself, so any change a caller makes to it or to its lists
        /// is seen by every later lookup.
        /// </summary>
        public static Dictionary<int, List<Tab_WorldBossNpc>> GetWorldBossNpc()
        {
            if (g_WorldBossNpc.Count == 0)
            {
                InitTable_WorldBossNpc();
            }
            return g_WorldBossNpc;
        }
		public static List<Tab_YaoShouTuXiInfo> GetYaoShouTuXiInfoByID(int nKey)
		{
			if(g_YaoShouTuXiInfo.Count == 0)
			{
				InitTable_YaoShouTuXiInfo();
			}
			if(g_YaoShouTuXiInfo.ContainsKey(nKey))
			{
				// Hands back the stored list itself; adding or removing rows through it alters the
				// table for all callers.
				return g_YaoShouTuXiInfo[nKey];
			}
			else
			{
				return null;
			}
		}
		public static Tab_YaoShouTuXiInfo GetYaoShouTuXiInfoByID(int nKey, int nIndex)
		{
			if(g_YaoShouTuXiInfo.Count == 0)
			{
				InitTable_YaoShouTuXiInfo();
			}
			if(g_YaoShouTuXiInfo.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_YaoShouTuXiInfo[nKey].Count)
			{
				return g_YaoShouTuXiInfo[nKey][nIndex];
			}
			else
			{
				return null;
			}
		}
        public static Dictionary<int, List<Tab_YaoShouTuXiInfo>> GetYaoShouTuXiInfo()
        {
            if (g_YaoShouTuXiInfo.Count == 0)
            {
                InitTable_YaoShouTuXiInfo();
            }
            return g_YaoShouTuXiInfo;
        }
		public static List<Tab_YuanBaoShop> GetYuanBaoShopByID(int nKey)
		{
			if(g_YuanBaoShop.Count == 0)
			{
				InitTable_YuanBaoShop();
			}
			if(g_YuanBaoShop.ContainsKey(nKey))
			{
				return g_YuanBaoShop[nKey];
			}
			else
			{
				return null;
			}
		}
		public static Tab_YuanBaoShop GetYuanBaoShopByID(int nKey, int nIndex)
		{
			if(g_YuanBaoShop.Count == 0)
			{
				InitTable_YuanBaoShop();
			}
			if(g_YuanBaoShop.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_YuanBaoShop[nKey].Count)
			{
				return g_YuanBaoShop[nKey][nIndex];
			}
			else
			{
				return null;
			}
		}
        public static Dictionary<int, List<Tab_YuanBaoShop>> GetYuanBaoShop()
        {
            if (g_YuanBaoShop.Count == 0)
            {
                InitTable_YuanBaoShop();
            }
            return g_YuanBaoShop;
        }
		public static List<Tab_ZombieAttr> GetZombieAttrByID(int nKey)
		{
			if(g_ZombieAttr.Count == 0)
			{
				InitTable_ZombieAttr();
			}
			if(g_ZombieAttr.ContainsKey(nKey))
			{
				return g_ZombieAttr[nKey];
			}
			else
			{
				return null;
			}
		}
		public static Tab_ZombieAttr GetZombieAttrByID(int nKey, int nIndex)
		{
			if(g_ZombieAttr.Count == 0)
			{
				InitTable_ZombieAttr();
			}
			if(g_ZombieAttr.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_ZombieAttr[nKey].Count)
			{
				return g_ZombieAttr[nKey][nIndex];
			}
			else
			{
				return null;
			}
		}
        public static Dictionary<int, List<Tab_ZombieAttr>> GetZombieAttr()
        {
            if (g_ZombieAttr.Count == 0)
            {
                InitTable_ZombieAttr();
            }
            return g_ZombieAttr;
        }
	}
}
