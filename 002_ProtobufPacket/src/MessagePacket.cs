/*
 * Wraps a series of protobuf request messages, one ProtoPacket subclass per message type, each
 * pairing its message with a fixed numeric id. Every class creates one message instance along with
 * the object and exposes it through a read-only data property. GetMessageID returns the class's
 * hardcoded id, and GetPacketArray serializes the current message through that message type's
 * static SerializeToBytes. Fields set through data before GetPacketArray runs are what get
 * encoded. The classes share no state, and their ids rise in declaration order from 938 to 1034,
 * with gaps.
 */
using UnityEngine;
/// <summary>
/// Pairs a CG_REVERT_REFEINE_LEVEL message with id 938. Every class below has the same four members
/// and differs only in the message type and the id, so the two are kept together only by sitting in
/// the same class.
/// </summary>
public class CG_REVERT_REFEINE_LEVEL_PAK : ProtoPacket
{

	/// <summary>
	/// The field initializer runs before the empty constructor body, and nothing in the class
	/// assigns m_packet again. So data on any instance of this class returns the message made here.
	/// </summary>
	private ProtobufPacket.CG_REVERT_REFEINE_LEVEL m_packet = new ProtobufPacket.CG_REVERT_REFEINE_LEVEL();
	public CG_REVERT_REFEINE_LEVEL_PAK()
	{
	}

	/// <summary>
	/// Returns m_packet itself on every read. With no setter, callers can read the message but
	/// cannot swap in a different instance.
	/// </summary>
	public ProtobufPacket.CG_REVERT_REFEINE_LEVEL data
	{
		get{ return m_packet;}
	}

	/// <summary>
	/// A constant returned whatever the message holds. 938 fits easily in a short, whose range is
	/// -32768 to 32767, as does every id in this file up to 1034.
	/// </summary>
	public override short GetMessageID()
	{
		return 938;
	}

	/// <summary>
	/// Serializes m_packet as it stands at call time. If fields change through data and this is
	/// called again, the result is built from the updated message.
	/// </summary>
	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REVERT_REFEINE_LEVEL.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Same shape as the class above, with the next id, 939.
/// </summary>
public class CG_QUEST_CHANGETOBIGWORLD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_QUEST_CHANGETOBIGWORLD m_packet = new ProtobufPacket.CG_QUEST_CHANGETOBIGWORLD();
	public CG_QUEST_CHANGETOBIGWORLD_PAK()
	{
	}

	public ProtobufPacket.CG_QUEST_CHANGETOBIGWORLD data
	{
		get{ return m_packet;}
	}

	/// <summary>
	/// Returned as a literal rather than derived from the message. Editing only this number changes
	/// how the payload is labelled but leaves the bytes from GetPacketArray unchanged.
	/// </summary>
	public override short GetMessageID()
	{
		return 939;
	}

	/// <summary>
	/// Each call runs CG_QUEST_CHANGETOBIGWORLD.SerializeToBytes on the held instance. Nothing in
	/// the class caches the result between calls.
	/// </summary>
	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_QUEST_CHANGETOBIGWORLD.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_BACK_AWARD_PAK : ProtoPacket
{

	/// <summary>
	/// The wrapper owns exactly one message for its lifetime. Sending a request with different
	/// contents means either refilling this one through data or constructing another wrapper.
	/// </summary>
	private ProtobufPacket.CG_ASK_BACK_AWARD m_packet = new ProtobufPacket.CG_ASK_BACK_AWARD();
	public CG_ASK_BACK_AWARD_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BACK_AWARD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// Id 940, one above the previous class; the first three classes use consecutive ids 938,
		// 939 and 940.
		return 940;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_BACK_AWARD.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Wraps CG_ASK_BACK_LOGIN_AWARD under id 941, following CG_ASK_BACK_AWARD at 940.
/// </summary>
public class CG_ASK_BACK_LOGIN_AWARD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_BACK_LOGIN_AWARD m_packet = new ProtobufPacket.CG_ASK_BACK_LOGIN_AWARD();
	public CG_ASK_BACK_LOGIN_AWARD_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BACK_LOGIN_AWARD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return 941;
	}

	public override byte[] GetPacketArray()
	{
		// The message type named here must match the type of m_packet for the call to compile,
		// which keeps each wrapper serializing only its own message type.
		return ProtobufPacket.CG_ASK_BACK_LOGIN_AWARD.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_SOARPREHEAT_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_SOARPREHEAT_INFO m_packet = new ProtobufPacket.CG_ASK_SOARPREHEAT_INFO();
	public CG_ASK_SOARPREHEAT_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_SOARPREHEAT_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 942. The next class returns 944, so the id sequence jumps by two at this point.
		return 942;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_SOARPREHEAT_INFO.SerializeToBytes(m_packet);
	}

}
public class CG_GET_SOARINGREWARD_BYINDEX_PAK : ProtoPacket
{

	/// <summary>
	/// If no field is set through data before serializing, the default instance built here is what
	/// GetPacketArray encodes.
	/// </summary>
	private ProtobufPacket.CG_GET_SOARINGREWARD_BYINDEX m_packet = new ProtobufPacket.CG_GET_SOARINGREWARD_BYINDEX();
	public CG_GET_SOARINGREWARD_BYINDEX_PAK()
	{
	}

	public ProtobufPacket.CG_GET_SOARINGREWARD_BYINDEX data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 944, two above the previous class's 942.
		return 944;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GET_SOARINGREWARD_BYINDEX.SerializeToBytes(m_packet);
	}

}
public class CG_QUEST_CHANGETO_ORIGINWORLD_PAK : ProtoPacket
{

	/// <summary>
	/// Created once per wrapper object, so two CG_QUEST_CHANGETO_ORIGINWORLD_PAK instances hold
	/// separate messages and filling one leaves the other untouched.
	/// </summary>
	private ProtobufPacket.CG_QUEST_CHANGETO_ORIGINWORLD m_packet = new ProtobufPacket.CG_QUEST_CHANGETO_ORIGINWORLD();
	public CG_QUEST_CHANGETO_ORIGINWORLD_PAK()
	{
	}

	public ProtobufPacket.CG_QUEST_CHANGETO_ORIGINWORLD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 945. Together with 939 above, this gives two world-change wrappers whose ids differ by
		// six.
		return 945;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_QUEST_CHANGETO_ORIGINWORLD.SerializeToBytes(m_packet);
	}

}
public class CG_REQ_WORLD_GROUPINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_WORLD_GROUPINFO m_packet = new ProtobufPacket.CG_REQ_WORLD_GROUPINFO();
	public CG_REQ_WORLD_GROUPINFO_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_WORLD_GROUPINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 946. The following class returns 948, another step of two.
		return 946;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_WORLD_GROUPINFO.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Wraps CG_EQUIP_POLISH under id 948.
/// </summary>
public class CG_EQUIP_POLISH_PAK : ProtoPacket
{

	private ProtobufPacket.CG_EQUIP_POLISH m_packet = new ProtobufPacket.CG_EQUIP_POLISH();
	public CG_EQUIP_POLISH_PAK()
	{
	}

	public ProtobufPacket.CG_EQUIP_POLISH data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return 948;
	}

	public override byte[] GetPacketArray()
	{
		// Serialization happens here, not in the constructor, so the message can be filled at any
		// point between construction and this call.
		return ProtobufPacket.CG_EQUIP_POLISH.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_AUTOTEAM_BW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_AUTOTEAM_BW m_packet = new ProtobufPacket.CG_ASK_AUTOTEAM_BW();
	public CG_ASK_AUTOTEAM_BW_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_AUTOTEAM_BW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 951. The jump from 948 skips 949 and 950.
		return 951;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_AUTOTEAM_BW.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Pairs with the class above: CG_ASK_AUTOTEAM_QUIT_BW takes 952, directly after CG_ASK_AUTOTEAM_BW
/// at 951.
/// </summary>
public class CG_ASK_AUTOTEAM_QUIT_BW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_AUTOTEAM_QUIT_BW m_packet = new ProtobufPacket.CG_ASK_AUTOTEAM_QUIT_BW();
	public CG_ASK_AUTOTEAM_QUIT_BW_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_AUTOTEAM_QUIT_BW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return 952;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_AUTOTEAM_QUIT_BW.SerializeToBytes(m_packet);
	}

}
public class CG_PEIYUAN_REQ_ADD_ADDITION_ATTR_PAK : ProtoPacket
{

	/// <summary>
	/// Initialized inline like every other m_packet in this file, so the constructor needs no body.
	/// </summary>
	private ProtobufPacket.CG_PEIYUAN_REQ_ADD_ADDITION_ATTR m_packet = new ProtobufPacket.CG_PEIYUAN_REQ_ADD_ADDITION_ATTR();
	public CG_PEIYUAN_REQ_ADD_ADDITION_ATTR_PAK()
	{
	}

	public ProtobufPacket.CG_PEIYUAN_REQ_ADD_ADDITION_ATTR data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 954, after 952 in the previous class.
		return 954;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_PEIYUAN_REQ_ADD_ADDITION_ATTR.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Takes id 955, adjacent to the ADD_ADDITION_ATTR wrapper at 954.
/// </summary>
public class CG_PEIYUAN_REQ_RESET_ADDITION_ATTR_PAK : ProtoPacket
{

	private ProtobufPacket.CG_PEIYUAN_REQ_RESET_ADDITION_ATTR m_packet = new ProtobufPacket.CG_PEIYUAN_REQ_RESET_ADDITION_ATTR();
	public CG_PEIYUAN_REQ_RESET_ADDITION_ATTR_PAK()
	{
	}

	public ProtobufPacket.CG_PEIYUAN_REQ_RESET_ADDITION_ATTR data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 955. The next class jumps to 961.
		return 955;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_PEIYUAN_REQ_RESET_ADDITION_ATTR.SerializeToBytes(m_packet);
	}

}
public class CG_STALL_APPEAL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_STALL_APPEAL m_packet = new ProtobufPacket.CG_STALL_APPEAL();
	public CG_STALL_APPEAL_PAK()
	{
	}

	public ProtobufPacket.CG_STALL_APPEAL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 961, six above the previous id.
		return 961;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_STALL_APPEAL.SerializeToBytes(m_packet);
	}

}
public class CG_STALL_REVIEW_DELETE_PAK : ProtoPacket
{

	/// <summary>
	/// Each wrapper's data property exposes this instance and no other.
	/// </summary>
	private ProtobufPacket.CG_STALL_REVIEW_DELETE m_packet = new ProtobufPacket.CG_STALL_REVIEW_DELETE();
	public CG_STALL_REVIEW_DELETE_PAK()
	{
	}

	public ProtobufPacket.CG_STALL_REVIEW_DELETE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 967.
		return 967;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_STALL_REVIEW_DELETE.SerializeToBytes(m_packet);
	}

}
public class CG_PSYCHIC_EXCHANGEPIECE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_PSYCHIC_EXCHANGEPIECE m_packet = new ProtobufPacket.CG_PSYCHIC_EXCHANGEPIECE();
	public CG_PSYCHIC_EXCHANGEPIECE_PAK()
	{
	}

	public ProtobufPacket.CG_PSYCHIC_EXCHANGEPIECE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 975, eight above the previous class's 967.
		return 975;
	}

	public override byte[] GetPacketArray()
	{
		// Calls the static serializer on CG_PSYCHIC_EXCHANGEPIECE rather than any method on
		// ProtoPacket, so encoding depends only on the message type.
		return ProtobufPacket.CG_PSYCHIC_EXCHANGEPIECE.SerializeToBytes(m_packet);
	}

}
public class CG_SPIRITSMATRIX_LEVELUPATTR_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITSMATRIX_LEVELUPATTR m_packet = new ProtobufPacket.CG_SPIRITSMATRIX_LEVELUPATTR();
	public CG_SPIRITSMATRIX_LEVELUPATTR_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITSMATRIX_LEVELUPATTR data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 977.
		return 977;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITSMATRIX_LEVELUPATTR.SerializeToBytes(m_packet);
	}

}
public class CG_PSYCHIC_PIECE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_PSYCHIC_PIECE m_packet = new ProtobufPacket.CG_PSYCHIC_PIECE();
	public CG_PSYCHIC_PIECE_PAK()
	{
	}

	public ProtobufPacket.CG_PSYCHIC_PIECE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 979.
		return 979;
	}

	public override byte[] GetPacketArray()
	{
		// Uses CG_PSYCHIC_PIECE.SerializeToBytes; CG_PSYCHIC_EXCHANGEPIECE above has its own
		// separate serializer call at id 975.
		return ProtobufPacket.CG_PSYCHIC_PIECE.SerializeToBytes(m_packet);
	}

}
public class CG_BWPVPFINAL_REQHELP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPVPFINAL_REQHELP m_packet = new ProtobufPacket.CG_BWPVPFINAL_REQHELP();
	public CG_BWPVPFINAL_REQHELP_PAK()
	{
	}

	public ProtobufPacket.CG_BWPVPFINAL_REQHELP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 982.
		return 982;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPVPFINAL_REQHELP.SerializeToBytes(m_packet);
	}

}
public class CG_SOARING_PREHEAT_RED_READ_PAK : ProtoPacket
{

	/// <summary>
	/// The constructor adds nothing beyond this initializer, so an instance is ready for data
	/// access as soon as new returns.
	/// </summary>
	private ProtobufPacket.CG_SOARING_PREHEAT_RED_READ m_packet = new ProtobufPacket.CG_SOARING_PREHEAT_RED_READ();
	public CG_SOARING_PREHEAT_RED_READ_PAK()
	{
	}

	public ProtobufPacket.CG_SOARING_PREHEAT_RED_READ data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 988.
		return 988;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SOARING_PREHEAT_RED_READ.SerializeToBytes(m_packet);
	}

}
public class CG_BWPP_GOTOBIGWORLD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPP_GOTOBIGWORLD m_packet = new ProtobufPacket.CG_BWPP_GOTOBIGWORLD();
	public CG_BWPP_GOTOBIGWORLD_PAK()
	{
	}

	public ProtobufPacket.CG_BWPP_GOTOBIGWORLD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 991.
		return 991;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPP_GOTOBIGWORLD.SerializeToBytes(m_packet);
	}

}
public class CG_SWORDTEAM_JOIN_OTHERPLAYER_PAK : ProtoPacket
{

	/// <summary>
	/// Held privately; outside code reaches it only through the data getter below.
	/// </summary>
	private ProtobufPacket.CG_SWORDTEAM_JOIN_OTHERPLAYER m_packet = new ProtobufPacket.CG_SWORDTEAM_JOIN_OTHERPLAYER();
	public CG_SWORDTEAM_JOIN_OTHERPLAYER_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_JOIN_OTHERPLAYER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 993. The next three classes use consecutive ids 994 and 995, then 997.
		return 993;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_JOIN_OTHERPLAYER.SerializeToBytes(m_packet);
	}

}
public class CG_GET_REFINE_QILING_AWARD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GET_REFINE_QILING_AWARD m_packet = new ProtobufPacket.CG_GET_REFINE_QILING_AWARD();
	public CG_GET_REFINE_QILING_AWARD_PAK()
	{
	}

	public ProtobufPacket.CG_GET_REFINE_QILING_AWARD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 994.
		return 994;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GET_REFINE_QILING_AWARD.SerializeToBytes(m_packet);
	}

}
public class CG_SET_TREASURE_IS_UPDATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SET_TREASURE_IS_UPDATE m_packet = new ProtobufPacket.CG_SET_TREASURE_IS_UPDATE();
	public CG_SET_TREASURE_IS_UPDATE_PAK()
	{
	}

	public ProtobufPacket.CG_SET_TREASURE_IS_UPDATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 995.
		return 995;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SET_TREASURE_IS_UPDATE.SerializeToBytes(m_packet);
	}

}
public class CG_BUY_TREASURE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BUY_TREASURE m_packet = new ProtobufPacket.CG_BUY_TREASURE();
	public CG_BUY_TREASURE_PAK()
	{
	}

	public ProtobufPacket.CG_BUY_TREASURE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 997. The next class takes 998.
		return 997;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BUY_TREASURE.SerializeToBytes(m_packet);
	}

}
public class CG_SET_TREASURE_RESULT_IS_SEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SET_TREASURE_RESULT_IS_SEND m_packet = new ProtobufPacket.CG_SET_TREASURE_RESULT_IS_SEND();
	public CG_SET_TREASURE_RESULT_IS_SEND_PAK()
	{
	}

	public ProtobufPacket.CG_SET_TREASURE_RESULT_IS_SEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 998, the last id in this file below 1000.
		return 998;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SET_TREASURE_RESULT_IS_SEND.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_BIGWORLDSCENEBOSSINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_BIGWORLDSCENEBOSSINFO m_packet = new ProtobufPacket.CG_ASK_BIGWORLDSCENEBOSSINFO();
	public CG_ASK_BIGWORLDSCENEBOSSINFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BIGWORLDSCENEBOSSINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1000, still far inside the short range.
		return 1000;
	}

	public override byte[] GetPacketArray()
	{
		// Encodes whatever has been written into the message through data up to this point; later
		// edits appear only in a later call's result.
		return ProtobufPacket.CG_ASK_BIGWORLDSCENEBOSSINFO.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_PERSONALREBATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_PERSONALREBATE m_packet = new ProtobufPacket.CG_ASK_PERSONALREBATE();
	public CG_ASK_PERSONALREBATE_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_PERSONALREBATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1002.
		return 1002;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_PERSONALREBATE.SerializeToBytes(m_packet);
	}

}
public class CG_OPEN_GEM_SLOT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_OPEN_GEM_SLOT m_packet = new ProtobufPacket.CG_OPEN_GEM_SLOT();
	public CG_OPEN_GEM_SLOT_PAK()
	{
	}

	public ProtobufPacket.CG_OPEN_GEM_SLOT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1004.
		return 1004;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_OPEN_GEM_SLOT.SerializeToBytes(m_packet);
	}

}
public class CG_REQ_CHANGE_SCENE_SEAMLESS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHANGE_SCENE_SEAMLESS m_packet = new ProtobufPacket.CG_REQ_CHANGE_SCENE_SEAMLESS();
	public CG_REQ_CHANGE_SCENE_SEAMLESS_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHANGE_SCENE_SEAMLESS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1005.
		return 1005;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHANGE_SCENE_SEAMLESS.SerializeToBytes(m_packet);
	}

}
public class CG_REQ_RECHARGESIGN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_RECHARGESIGN m_packet = new ProtobufPacket.CG_REQ_RECHARGESIGN();
	public CG_REQ_RECHARGESIGN_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_RECHARGESIGN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1006.
		return 1006;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_RECHARGESIGN.SerializeToBytes(m_packet);
	}

}
public class CG_RECHARGESCORESHOP_BUY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RECHARGESCORESHOP_BUY m_packet = new ProtobufPacket.CG_RECHARGESCORESHOP_BUY();
	public CG_RECHARGESCORESHOP_BUY_PAK()
	{
	}

	public ProtobufPacket.CG_RECHARGESCORESHOP_BUY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1009. The REQ wrapper that follows takes 1010, so declaration order here tracks the id
		// rather than the name.
		return 1009;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RECHARGESCORESHOP_BUY.SerializeToBytes(m_packet);
	}

}
public class CG_RECHARGESCORESHOP_REQ_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RECHARGESCORESHOP_REQ m_packet = new ProtobufPacket.CG_RECHARGESCORESHOP_REQ();
	public CG_RECHARGESCORESHOP_REQ_PAK()
	{
	}

	public ProtobufPacket.CG_RECHARGESCORESHOP_REQ data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1010, one above the BUY wrapper at 1009.
		return 1010;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RECHARGESCORESHOP_REQ.SerializeToBytes(m_packet);
	}

}
public class CG_FASHION_COLOR_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FASHION_COLOR m_packet = new ProtobufPacket.CG_FASHION_COLOR();
	public CG_FASHION_COLOR_PAK()
	{
	}

	public ProtobufPacket.CG_FASHION_COLOR data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1011.
		return 1011;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FASHION_COLOR.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Wraps CG_FASHION_COLOR_CHANGE under id 1013, two above the CG_FASHION_COLOR wrapper at 1011.
/// </summary>
public class CG_FASHION_COLOR_CHANGE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FASHION_COLOR_CHANGE m_packet = new ProtobufPacket.CG_FASHION_COLOR_CHANGE();
	public CG_FASHION_COLOR_CHANGE_PAK()
	{
	}

	public ProtobufPacket.CG_FASHION_COLOR_CHANGE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return 1013;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FASHION_COLOR_CHANGE.SerializeToBytes(m_packet);
	}

}
public class CG_HONGBAO_FESTIVAL_SEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_HONGBAO_FESTIVAL_SEND m_packet = new ProtobufPacket.CG_HONGBAO_FESTIVAL_SEND();
	public CG_HONGBAO_FESTIVAL_SEND_PAK()
	{
	}

	public ProtobufPacket.CG_HONGBAO_FESTIVAL_SEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1015.
		return 1015;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_HONGBAO_FESTIVAL_SEND.SerializeToBytes(m_packet);
	}

}
public class CG_BIGWORLD_DRAGON_ENTER_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BIGWORLD_DRAGON_ENTER m_packet = new ProtobufPacket.CG_BIGWORLD_DRAGON_ENTER();
	public CG_BIGWORLD_DRAGON_ENTER_PAK()
	{
	}

	public ProtobufPacket.CG_BIGWORLD_DRAGON_ENTER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1016.
		return 1016;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BIGWORLD_DRAGON_ENTER.SerializeToBytes(m_packet);
	}

}
public class CG_BIGWORLD_ASK_DRAGON_LIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BIGWORLD_ASK_DRAGON_LIST m_packet = new ProtobufPacket.CG_BIGWORLD_ASK_DRAGON_LIST();
	public CG_BIGWORLD_ASK_DRAGON_LIST_PAK()
	{
	}

	public ProtobufPacket.CG_BIGWORLD_ASK_DRAGON_LIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1017, directly after the DRAGON_ENTER wrapper at 1016.
		return 1017;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BIGWORLD_ASK_DRAGON_LIST.SerializeToBytes(m_packet);
	}

}
public class CG_SEND_COUPLE_BP_RESULT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SEND_COUPLE_BP_RESULT m_packet = new ProtobufPacket.CG_SEND_COUPLE_BP_RESULT();
	public CG_SEND_COUPLE_BP_RESULT_PAK()
	{
	}

	public ProtobufPacket.CG_SEND_COUPLE_BP_RESULT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1019.
		return 1019;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SEND_COUPLE_BP_RESULT.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_BUY_VALENTINE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_BUY_VALENTINE m_packet = new ProtobufPacket.CG_ASK_BUY_VALENTINE();
	public CG_ASK_BUY_VALENTINE_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BUY_VALENTINE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1021.
		return 1021;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_BUY_VALENTINE.SerializeToBytes(m_packet);
	}

}
public class CG_GUILDLOG_REQ_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILDLOG_REQ m_packet = new ProtobufPacket.CG_GUILDLOG_REQ();
	public CG_GUILDLOG_REQ_PAK()
	{
	}

	public ProtobufPacket.CG_GUILDLOG_REQ data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1022. The next class jumps five, to 1027.
		return 1022;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILDLOG_REQ.SerializeToBytes(m_packet);
	}

}
public class CG_SPIRITSMATRIX_UNLOCKMULTI_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITSMATRIX_UNLOCKMULTI m_packet = new ProtobufPacket.CG_SPIRITSMATRIX_UNLOCKMULTI();
	public CG_SPIRITSMATRIX_UNLOCKMULTI_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITSMATRIX_UNLOCKMULTI data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1027.
		return 1027;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITSMATRIX_UNLOCKMULTI.SerializeToBytes(m_packet);
	}

}
public class CG_ITEMCOMPENSATE_GET_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ITEMCOMPENSATE_GET m_packet = new ProtobufPacket.CG_ITEMCOMPENSATE_GET();
	public CG_ITEMCOMPENSATE_GET_PAK()
	{
	}

	public ProtobufPacket.CG_ITEMCOMPENSATE_GET data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1029.
		return 1029;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ITEMCOMPENSATE_GET.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_COUPLE_BPCP_OPEN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_COUPLE_BPCP_OPEN m_packet = new ProtobufPacket.CG_ASK_COUPLE_BPCP_OPEN();
	public CG_ASK_COUPLE_BPCP_OPEN_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_COUPLE_BPCP_OPEN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1031. The following three classes take consecutive ids 1032, 1033 and 1034.
		return 1031;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_COUPLE_BPCP_OPEN.SerializeToBytes(m_packet);
	}

}
public class CG_ASK_CHANGE_ALLOWPERSON_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_CHANGE_ALLOWPERSON m_packet = new ProtobufPacket.CG_ASK_CHANGE_ALLOWPERSON();
	public CG_ASK_CHANGE_ALLOWPERSON_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_CHANGE_ALLOWPERSON data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1032.
		return 1032;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_CHANGE_ALLOWPERSON.SerializeToBytes(m_packet);
	}

}
public class CG_SPIRITS_AUTOACTIVEMULTIMATRIX_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_AUTOACTIVEMULTIMATRIX m_packet = new ProtobufPacket.CG_SPIRITS_AUTOACTIVEMULTIMATRIX();
	public CG_SPIRITS_AUTOACTIVEMULTIMATRIX_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_AUTOACTIVEMULTIMATRIX data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1033.
		return 1033;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_AUTOACTIVEMULTIMATRIX.SerializeToBytes(m_packet);
	}

}
/// <summary>
/// Last wrapper in the file, with the highest id, 1034.
/// </summary>
public class CG_ASKENEMYMEMINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASKENEMYMEMINFO m_packet = new ProtobufPacket.CG_ASKENEMYMEMINFO();
	public CG_ASKENEMYMEMINFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASKENEMYMEMINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		// 1034, the top of the 938 to 1034 span that the ids in this file cover in ascending
		// order.
		return 1034;
	}

	public override byte[] GetPacketArray()
	{
		// Like every GetPacketArray here, it returns the serializer's byte array directly, with no
		// extra header or id prepended in this method.
		return ProtobufPacket.CG_ASKENEMYMEMINFO.SerializeToBytes(m_packet);
	}

}
