/// <summary>
/// Holds a CG_REPLY_INTERACT message created with the object. Callers fill it via data, then
/// GetPacketArray serializes it for the matching ID.
/// </summary>
public class CG_REPLY_INTERACT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REPLY_INTERACT m_packet = new ProtobufPacket.CG_REPLY_INTERACT();
	public CG_REPLY_INTERACT_PAK()
	{
	}

	public ProtobufPacket.CG_REPLY_INTERACT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REPLY_INTERACT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REPLY_INTERACT.SerializeToBytes(m_packet);
	}

}
