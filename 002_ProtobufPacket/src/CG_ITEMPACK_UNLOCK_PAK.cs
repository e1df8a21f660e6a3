/// <summary>
/// Wraps a CG_ITEMPACK_UNLOCK message that data returns by reference; GetPacketArray serializes
/// that instance as it stands and GetMessageID supplies the matching CG ID.
/// </summary>
public class CG_ITEMPACK_UNLOCK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ITEMPACK_UNLOCK m_packet = new ProtobufPacket.CG_ITEMPACK_UNLOCK();
	public CG_ITEMPACK_UNLOCK_PAK()
	{
	}

	public ProtobufPacket.CG_ITEMPACK_UNLOCK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ITEMPACK_UNLOCK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ITEMPACK_UNLOCK.SerializeToBytes(m_packet);
	}

}
