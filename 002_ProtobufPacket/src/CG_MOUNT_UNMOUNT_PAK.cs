/// <summary>
/// Holds a CG_MOUNT_UNMOUNT message. Callers set fields through data, then GetPacketArray encodes
/// it for the ID that GetMessageID returns.
/// </summary>
public class CG_MOUNT_UNMOUNT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MOUNT_UNMOUNT m_packet = new ProtobufPacket.CG_MOUNT_UNMOUNT();
	public CG_MOUNT_UNMOUNT_PAK()
	{
	}

	public ProtobufPacket.CG_MOUNT_UNMOUNT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MOUNT_UNMOUNT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MOUNT_UNMOUNT.SerializeToBytes(m_packet);
	}

}
