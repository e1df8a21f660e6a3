/// <summary>
/// Pairs a CG_ENTER_YAOSHOUTUXI message with its MessageID.CG value narrowed to short. Populate the
/// message via data first; GetPacketArray then serializes its current contents.
/// </summary>
public class CG_ENTER_YAOSHOUTUXI_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ENTER_YAOSHOUTUXI m_packet = new ProtobufPacket.CG_ENTER_YAOSHOUTUXI();
	public CG_ENTER_YAOSHOUTUXI_PAK()
	{
	}

	public ProtobufPacket.CG_ENTER_YAOSHOUTUXI data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ENTER_YAOSHOUTUXI;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ENTER_YAOSHOUTUXI.SerializeToBytes(m_packet);
	}

}
