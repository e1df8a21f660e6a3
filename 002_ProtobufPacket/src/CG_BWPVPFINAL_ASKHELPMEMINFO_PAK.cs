/// <summary>
/// Keeps one CG_BWPVPFINAL_ASKHELPMEMINFO message for the packet's lifetime. Set fields through
/// data before calling GetPacketArray, because the serializer only sees values present at that
/// moment.
/// </summary>
public class CG_BWPVPFINAL_ASKHELPMEMINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPVPFINAL_ASKHELPMEMINFO m_packet = new ProtobufPacket.CG_BWPVPFINAL_ASKHELPMEMINFO();
	public CG_BWPVPFINAL_ASKHELPMEMINFO_PAK()
	{
	}

	public ProtobufPacket.CG_BWPVPFINAL_ASKHELPMEMINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BWPVPFINAL_ASKHELPMEMINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPVPFINAL_ASKHELPMEMINFO.SerializeToBytes(m_packet);
	}

}
