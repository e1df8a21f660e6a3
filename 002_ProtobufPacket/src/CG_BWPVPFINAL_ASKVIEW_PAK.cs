/// <summary>
/// Wraps a CG_BWPVPFINAL_ASKVIEW message created with the instance. Fill it via data, then
/// GetPacketArray turns its current state into bytes sent under GetMessageID's ID.
/// </summary>
public class CG_BWPVPFINAL_ASKVIEW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPVPFINAL_ASKVIEW m_packet = new ProtobufPacket.CG_BWPVPFINAL_ASKVIEW();
	public CG_BWPVPFINAL_ASKVIEW_PAK()
	{
	}

	public ProtobufPacket.CG_BWPVPFINAL_ASKVIEW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BWPVPFINAL_ASKVIEW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPVPFINAL_ASKVIEW.SerializeToBytes(m_packet);
	}

}
