/*
 * Holds one profession's fake-object IDs from Table/ProfessionConfig_FakeObject.txt, with two IDs
 * for each of seven uses: player, head, team, chat room, preview, fashion and share. LoadTable
 * passes the file path, SerializableTable and the caller's dictionary to TableManager.ReaderPList.
 * SerializableTable checks one row's length, fills the Id and the seven two-element arrays, and
 * appends the instance under the row's key. Each array is read back through a get...Count method
 * that returns 2 and a Get...byIndex method that bounds-checks the index.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_ProfessionConfigFakeObject
    {
        
#region Rigion FLAT_TAB_FORMAT
        const string TAB_FILE_DATA = "Table/ProfessionConfig_FakeObject.txt";
        
        /// <summary>
        /// Maps fields to columns. Column 1 is skipped, and each use takes two adjacent columns,
        /// ID1 then ID2, from player at 2 and 3 through share at 14 and 15. MAX_RECORD (16) is the
        /// last column plus one and is the only row length SerializableTable accepts.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0, /** 职业ID */
            ID_PLAYERFAKEOBJID1 = 2, /** 职业假人ID1 */
            ID_PLAYERFAKEOBJID2 = 3, /** 职业假人ID2 */
            ID_HEADFAKEOBJID1 = 4, /** 头像假人ID1 */
            ID_HEADFAKEOBJID2 = 5, /** 头像假人ID2 */
            ID_TEAMFAKEOBJID1 = 6, /** 组队假人ID1 */
            ID_TEAMFAKEOBJID2 = 7, /** 组队假人ID2 */
            ID_CHATROOMFAKEOBJID1 = 8, /** 聊天室假人ID1 */
            ID_CHATROOMFAKEOBJID2 = 9, /** 聊天室假人ID2 */
            ID_PREVIEWFAKEOBJID1 = 10, /** 预览假人ID1 */
            ID_PREVIEWFAKEOBJID2 = 11, /** 预览假人ID2 */
            ID_FASHIONFAKEOBJID1 = 12, /** 时装假人ID1 */
            ID_FASHIONFAKEOBJID2 = 13, /** 时装假人ID2 */
            ID_SHAREFAKEOBJID1 = 14, /** 分享假人ID1 */
            ID_SHAREFAKEOBJID2 = 15, /** 分享假人ID2 */
            MAX_RECORD = 16,
        };
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
        /// <summary>
        /// Each array holds exactly two IDs: element 0 from the ID1 column and element 1 from the
        /// ID2 column. Changing a length means also changing the matching Count method and the
        /// bound in its Get...byIndex method.
        /// </summary>
        private int[] m_ChatRoomFakeObjId = new int[2];
        private int[] m_FashionFakeObjId = new int[2];
        private int[] m_HeadFakeObjId = new int[2];
        private int m_Id;
        private int[] m_PlayerFakeObjId = new int[2];
        private int[] m_PreviewFakeObjId = new int[2];
        private int[] m_ShareFakeObjId = new int[2];
        private int[] m_TeamFakeObjId = new int[2];
        
        
        public int getChatRoomFakeObjIdCount()
        {
            return 2;
        }
        /** 聊天室假人ID2 */
        public int GetChatRoomFakeObjIdbyIndex(int idx)
        {
            // For example, idx 1 returns the value from column 9 and idx 2 returns -1. All seven
            // index getters follow this pattern, each with its own pair of columns.
            if(idx>=0 && idx < 2) {
                return m_ChatRoomFakeObjId[idx];
            }
            return -1;
        }
        
        public int getFashionFakeObjIdCount()
        {
            return 2;
        }
        /** 时装假人ID2 */
        public int GetFashionFakeObjIdbyIndex(int idx)
        {
            if(idx>=0 && idx < 2) {
                return m_FashionFakeObjId[idx];
            }
            return -1;
        }
        
        public int getHeadFakeObjIdCount()
        {
            return 2;
        }
        /** 头像假人ID2 */
        public int GetHeadFakeObjIdbyIndex(int idx)
        {
            if(idx>=0 && idx < 2) {
                return m_HeadFakeObjId[idx];
            }
            return -1;
        }
        
        /** 职业ID */
        public int Id
        {
            get
            {
                return m_Id;
            }
        }
        
        public int getPlayerFakeObjIdCount()
        {
            return 2;
        }
        /** 职业假人ID2 */
        public int GetPlayerFakeObjIdbyIndex(int idx)
        {
            if(idx>=0 && idx < 2) {
                return m_PlayerFakeObjId[idx];
            }
            return -1;
        }
        
        public int getPreviewFakeObjIdCount()
        {
            return 2;
        }
        /** 预览假人ID2 */
        public int GetPreviewFakeObjIdbyIndex(int idx)
        {
            if(idx>=0 && idx < 2) {
                return m_PreviewFakeObjId[idx];
            }
            return -1;
        }
        
        public int getShareFakeObjIdCount()
        {
            return 2;
        }
        /** 分享假人ID2 */
        public int GetShareFakeObjIdbyIndex(int idx)
        {
            if(idx>=0 && idx < 2) {
                return m_ShareFakeObjId[idx];
            }
            return -1;
        }
        
        public int getTeamFakeObjIdCount()
        {
            return 2;
        }
        /** 组队假人ID2 */
        public int GetTeamFakeObjIdbyIndex(int idx)
        {
            if(idx>=0 && idx < 2) {
                return m_TeamFakeObjId[idx];
            }
            return -1;
        }
#endregion
        /// <summary>
        /// Returns true or throws the exception built by TableException.ErrorReader; there is no
        /// path that returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
                                       throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        /// <summary>
        /// PList结构描述
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row with any field count other than 16 aborts the load before any field is read.
            if(valuesList.Length != (int)Tab_ProfessionConfigFakeObject._ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_ProfessionConfigFakeObject._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_ProfessionConfigFakeObject Instance = new Tab_ProfessionConfigFakeObject();
            // Each pair is written to elements 0 and 1 of its array. The field initializers
            // allocated every array with length 2 when the instance was created, so these indexes
            // are in range.
            Instance.m_ChatRoomFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_CHATROOMFAKEOBJID1]);
            Instance.m_ChatRoomFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_CHATROOMFAKEOBJID2]);
            Instance.m_FashionFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_FASHIONFAKEOBJID1]);
            Instance.m_FashionFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_FASHIONFAKEOBJID2]);
            Instance.m_HeadFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_HEADFAKEOBJID1]);
            Instance.m_HeadFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_HEADFAKEOBJID2]);
            // The Id comes from column 0 and is independent of skey, the key the instance is
            // stored under.
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_ID]);
            Instance.m_PlayerFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_PLAYERFAKEOBJID1]);
            Instance.m_PlayerFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_PLAYERFAKEOBJID2]);
            Instance.m_PreviewFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_PREVIEWFAKEOBJID1]);
            Instance.m_PreviewFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_PREVIEWFAKEOBJID2]);
            Instance.m_ShareFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_SHAREFAKEOBJID1]);
            Instance.m_ShareFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_SHAREFAKEOBJID2]);
            Instance.m_TeamFakeObjId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_TEAMFAKEOBJID1]);
            Instance.m_TeamFakeObjId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigFakeObject._ID.ID_TEAMFAKEOBJID2]);
            // Rows with the same skey accumulate in one list in call order, and the first such row
            // creates that list.
            if(_hash.ContainsKey(skey)) {
                List<object> _array = _hash[skey];
                _array.Add(Instance);
            }else {
                List<object> _array = new List<object>();
                _array.Add(Instance);
                _hash.Add(skey, _array);
            }
        }
    }
}
