public partial class Family
{
    public partial class FamilyRecord
    {
        /// <summary>
        /// What a family record tells (m_Type). FAMILY_RECORD_EVENT.FAMILY_RECORD_NONE is the empty
        /// record; the kinds follow it in order.
        /// </summary>
        public enum RecordType
        {
            RecordType_Create = 1,      // 创建家族
            RecordType_Join,            // 加入
            RecordType_Kick,            // 踢出
            RecordType_SetVIce,         // 任命副族长
            RecordType_ReSetVice,       // 取消任命副族长
            RecordType_Leave,           // 离开家族
            RecordType_ChiefChange,     // 转让族长
            RecordType_Merge,           // 家族联盟
        }
    }
}
