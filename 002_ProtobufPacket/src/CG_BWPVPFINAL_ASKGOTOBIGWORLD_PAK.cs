/// <summary>
/// Pairs a CG_BWPVPFINAL_ASKGOTOBIGWORLD message with its MessageID.CG value narrowed to short.
/// Callers fill the message via data first, then GetPacketArray encodes its current fields.
/// </summary>
public class CG_BWPVPFINAL_ASKGOTOBIGWORLD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPVPFINAL_ASKGOTOBIGWORLD m_packet = new ProtobufPacket.CG_BWPVPFINAL_ASKGOTOBIGWORLD();
	public CG_BWPVPFINAL_ASKGOTOBIGWORLD_PAK()
	{
	}

	public ProtobufPacket.CG_BWPVPFINAL_ASKGOTOBIGWORLD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BWPVPFINAL_ASKGOTOBIGWORLD;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPVPFINAL_ASKGOTOBIGWORLD.SerializeToBytes(m_packet);
	}

}
