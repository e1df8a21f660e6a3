/// <summary>
/// Wraps the CG_TELEPORT_INSCENE protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_TELEPORT_INSCENE id.
/// </summary>
public class CG_TELEPORT_INSCENE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TELEPORT_INSCENE m_packet = new ProtobufPacket.CG_TELEPORT_INSCENE();
	public CG_TELEPORT_INSCENE_PAK()
	{
	}

	public ProtobufPacket.CG_TELEPORT_INSCENE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TELEPORT_INSCENE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TELEPORT_INSCENE.SerializeToBytes(m_packet);
	}

}
