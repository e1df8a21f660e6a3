/// <summary>
/// Holds a CG_LIVESHOW_PRESENT message that data hands out by reference; GetPacketArray serializes
/// its contents at call time, and GetMessageID casts the CG_LIVESHOW_PRESENT enum to short.
/// </summary>
public class CG_LIVESHOW_PRESENT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LIVESHOW_PRESENT m_packet = new ProtobufPacket.CG_LIVESHOW_PRESENT();
	public CG_LIVESHOW_PRESENT_PAK()
	{
	}

	public ProtobufPacket.CG_LIVESHOW_PRESENT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LIVESHOW_PRESENT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LIVESHOW_PRESENT.SerializeToBytes(m_packet);
	}

}
