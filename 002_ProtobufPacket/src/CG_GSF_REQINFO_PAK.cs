/// <summary>
/// Keeps a single CG_GSF_REQINFO message; callers edit it via data, then GetPacketArray serializes
/// it under the ID GetMessageID returns.
/// </summary>
public class CG_GSF_REQINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GSF_REQINFO m_packet = new ProtobufPacket.CG_GSF_REQINFO();
	public CG_GSF_REQINFO_PAK()
	{
	}

	public ProtobufPacket.CG_GSF_REQINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GSF_REQINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GSF_REQINFO.SerializeToBytes(m_packet);
	}

}
