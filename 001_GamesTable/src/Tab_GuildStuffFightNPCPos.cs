/*
 * Holds one row of the NPC position table read from GuildStuffFight_NPCPos.txt: a data type, a
 * scene class id, X and Z coordinates, a map icon name and list-display fields.
 * TableManager.ReaderPList reads the file and calls SerializableTable once for each row. That
 * method checks the column count, converts the fixed columns into a new instance and appends it to
 * the list kept under the row's key. Callers start loading with LoadTable and then read values
 * through the get-only properties, because the fields are written only inside SerializableTable.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_GuildStuffFightNPCPos 
    {
        private const string TAB_FILE_DATA = "Table/GuildStuffFight_NPCPos.txt";
        
        /// <summary>
        /// Maps each field to its column in a row. Column 1 has no entry and is never read, but
        /// MAX_RECORD still counts it, so every row must have nine cells, indices 0 through 8.
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_DATATYPE = 2, 
            ID_SCENECLASSID = 3, 
            ID_SCENEPOSX = 4, 
            ID_SCENEPOSZ = 5, 
            ID_MAPICON = 6, 
            ID_SHOWLISTNAME = 7, 
            ID_SHOWLISTTYPE = 8, 
            MAX_RECORD = 9, 
        }
    
        
        private int m_DataType;
        private int m_Id;
        private string m_MapIcon;
        private int m_SceneClassId;
        private float m_ScenePosX;
        private float m_ScenePosZ;
        private string m_ShowListName;
        private int m_ShowListType;
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        public int DataType
        {
            get{ return m_DataType; }
        }
        
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 地图图标名称
        public string MapIcon
        {
            get{ return m_MapIcon; }
        }
        
        // 位置场景关联ID
        public int SceneClassId
        {
            get{ return m_SceneClassId; }
        }
        
        // 显示坐标X
        public float ScenePosX
        {
            get{ return m_ScenePosX; }
        }
        
        // 显示坐标Y
        public float ScenePosZ
        {
            get{ return m_ScenePosZ; }
        }
        
        // 列表显示名
        public string ShowListName
        {
            get{ return m_ShowListName; }
        }
        
        // 列表名类型（0表示不显示，1型0表示领地，2型0表示国战，3型0表示势力）
        public int ShowListType
        {
            get{ return m_ShowListType; }
        }
        
        public Tab_GuildStuffFightNPCPos()
        {
        }
        
        /// <summary>
        /// Passes SerializableTable to TableManager.ReaderPList as the callback for each row, which
        /// fills _tab. A false result from the reader is turned into a TableException, so this
        /// method either returns true or throws; it never returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // A row with any other width, for example eight cells, throws before any field is
            // parsed. A column added to or removed from the file therefore has to be matched by a
            // change in _ID.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_GuildStuffFightNPCPos _kInstance = new Tab_GuildStuffFightNPCPos();
            
            // Fields are assigned in name order rather than column order. Each one reads a fixed
            // index from _ID, so reordering these lines changes nothing.
            _kInstance.m_DataType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DATATYPE]);
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            // Text columns such as the icon and list name are stored exactly as read, with no
            // conversion.
            _kInstance.m_MapIcon = valuesList[(int)_ID.ID_MAPICON];
            _kInstance.m_SceneClassId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCENECLASSID]);
            _kInstance.m_ScenePosX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SCENEPOSX]);
            _kInstance.m_ScenePosZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SCENEPOSZ]);
            _kInstance.m_ShowListName = valuesList[(int)_ID.ID_SHOWLISTNAME];
            _kInstance.m_ShowListType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWLISTTYPE]);
            
            // Rows that share a key are appended to the same list in the order they arrive. They
            // do not replace each other, so one key can hold several instances.
            if(_hash.ContainsKey(skey))
            {
            	List<object> _list = _hash[skey];
            	_list.Add(_kInstance);
            }
            else
            {
            	List<object> _list = new List<object>();
            	_list.Add(_kInstance);
            	_hash.Add(skey, _list);
            }       
        }        
    }
}
