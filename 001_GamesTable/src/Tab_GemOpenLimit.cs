/*
 * Reads Table/GemOpenLimit.txt into Tab_GemOpenLimit records, each holding an id and ten integer
 * open levels, one per equipment kind. LoadTable gives the path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList, and throws if that returns false.
 * SerializableTable accepts only rows of exactly 12 values, converts every column except index 1,
 * and adds the record to the list kept under skey. The read-only properties expose the values,
 * which only SerializableTable writes.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_GemOpenLimit
	{
		/// <summary>
		/// The ten per-equipment columns run from 2 to 11 after the id in column 0; column 1 has no
		/// constant and is skipped.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_RINGOPENLEVEL = 2,
			ID_NECKLACEOPENLEVEL = 3,
			ID_AMULETOPENLEVEL = 4,
			ID_JADEOPENLEVEL = 5,
			ID_WEAPONOPENLEVEL = 6,
			ID_HATOPENLEVEL = 7,
			ID_ARMOROPENLEVEL = 8,
			ID_PANTSOPENLEVEL = 9,
			ID_GLOVEOPENLEVEL = 10,
			ID_SHOESOPENLEVEL = 11,
			MAX_RECORD = 12,
		}

		private const String TAB_FILE_DATA = "Table/GemOpenLimit.txt";
		private Int32 m_AmuletOpenLevel;
		private Int32 m_ArmorOpenLevel;
		private Int32 m_GloveOpenLevel;
		private Int32 m_HatOpenLevel;
		private Int32 m_Id;
		private Int32 m_JadeOpenLevel;
		private Int32 m_NecklaceOpenLevel;
		private Int32 m_PantsOpenLevel;
		private Int32 m_RingOpenLevel;
		private Int32 m_ShoesOpenLevel;
		private Int32 m_WeaponOpenLevel;
		/// <summary>
		/// A record built directly through this constructor keeps every level at 0, because only
		/// SerializableTable assigns the fields.
		/// </summary>
		public Tab_GemOpenLimit()
		{
		}

		public static String GetInstanceFile()
		{
			return Tab_GemOpenLimit.TAB_FILE_DATA;
		}

		public Int32 AmuletOpenLevel
		{
			get
			{
				return this.m_AmuletOpenLevel;
			}
		}

		public Int32 ArmorOpenLevel
		{
			get
			{
				return this.m_ArmorOpenLevel;
			}
		}

		public Int32 GloveOpenLevel
		{
			get
			{
				return this.m_GloveOpenLevel;
			}
		}

		public Int32 HatOpenLevel
		{
			get
			{
				return this.m_HatOpenLevel;
			}
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public Int32 JadeOpenLevel
		{
			get
			{
				return this.m_JadeOpenLevel;
			}
		}

		public Int32 NecklaceOpenLevel
		{
			get
			{
				return this.m_NecklaceOpenLevel;
			}
		}

		public Int32 PantsOpenLevel
		{
			get
			{
				return this.m_PantsOpenLevel;
			}
		}

		public Int32 RingOpenLevel
		{
			get
			{
				return this.m_RingOpenLevel;
			}
		}

		public Int32 ShoesOpenLevel
		{
			get
			{
				return this.m_ShoesOpenLevel;
			}
		}

		public Int32 WeaponOpenLevel
		{
			get
			{
				return this.m_WeaponOpenLevel;
			}
		}

		/// <summary>
		/// Returns true or throws, naming the file in the exception message.
		/// </summary>
		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemOpenLimit.GetInstanceFile(), Tab_GemOpenLimit.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemOpenLimit.GetInstanceFile()
				});
			}
			return true;
		}

		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			// Exactly 12 values are required, matching MAX_RECORD; any other count throws, and no
			// record is added.
			if (valuesList.Length != 12)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemOpenLimit.GetInstanceFile(),
					Tab_GemOpenLimit._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			Tab_GemOpenLimit tab_GemOpenLimit = new Tab_GemOpenLimit();
			// Assignments run in field-name order, so each equipment kind's column shows only in
			// its index: ring 2, necklace 3, amulet 4, jade 5, weapon 6, hat 7, armor 8, pants 9,
			// glove 10, shoes 11.
			tab_GemOpenLimit.m_AmuletOpenLevel = TableManager.ConvertToInt32(valuesList[4]);
			tab_GemOpenLimit.m_ArmorOpenLevel = TableManager.ConvertToInt32(valuesList[8]);
			tab_GemOpenLimit.m_GloveOpenLevel = TableManager.ConvertToInt32(valuesList[10]);
			tab_GemOpenLimit.m_HatOpenLevel = TableManager.ConvertToInt32(valuesList[7]);
			tab_GemOpenLimit.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tab_GemOpenLimit.m_JadeOpenLevel = TableManager.ConvertToInt32(valuesList[5]);
			tab_GemOpenLimit.m_NecklaceOpenLevel = TableManager.ConvertToInt32(valuesList[3]);
			tab_GemOpenLimit.m_PantsOpenLevel = TableManager.ConvertToInt32(valuesList[9]);
			tab_GemOpenLimit.m_RingOpenLevel = TableManager.ConvertToInt32(valuesList[2]);
			tab_GemOpenLimit.m_ShoesOpenLevel = TableManager.ConvertToInt32(valuesList[11]);
			tab_GemOpenLimit.m_WeaponOpenLevel = TableManager.ConvertToInt32(valuesList[6]);
			// Rows sharing an skey are collected in one list in call order; the key is supplied by
			// the caller and is not checked against m_Id.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemOpenLimit);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemOpenLimit);
				_hash.Add(skey, list2);
			}
		}
	}
}
