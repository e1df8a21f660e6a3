/// <summary>
/// Wraps one CG_LIVESHOW_LEAVE_ROOM message created with the object; set fields through data before
/// GetPacketArray, which serializes the held instance, while GetMessageID reports the
/// CG_LIVESHOW_LEAVE_ROOM ID.
/// </summary>
public class CG_LIVESHOW_LEAVE_ROOM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LIVESHOW_LEAVE_ROOM m_packet = new ProtobufPacket.CG_LIVESHOW_LEAVE_ROOM();
	public CG_LIVESHOW_LEAVE_ROOM_PAK()
	{
	}

	public ProtobufPacket.CG_LIVESHOW_LEAVE_ROOM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LIVESHOW_LEAVE_ROOM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LIVESHOW_LEAVE_ROOM.SerializeToBytes(m_packet);
	}

}
