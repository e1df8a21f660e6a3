/// <summary>
/// Packs a CG_MASTER_PROCESS message. Fill it through data, then call GetPacketArray, which
/// serializes the message's fields as they are at that call.
/// </summary>
public class CG_MASTER_PROCESS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MASTER_PROCESS m_packet = new ProtobufPacket.CG_MASTER_PROCESS();
	public CG_MASTER_PROCESS_PAK()
	{
	}

	public ProtobufPacket.CG_MASTER_PROCESS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MASTER_PROCESS;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MASTER_PROCESS.SerializeToBytes(m_packet);
	}

}
