/// <summary>
/// Carries one CG_SET_SOCIALUI_IS_NEEDTO_UPDATE message built at construction. Callers fill it
/// through data, then GetPacketArray serializes it for the ID that GetMessageID casts from the CG
/// enum.
/// </summary>
public class CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SET_SOCIALUI_IS_NEEDTO_UPDATE m_packet = new ProtobufPacket.CG_SET_SOCIALUI_IS_NEEDTO_UPDATE();
	public CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK()
	{
	}

	public ProtobufPacket.CG_SET_SOCIALUI_IS_NEEDTO_UPDATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SET_SOCIALUI_IS_NEEDTO_UPDATE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SET_SOCIALUI_IS_NEEDTO_UPDATE.SerializeToBytes(m_packet);
	}

}
