/// <summary>
/// Pairs a CG_ASK_SELFROLEVIEWINFO message with its MessageID.CG value. Fields set through data are
/// serialized by GetPacketArray, and the enum is narrowed to short for the ID.
/// </summary>
public class CG_ASK_SELFROLEVIEWINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_SELFROLEVIEWINFO m_packet = new ProtobufPacket.CG_ASK_SELFROLEVIEWINFO();
	public CG_ASK_SELFROLEVIEWINFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_SELFROLEVIEWINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_SELFROLEVIEWINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_SELFROLEVIEWINFO.SerializeToBytes(m_packet);
	}

}
