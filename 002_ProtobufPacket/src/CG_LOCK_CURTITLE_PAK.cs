/// <summary>
/// Sends a CG_LOCK_CURTITLE message. Callers populate the instance exposed by data first, because
/// GetPacketArray serializes it as it stands when called.
/// </summary>
public class CG_LOCK_CURTITLE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LOCK_CURTITLE m_packet = new ProtobufPacket.CG_LOCK_CURTITLE();
	public CG_LOCK_CURTITLE_PAK()
	{
	}

	public ProtobufPacket.CG_LOCK_CURTITLE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LOCK_CURTITLE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LOCK_CURTITLE.SerializeToBytes(m_packet);
	}

}
