/*
 * Loads Table/FakeObject.txt into Tab_FakeObject records that pair a resource path with a
 * position, a rotation and an integer field of view. Position and rotation components are parsed
 * as floats by TableManager.ConvertToSingle, while the id and field of view are parsed as ints.
 * ResPath is kept as the raw column text. LoadTable registers SerializableTable with
 * TableManager.ReaderPList, which feeds it one row at a time.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_FakeObject
	{
		private const string TAB_FILE_DATA = "Table/FakeObject.txt";
		/// <summary>
		/// Positions occupy columns 3 to 5 and rotations columns 6 to 8 in x, y, z order; column 1
		/// is unused, giving ten columns in all.
		/// </summary>
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_RESPATH = 2,
		    ID_POSX = 3,
		    ID_POSY = 4,
		    ID_POSZ = 5,
		    ID_ROTX = 6,
		    ID_ROTY = 7,
		    ID_ROTZ = 8,
		    ID_FIELDOFVIEW = 9,
		    MAX_RECORD = 10,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private int m_FieldOfView;
		private int m_Id;
		private float m_PosX;
		private float m_PosY;
		private float m_PosZ;
		private string m_ResPath;
		private float m_RotX;
		private float m_RotY;
		private float m_RotZ;

		public int FieldOfView
		{
			get
			{
				return m_FieldOfView;
			}
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public float PosX
		{
			get
			{
				return m_PosX;
			}
		}
		public float PosY
		{
			get
			{
				return m_PosY;
			}
		}
		public float PosZ
		{
			get
			{
				return m_PosZ;
			}
		}
		public string ResPath
		{
			get
			{
				return m_ResPath;
			}
		}
		public float RotX
		{
			get
			{
				return m_RotX;
			}
		}
		public float RotY
		{
			get
			{
				return m_RotY;
			}
		}
		public float RotZ
		{
			get
			{
				return m_RotZ;
			}
		}

		/// <summary>
		/// Throws a TableException naming the file when ReaderPList reports failure; otherwise
		/// returns true.
		/// </summary>
		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(),(SerializableTable)SerializableTable,_tab))
			{
				throw TableException.ErrorReader(@"Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(string[] valuesList,int skey, Dictionary<int,List<object>> _hash)
		{
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_FakeObject _record = new Tab_FakeObject();
					_record.m_FieldOfView = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FIELDOFVIEW]);
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_PosX = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSX]);
					_record.m_PosY = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSY]);
					_record.m_PosZ = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSZ]);
					// Stored as read, with no conversion or trimming, so the path is whatever text
					// the reader split out for column 2.
					_record.m_ResPath = valuesList[(int)_ID.ID_RESPATH];
					_record.m_RotX = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ROTX]);
					_record.m_RotY = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ROTY]);
					_record.m_RotZ = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ROTZ]);
		    // For a new key, a list is created holding this record; for an existing key, the
		    // record is appended to that key's list.
		    if (_hash.ContainsKey(skey))
		    {
		        List<object> _list = _hash[skey];
		        _list.Add(_record);
		    }
		    else
		    {
		        List<object> _list = new List<object>();
		        _list.Add(_record);
		        _hash.Add(skey, _list);
		    }
		}
	}
}
