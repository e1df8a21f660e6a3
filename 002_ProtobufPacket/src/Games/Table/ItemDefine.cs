namespace Games.Table
{
    /// <summary>
    /// Item classes and sub classes as the ClassID/SubClassID columns of the common item table
    /// hold them, and pack ids as the server's item messages carry them.
    /// </summary>
    public class ItemDefine
    {
        public enum ItemType
        {
            ITEM_TYPE_INVALID = -1,
            ITEM_TYPE_EQUIP = 1,
            ITEM_TYPE_VALUABLES = 2,
            ITEM_TYPE_FASHION = 7,
            ITEM_TYPE_MOUNT_WARRANT = 8,
            ITEM_TYPE_TRANSSTONE = 9,
        }

        public const int ItemClass_Fashion = (int)ItemType.ITEM_TYPE_FASHION;
        public const int ItemClass_Mount = (int)ItemType.ITEM_TYPE_MOUNT_WARRANT;
        public const int ItemClass_TransStone = (int)ItemType.ITEM_TYPE_TRANSSTONE;

        /// <summary>
        /// Sub classes of the valuables class.
        /// </summary>
        public enum ValuablesType
        {
            VALUABLES_JEMSTONE = 3,
            VALUABLES_FELLOWSKILLBOOK = 8,
        }

        /// <summary>
        /// Pack ids, the same as ItemPack.Type.
        /// </summary>
        public enum INDEX_APPEND
        {
            BACKPACK = 0,
            EQUIPPACK = 1,
        }
    }
}
