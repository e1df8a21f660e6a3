using System.Collections.Generic;
using Games.GlobeDefine;

namespace Games.Item
{
    /// <summary>
    /// Item helpers shared by the packs and the screens: building an item from its protocol
    /// record, filtering a pack, mapping the equipment bar and wording times.
    /// </summary>
    public static partial class ItemTool
    {
        /// <summary>
        /// Equipment slot (EquipPackSlot) shown by each widget of the role/backpack equipment bar:
        /// the left column from the weapon down to the shoes, then the right column from the
        /// necklace down to the talisman.
        /// </summary>
        private static readonly int[] m_EquipBackUIToData =
        {
            (int)EquipPackSlot.Slot_WEAPON,
            (int)EquipPackSlot.Slot_HAT,
            (int)EquipPackSlot.Slot_ARMOR,
            (int)EquipPackSlot.Slot_PANTS,
            (int)EquipPackSlot.Slot_GLOVE,
            (int)EquipPackSlot.Slot_SHOES,
            (int)EquipPackSlot.Slot_NECKLACE,
            (int)EquipPackSlot.Slot_RING,
            (int)EquipPackSlot.Slot_AMULET,
            (int)EquipPackSlot.Slot_JADE,
            (int)EquipPackSlot.Slot_TALISMAN,
        };

        /// <summary>The equip pack index a bar widget shows; -1 for a widget past the bar.</summary>
        public static int EquipBackUIIndexToDataIndex(int nUIIndex)
        {
            if (nUIIndex < 0 || nUIIndex >= m_EquipBackUIToData.Length)
            {
                return -1;
            }
            return m_EquipBackUIToData[nUIIndex];
        }

        /// <summary>
        /// The items of one class and sub class in the pack, in slot order.
        /// </summary>
        public static List<Item> ItemFilter(ItemPack pack, int nClass, int nSubClass)
        {
            List<Item> items = new List<Item>();
            if (null == pack)
            {
                return items;
            }
            for (int i = 0; i < pack.ContainerSize; i++)
            {
                Item item = pack.GetItem(i);
                if (null != item && item.IsValid() && item.GetClass() == nClass && item.GetSubClass() == nSubClass)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// A time span in seconds as days and hours, hours and minutes, or minutes (at least one
        /// minute while any time is left).
        /// </summary>
        public static string GetItemLeftNoTradeTimeStr(long nSeconds)
        {
            if (nSeconds <= 0)
            {
                return "0分钟";
            }
            long nDay = nSeconds / 86400;
            long nHour = nSeconds % 86400 / 3600;
            long nMin = nSeconds % 3600 / 60;
            if (nDay > 0)
            {
                return string.Format("{0}天{1}小时", nDay, nHour);
            }
            if (nHour > 0)
            {
                return string.Format("{0}小时{1}分钟", nHour, nMin);
            }
            return string.Format("{0}分钟", nMin > 0 ? nMin : 1);
        }
    }
}
