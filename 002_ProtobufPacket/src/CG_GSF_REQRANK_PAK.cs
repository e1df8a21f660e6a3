/// <summary>
/// Wraps one CG_GSF_REQRANK message created with the object; GetPacketArray serializes whatever has
/// been set through data at the time it runs.
/// </summary>
public class CG_GSF_REQRANK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GSF_REQRANK m_packet = new ProtobufPacket.CG_GSF_REQRANK();
	public CG_GSF_REQRANK_PAK()
	{
	}

	public ProtobufPacket.CG_GSF_REQRANK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GSF_REQRANK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GSF_REQRANK.SerializeToBytes(m_packet);
	}

}
