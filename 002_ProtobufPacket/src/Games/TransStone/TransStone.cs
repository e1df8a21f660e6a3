/*
 * Client-side record of owned TransStone entries, each a DataId and a Deadline. It also tracks the
 * id currently in use and a list of ids added by ADD packets and not yet removed. All changes
 * arrive through the HandlePacket overloads. SYNC replaces the whole list, ADD inserts a new entry
 * or refreshes an existing one, DEL removes one, and USE and UNUSE set or clear the current id.
 * Depending on the packet, the open TransStoneWindow and the player data pool are then told to
 * redraw.
 */
using System;
using System.Collections.Generic;
using ProtobufPacket;

namespace Games.TransStone
{
    public class TransStone
    {
        private int m_Deadline;
        /// <summary>
        /// -1 marks an unused record, and IsValid tests only this field.
        /// </summary>
        private int m_DataId = -1;

        public TransStone()
        {
            this.CleanUp();
        }

        public void CleanUp()
        {
            m_DataId = -1;
            m_Deadline = 0;
        }

        public bool IsValid()
        {
            return (m_DataId != -1);
        }

        public int DataId
        {
            get { return m_DataId; }
            set { m_DataId = value; }
        }

        public int Deadline
        {
            get { return m_Deadline; }
            set { m_Deadline = value; }
        }
    }

    public class TransStoneInfo
    {
        private List<TransStone> m_TransStoneList = new List<TransStone>();
        /// <summary>
        /// -1 means none in use. USE, SYNC and DEL (when it carries the field) set it, and UNUSE
        /// clears it.
        /// </summary>
        private int m_CurTransStone = -1;
        /// <summary>
        /// Filled only by ADD for ids not already held, and emptied only by DelNewTransStoneId or
        /// CleanUp. SYNC leaves it alone, so entries survive a full resync.
        /// </summary>
        private List<int> m_NewTransStoneList = new List<int>();
        public TransStoneInfo()
        {
            this.CleanUp();
        }

        public void CleanUp()
        {
           m_TransStoneList.Clear();
           m_CurTransStone = -1;
           m_NewTransStoneList.Clear();
        }

        /// <summary>
        /// Skips null entries and those with DataId -1, so asking for -1 always returns null. It
        /// returns the stored object itself, so a caller changing it changes the list entry.
        /// </summary>
        public TransStone GetTransStone(int nTransStoneId)
        {
            for (int i = 0; i < m_TransStoneList.Count; i++)
            {
                if(m_TransStoneList[i] == null || !m_TransStoneList[i].IsValid())
                    continue;
                
                if(m_TransStoneList[i].DataId == nTransStoneId)
                    return m_TransStoneList[i];
            }
            return null;
        }

        public bool IsHaveTransStone(int nTransStoneId)
        {
            return GetTransStone(nTransStoneId) != null;
        }


        public bool IsHaveNewTransStoneId(int nTransStoneId)
        {
           return m_NewTransStoneList.Contains(nTransStoneId);
        }

        public bool IsHaveNewTransStone()
        {
            return m_NewTransStoneList.Count > 0;
        }

        /// <summary>
        /// The early return keeps the data pool from being notified when nothing changed. Remove
        /// drops only the first matching id.
        /// </summary>
        public void DelNewTransStoneId(int nTransStoneId)
        {
            if (!m_NewTransStoneList.Contains(nTransStoneId))
                return;

            m_NewTransStoneList.Remove(nTransStoneId);
            GameManager.PlayerDataPool.OnNewTransStoneListChange();
        }

        //处理使用幻化石协议
        public void HandlePacket(GC_TRANSSTONE_USE pak)
        {
            m_CurTransStone = pak.CurTransStone;

            if (TransStoneWindow.Instance() != null)
                TransStoneWindow.Instance().HandleTransStoneUse();
        }

        //处理取消使用幻化石协议
        public void HandlePacket(GC_TRANSSTONE_UNUSE pak)
        {
            m_CurTransStone = -1;
            
            if (TransStoneWindow.Instance() != null)
                TransStoneWindow.Instance().HandleTransStoneUse();
        }

        //处理添加幻化记录协议
        public void HandlePacket(GC_TRANSSTONE_ADD pak)
        {
            // An id already held only gets its deadline refreshed and is not re-marked as new. An
            // unseen id is appended to both lists.
            TransStone transStone = GetTransStone(pak.TransStone.DataId);
            if (transStone == null)
            {
                TransStone newTransStone = new TransStone();
                newTransStone.DataId = pak.TransStone.DataId;
                newTransStone.Deadline = pak.TransStone.Deadline;
                m_TransStoneList.Add(newTransStone);
                m_NewTransStoneList.Add(newTransStone.DataId);
            }
            else
                transStone.Deadline = pak.TransStone.Deadline;

            if (TransStoneWindow.Instance() != null)
                TransStoneWindow.Instance().HandleTransStoneAdd();

            // The pool is notified on both paths, including a plain deadline refresh.
            GameManager.PlayerDataPool.OnNewTransStoneListChange();
        }

        //处理幻化列表同步协议
        public void HandlePacket(GC_TRANSSTONE_SYNC pak)
        {
            // Rebuilds the list from the packet in order without touching the new-id list, and
            // notifies no window or pool.
            m_TransStoneList.Clear();
            for (int i = 0; i < pak.TransStone.Count; i++)
            {
                TransStone transStone = new TransStone();
                transStone.DataId = pak.TransStone[i].DataId;
                transStone.Deadline = pak.TransStone[i].Deadline;
                m_TransStoneList.Add(transStone);
            }
            m_CurTransStone = pak.CurTransStone;
        }

        //处理删除幻化值协议
        public void HandlePacket(GC_TRANSSTONE_DEL pak)
        {
            // Removes only the first entry with a matching DataId, comparing directly without the
            // IsValid check. An id that isn't held leaves the list unchanged.
            for (int i = 0; i < m_TransStoneList.Count; i++)
            {
                if (m_TransStoneList[i].DataId == pak.TransStoneId)
                {
                    m_TransStoneList.RemoveAt(i);
                    break;
                }
            }

            // The current id changes only when the packet carries the field.
            if (pak.has_CurTransStone)
                m_CurTransStone = pak.CurTransStone;

            if (TransStoneWindow.Instance() != null)
                TransStoneWindow.Instance().HandleTransStoneDel();
        }

        public List<TransStone> TransStoneList
        {
            get { return m_TransStoneList; }
        }

        public int CurTransStone
        {
            get { return m_CurTransStone; }
        }

        public List<int> NewTransStoneList
        {
            get { return m_NewTransStoneList; }
        }
    }
}
