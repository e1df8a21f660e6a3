/*
 * Parses each row of the transformation table into a read-only record of visual IDs and a
 * duration, stored under the key that TableManager.ReaderPList supplies. LoadTable starts the read
 * with SerializableTable as the per-row callback, and it throws if the reader reports failure.
 * SerializableTable checks the value count, converts every read column to int and appends the
 * record to that key's list.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_Transformation
{
		const string TAB_FILE_DATA  = "Table/Transformation.txt";

		int m_BodyVisualID;
		int m_Duration;
		int m_FaceVisualID;
		int m_HairVisual;
		int m_Id;
		int m_TalismanVisualID;
		int m_WeaponVisualID;

		/// <summary>
		/// 对象数据字段列表
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			/// <summary>
			/// Column 1 is never read. The visual columns start at index 2 in the order body,
			/// weapon, talisman, face and hair, with duration at 7.
			/// </summary>
			ID_BODYVISUALID = 2,
			ID_WEAPONVISUALID,
			ID_TALISMANVISUALID,
			ID_FACEVISUALID,
			ID_HAIRVISUAL,
			ID_DURATION,
			/// <summary>
			/// Works out to 8, the exact number of values each row must contain.
			/// </summary>
			MAX_RECORD,
		}


		public Tab_Transformation()
		{

		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		///法象ID
		public int BodyVisualID
		{
			get { return m_BodyVisualID; }
		}



		///持续时间。单位秒	默认3分钟
		public int Duration
		{
			get { return m_Duration; }
		}



		///脸型视觉外观
		public int FaceVisualID
		{
			get { return m_FaceVisualID; }
		}



		///发型视觉外观
		public int HairVisual
		{
			get { return m_HairVisual; }
		}



		///变化ID
		public int Id
		{
			get { return m_Id; }
		}



		///法宝视觉外观
		public int TalismanVisualID
		{
			get { return m_TalismanVisualID; }
		}



		///武器视觉外观
		public int WeaponVisualID
		{
			get { return m_WeaponVisualID; }
		}


	/// <summary>
	/// 载入表缓存数据
	/// </summary>
	/// <param name="_tab">数据缓存hash对象</param>
	/// <returns>true-成功</returns>
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{
		// The only path that does not throw returns true, so callers never get false back.
		if (!TableManager.ReaderPList (GetInstanceFile(), SerializableTable, _tab))
			throw(TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

		return true;	
	}

	/// <summary>
	/// 表字段解析缓存,由Load函数回调
	/// </summary>
	public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
	{
		// A count mismatch throws and ends the load. The fixed indices read below are in range
		// only because of this test.
		if ( valuesList.Length != (int)Tab_Transformation._ID.MAX_RECORD ) {
			throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_Transformation._ID.MAX_RECORD, valuesList.Length));
		}
		
			Tab_Transformation temp = new Tab_Transformation();

			temp.m_BodyVisualID		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_BODYVISUALID]);
			temp.m_Duration		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_DURATION]);
			temp.m_FaceVisualID		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_FACEVISUALID]);
			temp.m_HairVisual		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_HAIRVISUAL]);
			temp.m_Id		                =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_ID]);
			temp.m_TalismanVisualID		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_TALISMANVISUALID]);
			temp.m_WeaponVisualID		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_Transformation._ID.ID_WEAPONVISUALID]);

		// Duplicate keys extend the existing list instead of overwriting it.
		if(_hash.ContainsKey(skey)){
			List<object>tempList = (List<object>)_hash[skey];
			tempList.Add(temp);
		}else{
			List<object>tempList = new List<object>();
			tempList.Add(temp);
			_hash.Add(skey, tempList);		
		}
	}
	};

}
