using System.Collections.Generic;

namespace Games.Item
{
    /// <summary>
    /// A fixed number of item slots of one kind (backpack, equipment bar, storage...). Every slot
    /// holds an Item; an empty slot holds an invalid one, so GetItem returns null only for an index
    /// outside the pack.
    /// </summary>
    public class ItemPack
    {
        /// <summary>
        /// Pack kinds, as GC_UPDATEITEM.packtype.
        /// </summary>
        public enum Type
        {
            TYPE_INVALID = -1,
            TYPE_BACKPACK = 0,
            TYPE_EQUIPPACK = 1,
            TYPE_BUYBACKPACK = 2,
            TYPE_STORAGEPACK = 3,
        }

        private List<Item> m_Items = new List<Item>();
        private List<ulong> m_NewItemList = new List<ulong>();

        public ItemPack(int nSize)
        {
            for (int i = 0; i < nSize; i++)
            {
                m_Items.Add(new Item());
            }
        }

        public int ContainerSize
        {
            get { return m_Items.Count; }
        }

        /// <summary>
        /// Guids of the items that came into the pack since the player last looked at it.
        /// </summary>
        public List<ulong> NewItemList
        {
            get { return m_NewItemList; }
        }

        public Item GetItem(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_Items.Count)
            {
                return null;
            }
            return m_Items[nIndex];
        }

        /// <summary>
        /// Total count of one data id over every stack in the pack.
        /// </summary>
        public int GetItemCountByDataId(int nDataId)
        {
            int nCount = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].IsValid() && m_Items[i].DataID == nDataId)
                {
                    nCount += m_Items[i].StackCount;
                }
            }
            return nCount;
        }

        /// <summary>
        /// Count of the stacks of one data id that are bound (bBind) or not.
        /// </summary>
        private int GetItemCountByDataId(int nDataId, bool bBind)
        {
            int nCount = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].IsValid() && m_Items[i].DataID == nDataId && m_Items[i].Bind == bBind)
                {
                    nCount += m_Items[i].StackCount;
                }
            }
            return nCount;
        }

        public int GetBindItemCountByDataId(int nDataId)
        {
            return GetItemCountByDataId(nDataId, true);
        }

        public int GetNoneBindItemCountByDataId(int nDataId)
        {
            return GetItemCountByDataId(nDataId, false);
        }

        /// <summary>
        /// First item (in slot order) of one data id; bBind null takes bound and unbound alike.
        /// </summary>
        private Item FindItemByDataId(int nDataId, bool? bBind)
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                Item item = m_Items[i];
                if (item.IsValid() && item.DataID == nDataId && (bBind == null || item.Bind == bBind.Value))
                {
                    return item;
                }
            }
            return null;
        }

        public Item GetItemBindByDataId(int nDataId)
        {
            return FindItemByDataId(nDataId, true);
        }

        public Item GetItemUnBindByDataId(int nDataId)
        {
            return FindItemByDataId(nDataId, false);
        }

        /// <summary>Guid of the first item of a data id; ulong.MaxValue when there is none.</summary>
        public ulong GetItemGuidByDataID(int nDataId)
        {
            Item item = FindItemByDataId(nDataId, null);
            return null != item ? item.Guid : ulong.MaxValue;
        }

        public ulong GetBindItemGuidByDataID(int nDataId)
        {
            Item item = FindItemByDataId(nDataId, true);
            return null != item ? item.Guid : ulong.MaxValue;
        }

        public ulong GetNoneBindItemGuidByDataID(int nDataId)
        {
            Item item = FindItemByDataId(nDataId, false);
            return null != item ? item.Guid : ulong.MaxValue;
        }

        /// <summary>The item with this guid, or null when the pack holds none.</summary>
        public Item GetItemByGuid(ulong guid)
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].IsValid() && m_Items[i].Guid == guid)
                {
                    return m_Items[i];
                }
            }
            return null;
        }

        /// <summary>Number of slots holding no item.</summary>
        public int GetEmptySize()
        {
            int nEmpty = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (!m_Items[i].IsValid())
                {
                    nEmpty++;
                }
            }
            return nEmpty;
        }

        /// <summary>
        /// The items of the pack without the empty slots, by data id; stacks of one data id keep
        /// their slot order.
        /// </summary>
        public List<Item> GetSortedList()
        {
            List<Item> items = new List<Item>();
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].IsValid())
                {
                    items.Add(m_Items[i]);
                }
            }
            // List.Sort is not stable, so ties are broken by the slot index.
            items.Sort(delegate(Item a, Item b)
            {
                int nResult = a.DataID.CompareTo(b.DataID);
                return 0 != nResult ? nResult : m_Items.IndexOf(a).CompareTo(m_Items.IndexOf(b));
            });
            return items;
        }

        /// <summary>
        /// True when two stacks of one data id and bind state differ only in the time they can be
        /// traded again (stall time), so tidying the pack could merge them.
        /// </summary>
        public bool HasStallTimeToOverlap()
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                Item a = m_Items[i];
                if (!a.IsValid())
                {
                    continue;
                }
                for (int j = i + 1; j < m_Items.Count; j++)
                {
                    Item b = m_Items[j];
                    if (b.IsValid() && b.DataID == a.DataID && b.Bind == a.Bind && b.CanTradeTime != a.CanTradeTime)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Empties every slot and forgets the new items.
        /// </summary>
        public void CleanUp()
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                m_Items[i].CleanUp();
            }
            m_NewItemList.Clear();
        }
    }
}
