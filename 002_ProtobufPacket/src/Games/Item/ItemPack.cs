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
