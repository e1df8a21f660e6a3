/// <summary>
/// Wraps a CG_MOUNT_MOUNT message. data exposes it for filling, and GetPacketArray serializes it
/// for the CG_MOUNT_MOUNT ID.
/// </summary>
public class CG_MOUNT_MOUNT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MOUNT_MOUNT m_packet = new ProtobufPacket.CG_MOUNT_MOUNT();
	public CG_MOUNT_MOUNT_PAK()
	{
	}

	public ProtobufPacket.CG_MOUNT_MOUNT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MOUNT_MOUNT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MOUNT_MOUNT.SerializeToBytes(m_packet);
	}

}
