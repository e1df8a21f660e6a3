/// <summary>
/// Carries a CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE message built at construction. Because data returns
/// the same object each time, edits made there before GetPacketArray are what gets serialized,
/// alongside the short ID from GetMessageID.
/// </summary>
public class CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE m_packet = new ProtobufPacket.CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE();
	public CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE_PAK()
	{
	}

	public ProtobufPacket.CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE.SerializeToBytes(m_packet);
	}

}
