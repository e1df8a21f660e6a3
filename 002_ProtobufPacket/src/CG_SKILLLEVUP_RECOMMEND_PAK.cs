/// <summary>
/// Keep CG_SKILLLEVUP_RECOMMEND as both ID and serializer type so header and body always agree.
/// </summary>
public class CG_SKILLLEVUP_RECOMMEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SKILLLEVUP_RECOMMEND m_packet = new ProtobufPacket.CG_SKILLLEVUP_RECOMMEND();
	public CG_SKILLLEVUP_RECOMMEND_PAK()
	{
	}

	public ProtobufPacket.CG_SKILLLEVUP_RECOMMEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SKILLLEVUP_RECOMMEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SKILLLEVUP_RECOMMEND.SerializeToBytes(m_packet);
	}

}
