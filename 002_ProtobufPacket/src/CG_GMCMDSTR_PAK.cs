/// <summary>
/// Pairs the CG_GMCMDSTR ID with one message instance; fill it through data before GetPacketArray,
/// which serializes exactly that instance.
/// </summary>
public class CG_GMCMDSTR_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GMCMDSTR m_packet = new ProtobufPacket.CG_GMCMDSTR();
	public CG_GMCMDSTR_PAK()
	{
	}

	public ProtobufPacket.CG_GMCMDSTR data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GMCMDSTR;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GMCMDSTR.SerializeToBytes(m_packet);
	}

}
