/// <summary>
/// Carries a single CG_INVITE_PVP message exposed through data; GetPacketArray serializes its
/// current fields, so set them before calling it.
/// </summary>
public class CG_INVITE_PVP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_INVITE_PVP m_packet = new ProtobufPacket.CG_INVITE_PVP();
	public CG_INVITE_PVP_PAK()
	{
	}

	public ProtobufPacket.CG_INVITE_PVP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_INVITE_PVP;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_INVITE_PVP.SerializeToBytes(m_packet);
	}

}
