/// <summary>
/// Carries a CG_POWERUPTIPS_OPT message created with the wrapper. data exposes it for edits, and
/// GetPacketArray serializes it for the CG_POWERUPTIPS_OPT ID.
/// </summary>
public class CG_POWERUPTIPS_OPT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_POWERUPTIPS_OPT m_packet = new ProtobufPacket.CG_POWERUPTIPS_OPT();
	public CG_POWERUPTIPS_OPT_PAK()
	{
	}

	public ProtobufPacket.CG_POWERUPTIPS_OPT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_POWERUPTIPS_OPT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_POWERUPTIPS_OPT.SerializeToBytes(m_packet);
	}

}
