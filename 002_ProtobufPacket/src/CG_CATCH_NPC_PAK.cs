/// <summary>
/// Pairs a CG_CATCH_NPC message with its MessageID.CG value. Callers fill data, and GetPacketArray
/// then encodes the message's current contents.
/// </summary>
public class CG_CATCH_NPC_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CATCH_NPC m_packet = new ProtobufPacket.CG_CATCH_NPC();
	public CG_CATCH_NPC_PAK()
	{
	}

	public ProtobufPacket.CG_CATCH_NPC data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CATCH_NPC;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CATCH_NPC.SerializeToBytes(m_packet);
	}

}
