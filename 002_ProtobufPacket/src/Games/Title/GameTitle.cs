/*
 * Keeps the main player's titles in two fixed-size slot arrays: 90 system titles and 10
 * user-defined titles, with -1 marking an empty slot. SyncTitleInfo fills the slots from a full
 * sync packet and then sets the main player's current title. UpdateTitleInfo patches a single slot
 * and refreshes the title window. Lookups scan the arrays linearly. IsSystemTitle picks which
 * array to search, using the title table's Class field, where 0 means system. The static helpers
 * read the name, color and type from the table, and user-defined names come from formatting the
 * table name with the stored custom text.
 */
using System;
using ProtobufPacket;
using Games.Table;


namespace Games.Title
{
    public class GameTitle
    {
        /// <summary>
        /// These lengths cap how many packet entries SyncTitleInfo copies; any extra entries are
        /// dropped.
        /// </summary>
        public const int SYSTEMTITLE_COUNT = 90;
        public const int USERDEFTITLE_COUNT = 10;

        private SystemTitle[] m_SystemTitleInfo;
        private UserDefTitle[] m_UserDefTitleInfo;

        /// <summary>
        /// Set only by SyncTitleInfo, from IsLockCurrent == 1; any other packet value gives false.
        /// </summary>
        private bool m_IsLockCurrent;

        /// <summary>
        /// Every slot starts as -1 so that an empty slot never matches a real title id in the
        /// lookups below.
        /// </summary>
        public GameTitle()
        {
            m_SystemTitleInfo = new SystemTitle[SYSTEMTITLE_COUNT];
            for (int i = 0; i < m_SystemTitleInfo.Length; i++)
            {
                m_SystemTitleInfo[i] = new SystemTitle(-1, -1);
            }
            m_UserDefTitleInfo = new UserDefTitle[USERDEFTITLE_COUNT];
            for (int i = 0; i < m_UserDefTitleInfo.Length; i++)
            {
                m_UserDefTitleInfo[i] = new UserDefTitle(-1, -1, string.Empty);
            }
        }

        /// <summary>
        /// The setter swaps the whole array reference; ClearData and every lookup then use the new
        /// array and its length.
        /// </summary>
        public SystemTitle[] SystemTitleInfo
        {
            get { return m_SystemTitleInfo; }
            set { m_SystemTitleInfo = value; }
        }

        public UserDefTitle[] UserDefTitleInfo
        {
            get { return m_UserDefTitleInfo; }
            set { m_UserDefTitleInfo = value; }
        }

        public bool IsLockCurrent
        {
            get { return m_IsLockCurrent; }
            set { m_IsLockCurrent = value; }
        }

        /// <summary>
        /// Array elements of struct type are variables, so Clear resets each slot in place rather
        /// than a copy; the arrays keep their size.
        /// </summary>
        public void ClearData()
        {
            for (int i = 0; i < m_SystemTitleInfo.Length; i++)
            {
                m_SystemTitleInfo[i].Clear();
            }
            for (int i = 0; i < m_UserDefTitleInfo.Length; i++)
            {
                m_UserDefTitleInfo[i].Clear();
            }
        }

        /// <summary>
        /// Copies slot by slot up to the shortest of the parallel lists and the array. For example,
        /// 5 ids with 4 times fill only slots 0 to 3. Slots past that point keep their previous
        /// contents.
        /// </summary>
        public void SyncTitleInfo(GC_SYNC_TITLEINFO packet)
        {
            for (int i = 0; i < packet.SystemTitleId.Count && i < packet.SystemCreateTime.Count && i < m_SystemTitleInfo.Length; i++)
            {
                m_SystemTitleInfo[i].TitleId = packet.SystemTitleId[i];
                m_SystemTitleInfo[i].CreateTime = packet.SystemCreateTime[i];
            }
            for (int i = 0; i < packet.UserDefTitleId.Count && i < packet.UserDefCreateTime.Count && i < packet.UserDefContent.Count && i < m_UserDefTitleInfo.Length; i++)
            {
                m_UserDefTitleInfo[i].TitleId = packet.UserDefTitleId[i];
                m_UserDefTitleInfo[i].CreateTime = packet.UserDefCreateTime[i];
                m_UserDefTitleInfo[i].UserDef = packet.UserDefContent[i];
            }
            // The lock flag and the slots are already updated before the table check below, so an
            // unknown current title still leaves them synced.
            m_IsLockCurrent = packet.IsLockCurrent == 1;

            // An id missing from the title table returns early, and the main player's current
            // title is left untouched.
            Tab_TitleData titleData = TableManager.GetTitleDataByID(packet.CurTitleId, 0);
            if (titleData == null)
            {
                return;
            }

            if (ObjManager.MainPlayer != null)
            {
                ObjManager.MainPlayer.CurTitleId = packet.CurTitleId;
                // This must run after the slot loops, because GetTitleName finds user-defined text
                // only in slots that are already filled.
                ObjManager.MainPlayer.CurTitleContent = GetTitleName(packet.CurTitleId);
            }
        }

        /// <summary>
        /// TitleClass 0 targets the system array, and any other value targets the user-defined
        /// array. Only the fields whose has_ flag is set are overwritten, so one packet can change
        /// just the time or just the text.
        /// </summary>
        public void UpdateTitleInfo(GC_UPDATE_TITLE packet)
        {
            if (packet.TitleClass == 0)
            {
                if (packet.TitleIndex >= 0 && packet.TitleIndex < m_SystemTitleInfo.Length)
                {
                    if (packet.has_TitleId)
                    {
                        m_SystemTitleInfo[packet.TitleIndex].TitleId = packet.TitleId;
                    }
                    if (packet.has_CreateTime)
                    {
                        m_SystemTitleInfo[packet.TitleIndex].CreateTime = packet.CreateTime;
                    }
                }
            }
            else
            {
                if (packet.TitleIndex >= 0 && packet.TitleIndex < m_UserDefTitleInfo.Length)
                {
                    if (packet.has_TitleId)
                    {
                        m_UserDefTitleInfo[packet.TitleIndex].TitleId = packet.TitleId;
                    }
                    if (packet.has_CreateTime)
                    {
                        m_UserDefTitleInfo[packet.TitleIndex].CreateTime = packet.CreateTime;
                    }
                    if (packet.has_UserDefContent)
                    {
                        m_UserDefTitleInfo[packet.TitleIndex].UserDef = packet.UserDefContent;
                    }
                }
            }

            // Reached even when TitleIndex was out of range and nothing changed.
            if (TitleWindow.Instance() != null)
            {
                //更新称号列表
                TitleWindow.Instance().UpdateTitleList();
            }
        }

        /// <summary>
        /// For a system title this returns the table name. Otherwise it takes the first owned slot
        /// with that id and formats the table name with its text: a name of "{0} Lord" and text
        /// "Iron" gives "Iron Lord". It returns empty for unknown or unowned user-defined ids.
        /// </summary>
        public string GetTitleName(int nTitleId)
        {
            Tab_TitleData data = TableManager.GetTitleDataByID(nTitleId, 0);
            if (data == null)
            {
                return string.Empty;
            }
            if (IsSystemTitle(nTitleId))
            {
                return data.TitleName;
            }
            else
            {
                for (int i = 0; i < m_UserDefTitleInfo.Length; i++)
                {
                    if (m_UserDefTitleInfo[i].TitleId == nTitleId)
                    {
                        return string.Format(data.TitleName, m_UserDefTitleInfo[i].UserDef);
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Searches system slots first, then user-defined slots, and returns the first id whose
        /// table Type equals the argument. This makes one table lookup per slot, up to 100 in
        /// total. Returns -1 when nothing matches.
        /// </summary>
        public int GetTitleByType(int type)
        {
            for (int i = 0; i < m_SystemTitleInfo.Length; i++)
            {
                if (GetTitleType(m_SystemTitleInfo[i].TitleId) == type)
                {
                    return m_SystemTitleInfo[i].TitleId;
                }
            }
            for (int i = 0; i < m_UserDefTitleInfo.Length; i++)
            {
                if (GetTitleType(m_UserDefTitleInfo[i].TitleId) == type)
                {
                    return m_UserDefTitleInfo[i].TitleId;
                }
            }
            return -1;
        }

        /// <summary>
        /// Searches only the array chosen by IsSystemTitle and returns -1 when the id isn't held.
        /// </summary>
        public int GetCreateTime(int titleid)
        {
            if (IsSystemTitle(titleid))
            {
                for (int i = 0; i < m_SystemTitleInfo.Length; i++)
                {
                    if (m_SystemTitleInfo[i].TitleId == titleid)
                    {
                        return m_SystemTitleInfo[i].CreateTime;
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_UserDefTitleInfo.Length; i++)
                {
                    if (m_UserDefTitleInfo[i].TitleId == titleid)
                    {
                        return m_UserDefTitleInfo[i].CreateTime;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search split as GetCreateTime. An id missing from the table is treated as
        /// user-defined.
        /// </summary>
        public bool IsHaveTitle(int titleid)
        {
            if (IsSystemTitle(titleid))
            {
                for (int i = 0; i < m_SystemTitleInfo.Length; i++)
                {
                    if (m_SystemTitleInfo[i].TitleId == titleid)
                    {
                        return true;
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_UserDefTitleInfo.Length; i++)
                {
                    if (m_UserDefTitleInfo[i].TitleId == titleid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region 静态方法
        /// <summary>
        /// Returns false for ids missing from the table, so callers send unknown ids down their
        /// user-defined branch.
        /// </summary>
        public static bool IsSystemTitle(int nTitleId)
        {
            Tab_TitleData data = TableManager.GetTitleDataByID(nTitleId, 0);
            if (data == null)
            {
                return false;
            }
            else
            {
                return data.Class == 0;
            }
        }

        /// <summary>
        /// Works like GetTitleName, but takes the custom text from the caller instead of the stored
        /// slots, so it needs no instance.
        /// </summary>
        public static string ParseTitleName(int nTitleId, string szUserDef)
        {
            Tab_TitleData data = TableManager.GetTitleDataByID(nTitleId, 0);
            if (data == null)
            {
                return string.Empty;
            }
            if (IsSystemTitle(nTitleId))
            {
                return data.TitleName;
            }
            else
            {
                return string.Format(data.TitleName, szUserDef);
            }
        }

        /// <summary>
        /// Returns empty when the id has no table row.
        /// </summary>
        public static string GetTitleColor(int titleid)
        {
            Tab_TitleData data = TableManager.GetTitleDataByID(titleid, 0);
            if (data == null)
            {
                return string.Empty;
            }
            return data.Color;
        }

        /// <summary>
        /// -1 for ids with no table row. Empty slots (-1) therefore report type -1 unless the table
        /// has a row for -1.
        /// </summary>
        public static int GetTitleType(int titleid)
        {
            Tab_TitleData data = TableManager.GetTitleDataByID(titleid, 0);
            if (data == null)
            {
                return -1;
            }
            return data.Type;
        }
        #endregion
    }
}
