/// <summary>
/// Wraps the CG_UNLOCK_FELLOW_PACK protobuf message as a ProtoPacket. data returns the one message
/// instance, and GetPacketArray serializes it under the CG_UNLOCK_FELLOW_PACK id.
/// </summary>
public class CG_UNLOCK_FELLOW_PACK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_UNLOCK_FELLOW_PACK m_packet = new ProtobufPacket.CG_UNLOCK_FELLOW_PACK();
	public CG_UNLOCK_FELLOW_PACK_PAK()
	{
	}

	public ProtobufPacket.CG_UNLOCK_FELLOW_PACK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_UNLOCK_FELLOW_PACK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_UNLOCK_FELLOW_PACK.SerializeToBytes(m_packet);
	}

}
