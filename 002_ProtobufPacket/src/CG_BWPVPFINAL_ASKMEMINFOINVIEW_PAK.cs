/// <summary>
/// Owns a single CG_BWPVPFINAL_ASKMEMINFOINVIEW message, exposed by reference. GetPacketArray
/// serializes whatever callers have set through data, and GetMessageID casts the matching enum
/// value to short for the ID.
/// </summary>
public class CG_BWPVPFINAL_ASKMEMINFOINVIEW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPVPFINAL_ASKMEMINFOINVIEW m_packet = new ProtobufPacket.CG_BWPVPFINAL_ASKMEMINFOINVIEW();
	public CG_BWPVPFINAL_ASKMEMINFOINVIEW_PAK()
	{
	}

	public ProtobufPacket.CG_BWPVPFINAL_ASKMEMINFOINVIEW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BWPVPFINAL_ASKMEMINFOINVIEW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPVPFINAL_ASKMEMINFOINVIEW.SerializeToBytes(m_packet);
	}

}
