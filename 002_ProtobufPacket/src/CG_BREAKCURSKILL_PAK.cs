/// <summary>
/// Owns a CG_BREAKCURSKILL message, exposed by reference through data. GetPacketArray encodes its
/// current state, and GetMessageID supplies the short ID.
/// </summary>
public class CG_BREAKCURSKILL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BREAKCURSKILL m_packet = new ProtobufPacket.CG_BREAKCURSKILL();
	public CG_BREAKCURSKILL_PAK()
	{
	}

	public ProtobufPacket.CG_BREAKCURSKILL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BREAKCURSKILL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BREAKCURSKILL.SerializeToBytes(m_packet);
	}

}
