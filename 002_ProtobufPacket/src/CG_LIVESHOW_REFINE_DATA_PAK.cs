/// <summary>
/// Holds one CG_LIVESHOW_REFINE_DATA message created with the object. Callers fill it through data,
/// then GetPacketArray serializes its current contents under the CG_LIVESHOW_REFINE_DATA message
/// ID.
/// </summary>
public class CG_LIVESHOW_REFINE_DATA_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LIVESHOW_REFINE_DATA m_packet = new ProtobufPacket.CG_LIVESHOW_REFINE_DATA();
	public CG_LIVESHOW_REFINE_DATA_PAK()
	{
	}

	public ProtobufPacket.CG_LIVESHOW_REFINE_DATA data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LIVESHOW_REFINE_DATA;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LIVESHOW_REFINE_DATA.SerializeToBytes(m_packet);
	}

}
