/// <summary>
/// The server's answers about the common data.
/// </summary>
public partial class PlayerCommonData
{
    /// <summary>The server's answer to the oldest flag asked.</summary>
    public static void HandlePacket(ProtobufPacket.GC_ASK_COMMONFLAG_RET packet)
    {
        if (null != packet && m_AskedFlags.Count > 0)
        {
            m_AskedFlags.Dequeue();
        }
    }
}
