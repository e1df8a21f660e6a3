/// <summary>
/// Carries one CG_REQUEST_INTERACT message that data hands out for filling. GetPacketArray
/// serializes it as it stands when called.
/// </summary>
public class CG_REQUEST_INTERACT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQUEST_INTERACT m_packet = new ProtobufPacket.CG_REQUEST_INTERACT();
	public CG_REQUEST_INTERACT_PAK()
	{
	}

	public ProtobufPacket.CG_REQUEST_INTERACT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQUEST_INTERACT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQUEST_INTERACT.SerializeToBytes(m_packet);
	}

}
