/*
 * Wraps one CG_FAMILYUNION_INVITE_CONFIRM message created with the wrapper: callers fill it
 * through data, and GetPacketArray serializes whatever fields are set when it is called, paired
 * with the matching CG message id.
 */
namespace ProtobufPacket
{
	public class CG_FAMILYUNION_INVITE_CONFIRM_PAK : ProtoPacket
	{

		private ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM m_packet = new ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM();
		public CG_FAMILYUNION_INVITE_CONFIRM_PAK()
		{
		}

		public ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM data
		{
			get{ return m_packet;}
		}

		public override short GetMessageID()
		{
			return (short)MessageID.CG.CG_FAMILYUNION_INVITE_CONFIRM;
		}

		public override byte[] GetPacketArray()
		{
			return ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM.SerializeToBytes(m_packet);
		}

	}
}
