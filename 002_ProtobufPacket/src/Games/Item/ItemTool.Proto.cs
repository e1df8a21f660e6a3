namespace Games.Item
{
    /// <summary>
    /// Building items from the server's protocol records.
    /// </summary>
    public static partial class ItemTool
    {
        /// <summary>
        /// Fills the item from the server's record. An empty record (no data id) empties the item.
        /// The fixed fields come first; the rest the item keeps in dynamicdata (Item.DYNAMIC_*).
        /// </summary>
        public static void BuildFromProtoItem(ref Item item, ProtobufPacket._ITEM protoItem)
        {
            if (null == item)
            {
                item = new Item();
            }
            item.CleanUp();
            if (null == protoItem || !protoItem.has_dataid || protoItem.dataid < 0)
            {
                return;
            }
            item.DataID = protoItem.dataid;
            item.Guid = protoItem.guid;
            item.StackCount = protoItem.stackcount;
            item.Bind = protoItem.bindflag;
            item.RefineLevel = protoItem.refinelevel;
            item.CreateTime = protoItem.createtime;
            item.SetDynamicData(protoItem.dynamicdata);
        }
    }
}
