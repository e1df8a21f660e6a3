/// <summary>
/// Owns a CG_ASKOTHEROLE_VIEWINFO message created at construction. Callers fill it via data, and
/// GetPacketArray then serializes it, so the order is fill first, serialize second.
/// </summary>
public class CG_ASKOTHEROLE_VIEWINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASKOTHEROLE_VIEWINFO m_packet = new ProtobufPacket.CG_ASKOTHEROLE_VIEWINFO();
	public CG_ASKOTHEROLE_VIEWINFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASKOTHEROLE_VIEWINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASKOTHEROLE_VIEWINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASKOTHEROLE_VIEWINFO.SerializeToBytes(m_packet);
	}

}
