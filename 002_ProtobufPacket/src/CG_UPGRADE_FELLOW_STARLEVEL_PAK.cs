/// <summary>
/// Wraps the CG_UPGRADE_FELLOW_STARLEVEL protobuf message as a ProtoPacket. data always returns the
/// same message instance, which GetPacketArray serializes under the CG_UPGRADE_FELLOW_STARLEVEL id.
/// </summary>
public class CG_UPGRADE_FELLOW_STARLEVEL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_UPGRADE_FELLOW_STARLEVEL m_packet = new ProtobufPacket.CG_UPGRADE_FELLOW_STARLEVEL();
	public CG_UPGRADE_FELLOW_STARLEVEL_PAK()
	{
	}

	public ProtobufPacket.CG_UPGRADE_FELLOW_STARLEVEL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_UPGRADE_FELLOW_STARLEVEL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_UPGRADE_FELLOW_STARLEVEL.SerializeToBytes(m_packet);
	}

}
