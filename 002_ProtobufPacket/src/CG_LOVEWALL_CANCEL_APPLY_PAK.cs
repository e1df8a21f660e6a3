/// <summary>
/// Builds a CG_LOVEWALL_CANCEL_APPLY packet. The message object lives as long as this wrapper, is
/// edited through data, and is serialized by GetPacketArray under its CG ID.
/// </summary>
public class CG_LOVEWALL_CANCEL_APPLY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LOVEWALL_CANCEL_APPLY m_packet = new ProtobufPacket.CG_LOVEWALL_CANCEL_APPLY();
	public CG_LOVEWALL_CANCEL_APPLY_PAK()
	{
	}

	public ProtobufPacket.CG_LOVEWALL_CANCEL_APPLY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LOVEWALL_CANCEL_APPLY;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LOVEWALL_CANCEL_APPLY.SerializeToBytes(m_packet);
	}

}
