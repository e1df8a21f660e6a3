/// <summary>
/// Wraps one CG_SAVE_PLAYER_PERSONALTEXTSIGN message. Callers fill it through data, and
/// GetPacketArray serializes its fields as they stand for the ID that GetMessageID returns.
/// </summary>
public class CG_SAVE_PLAYER_PERSONALTEXTSIGN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SAVE_PLAYER_PERSONALTEXTSIGN m_packet = new ProtobufPacket.CG_SAVE_PLAYER_PERSONALTEXTSIGN();
	public CG_SAVE_PLAYER_PERSONALTEXTSIGN_PAK()
	{
	}

	public ProtobufPacket.CG_SAVE_PLAYER_PERSONALTEXTSIGN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SAVE_PLAYER_PERSONALTEXTSIGN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SAVE_PLAYER_PERSONALTEXTSIGN.SerializeToBytes(m_packet);
	}

}
