/*
 * Represents a message of text content, a channel number, several repeated link lists, optional
 * voice bytes and receiver details, and converts it to and from the protocol buffers wire format
 * using the SilentOrbit ProtocolParser. Each scalar or string field sits beside a flag that its
 * setter raises, and the has_ properties expose those flags. The three Deserialize variants share
 * one key switch and differ only in where they stop: at the end of the stream, after a varint
 * length prefix, or after a length the caller gives. Serialize writes fields in field-number
 * order, and SerializeLengthDelimited adds the prefix that DeserializeLengthDelimited expects.
 */
using System;using System.IO;using System.Collections.Generic;using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_CHAT
	{
	    /// <summary>
	    /// Each m_isHave_ flag becomes true only when the matching property setter runs, and
	    /// nothing clears it. The has_ getters report it, and Serialize checks it only for
	    /// SendCount, VoiceDuration and ReceiverGuid.
	    /// </summary>
	    private bool m_isHave_Content;
	    private string m_Content;
	    private bool m_isHave_Channel;
	    private int m_Channel;
	    private bool m_isHave_Link;
	    /// <summary>
	    /// The repeated fields start as empty lists, so reading them on a fresh instance never
	    /// yields null. Their has_ flags stay false until a list is assigned through the setter,
	    /// because the Add calls made during deserialization do not raise them.
	    /// </summary>
	    private System.Collections.Generic.List<int> m_Link = new System.Collections.Generic.List<int>();
	    private bool m_isHave_LinkData;
	    private System.Collections.Generic.List<int> m_LinkData = new System.Collections.Generic.List<int>();
	    private bool m_isHave_SendCount;
	    private int m_SendCount;
	    private bool m_isHave_VoiceChat;
	    private byte[] m_VoiceChat;
	    private bool m_isHave_VoiceDuration;
	    private int m_VoiceDuration;
	    private bool m_isHave_LinkItemGuid;
	    private System.Collections.Generic.List<ulong> m_LinkItemGuid = new System.Collections.Generic.List<ulong>();
	    private bool m_isHave_LinkFellowGuid;
	    private System.Collections.Generic.List<ulong> m_LinkFellowGuid = new System.Collections.Generic.List<ulong>();
	    private bool m_isHave_LinkTitleId;
	    private System.Collections.Generic.List<int> m_LinkTitleId = new System.Collections.Generic.List<int>();
	    private bool m_isHave_ReceiverGuid;
	    private ulong m_ReceiverGuid;
	    private bool m_isHave_ReceiverName;
	    private string m_ReceiverName;
	    private bool m_isHave_AnchorUUID;
	    private string m_AnchorUUID;
	
	    /// <summary>
	    /// Channel is stored as a plain int and nothing here checks it against these names, so any
	    /// number, including one outside this enum, is written and read back unchanged.
	    /// </summary>
	    public enum CHANNELTYPE
	    {
	
	        CHANNEL_NORMAL = 0,
	
	        CHANNEL_WORLD = 1,
	
	        CHANNEL_TEAM = 2,
	
	        CHANNEL_GUILD = 3,
	
	        CHANNEL_FAMILY = 4,
	
	        CHANNEL_SYSTEM = 5,
	
	        CHANNEL_LOUDSPEAKER = 6,
	
	        CHANNEL_CHATROOM = 7,
	
	        CHANNEL_PERSONALCHAT = 8,
	
	        CHANNEL_TELL = 9,
	
	        CHANNEL_GM = 10,
	
	        CHANNEL_TIANQI = 11,
	
	        CHANNEL_SAMEORIGINALWORLD = 12,
	
	        CHANNEL_ANCHOR = 13,

	    }

	    /// <summary>
	    /// These values are numbered from 0 to 20. The repeated int fields in this class hold raw
	    /// numbers, and none of them is converted to or checked against this enum.
	    /// </summary>
	    public enum LINKTYPE
	    {
	
	        LINK_ITEM = 0,
	
	        LINK_TEAM = 1,
	
	        LINK_LIVESHOW = 2,
	
	        LINK_REFINEITEM = 3,
	
	        LINK_AID = 4,
	
	        LINK_FELLOW = 5,
	
	        LINK_TITLE = 6,
	
	        LINK_PATH = 7,
	
	        LINK_HONGBAO = 8,
	
	        LINK_HELPTIANYIN = 9,
	
	        LINK_GUILDBOX = 10,
	
	        LINK_BWPVPHELP = 11,
	
	        LINK_FAMILYRECRUIT = 12,
	
	        LINK_MOUNT = 13,

	        LINK_AUCTION = 14,

	        LINK_BIGWORLDPVP = 15,

	        LINK_NAVIGATION = 16,

	        LINK_GUILDACTIVITY = 17,

	        LINK_SHIMEN = 18,

	        LINK_JOINFAMILY = 19,

	        LINK_PLAYER = 20,

	    }

	    // Voice banners, numbered after the chat channels: the loudspeaker and the world banner.
	    public enum CHANNEL
	    {
	        CHANNEL_WORLD_MAX = 14,
	        CHANNEL_WORLDBIG_MAX = 15,
	    }
	
	    /// <summary>
	    /// The constructor sets nothing beyond the field initializers, so all flags start false,
	    /// the strings and VoiceChat start null, and the five lists start empty.
	    /// </summary>
	    public CG_CHAT()
	    {
	    }
	
	    public bool has_Content
	    {
	        get{ return m_isHave_Content;}
	    }
	    public string Content
	    {
	        get{ return m_Content;}
	        set { m_Content = value; m_isHave_Content = true;}
	    }
	
	    public bool has_Channel
	    {
	        get{ return m_isHave_Channel;}
	    }
	    public int Channel
	    {
	        get{ return m_Channel;}
	        set { m_Channel = value; m_isHave_Channel = true;}
	    }
	
	    public bool has_Link
	    {
	        get{ return m_isHave_Link;}
	    }
	    /// <summary>
	    /// Assigning a list replaces the reference and sets the flag, and null is accepted. The
	    /// Deserialize methods replace a null list with a new empty one before reading, and
	    /// Serialize skips a null list.
	    /// </summary>
	    public System.Collections.Generic.List<int> Link
	    {
	        get{ return m_Link;}
	        set { m_Link = value; m_isHave_Link = true;}
	    }
	
	    public bool has_LinkData
	    {
	        get{ return m_isHave_LinkData;}
	    }
	    public System.Collections.Generic.List<int> LinkData
	    {
	        get{ return m_LinkData;}
	        set { m_LinkData = value; m_isHave_LinkData = true;}
	    }
	
	    public bool has_SendCount
	    {
	        get{ return m_isHave_SendCount;}
	    }
	    public int SendCount
	    {
	        get{ return m_SendCount;}
	        set { m_SendCount = value; m_isHave_SendCount = true;}
	    }
	
	    public bool has_VoiceChat
	    {
	        get{ return m_isHave_VoiceChat;}
	    }
	    /// <summary>
	    /// The setter stores the caller's array reference, so later changes to that array show up
	    /// in what Serialize writes.
	    /// </summary>
	    public byte[] VoiceChat
	    {
	        get{ return m_VoiceChat;}
	        set { m_VoiceChat = value; m_isHave_VoiceChat = true;}
	    }
	
	    public bool has_VoiceDuration
	    {
	        get{ return m_isHave_VoiceDuration;}
	    }
	    public int VoiceDuration
	    {
	        get{ return m_VoiceDuration;}
	        set { m_VoiceDuration = value; m_isHave_VoiceDuration = true;}
	    }
	
	    public bool has_LinkItemGuid
	    {
	        get{ return m_isHave_LinkItemGuid;}
	    }
	    public System.Collections.Generic.List<ulong> LinkItemGuid
	    {
	        get{ return m_LinkItemGuid;}
	        set { m_LinkItemGuid = value; m_isHave_LinkItemGuid = true;}
	    }
	
	    public bool has_LinkFellowGuid
	    {
	        get{ return m_isHave_LinkFellowGuid;}
	    }
	    public System.Collections.Generic.List<ulong> LinkFellowGuid
	    {
	        get{ return m_LinkFellowGuid;}
	        set { m_LinkFellowGuid = value; m_isHave_LinkFellowGuid = true;}
	    }
	
	    public bool has_LinkTitleId
	    {
	        get{ return m_isHave_LinkTitleId;}
	    }
	    public System.Collections.Generic.List<int> LinkTitleId
	    {
	        get{ return m_LinkTitleId;}
	        set { m_LinkTitleId = value; m_isHave_LinkTitleId = true;}
	    }
	
	    public bool has_ReceiverGuid
	    {
	        get{ return m_isHave_ReceiverGuid;}
	    }
	    public ulong ReceiverGuid
	    {
	        get{ return m_ReceiverGuid;}
	        set { m_ReceiverGuid = value; m_isHave_ReceiverGuid = true;}
	    }
	
	    public bool has_ReceiverName
	    {
	        get{ return m_isHave_ReceiverName;}
	    }
	    public string ReceiverName
	    {
	        get{ return m_ReceiverName;}
	        set { m_ReceiverName = value; m_isHave_ReceiverName = true;}
	    }
	
	    public bool has_AnchorUUID
	    {
	        get{ return m_isHave_AnchorUUID;}
	    }
	    public string AnchorUUID
	    {
	        get{ return m_AnchorUUID;}
	        set { m_AnchorUUID = value; m_isHave_AnchorUUID = true;}
	    }
	
		/// <summary>
		/// Reads fields until the stream runs out, so the stream must hold exactly one message; any
		/// bytes after it are parsed as more fields.
		/// </summary>
		public static CG_CHAT Deserialize(Stream stream)
		{
			CG_CHAT instance = new CG_CHAT();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message, which is the format
		/// SerializeLengthDelimited writes, and leaves the stream just past the message.
		/// </summary>
		public static CG_CHAT DeserializeLengthDelimited(Stream stream)
		{
			CG_CHAT instance = new CG_CHAT();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// Takes the message size from the caller and reads no prefix from the stream.
		/// </summary>
		public static CG_CHAT DeserializeLength(Stream stream, int length)
		{
			CG_CHAT instance = new CG_CHAT();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// Wraps the array in a MemoryStream and parses to its end, so the whole array must be one
		/// message.
		/// </summary>
		public static CG_CHAT Deserialize(byte[] buffer)
		{
			CG_CHAT instance = new CG_CHAT();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills the caller's instance and returns that same object. Scalars already set keep their
		/// values unless the buffer contains them, and lists are appended to, not cleared.
		/// </summary>
		public static CG_CHAT Deserialize(byte[] buffer, CG_CHAT instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_CHAT Deserialize(Stream stream, CG_CHAT instance)
		{
			// Replaces lists that were set to null so the Add calls below cannot fail. This goes
			// through the setter, which also raises that list's has_ flag.
			if(instance.Link == null){
				instance.Link = new List<int>();}
			if(instance.LinkData == null){
				instance.LinkData = new List<int>();}
			if(instance.LinkItemGuid == null){
				instance.LinkItemGuid = new List<ulong>();}
			if(instance.LinkFellowGuid == null){
				instance.LinkFellowGuid = new List<ulong>();}
			if(instance.LinkTitleId == null){
				instance.LinkTitleId = new List<int>();}
			while(true)
			{
				// A -1 from ReadByte is the normal stop here. A stream that ends inside a field is
				// left to ProtocolParser.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// Each case matches a whole one-byte protobuf key, which is the field number
				// shifted left by three plus the wire type. For example, 0x0a is field 1 with wire
				// type 2 (length-delimited), 0x10 is field 2 with wire type 0 (varint), and 0x6a
				// is field 13 with wire type 2. A matching case reads the value and continues the
				// loop; any other byte falls through to the generic key handling below.
				switch (keyByte) {
				
				case 0x0a:
					// When a scalar or string field occurs more than once, each occurrence
					// overwrites the last, so the final value in the stream wins.
					instance.Content = ProtocolParser.ReadString(stream);
				    continue;
				
				case 0x10:
					// Varints are read as 64-bit and narrowed to int in the default unchecked
					// context, which keeps the low 32 bits. A negative int that Serialize wrote as
					// ten bytes, such as -1 sent as 0xFFFFFFFFFFFFFFFF, comes back as -1.
					instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x18:
					// Each key occurrence appends one element. Only the varint form 0x18 is
					// matched, so a field 3 key with another wire type goes through the skip path
					// below.
					instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x20:
					instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x28:
					instance.SendCount = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x32:
					instance.VoiceChat = ProtocolParser.ReadBytes(stream);
				    continue;
				
				case 0x38:
					instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x40:
					// The GUID lists keep the full 64-bit varint without narrowing.
					instance.LinkItemGuid.Add(ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x48:
					instance.LinkFellowGuid.Add(ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x50:
					instance.LinkTitleId.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x58:
					instance.ReceiverGuid = ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x62:
					instance.ReceiverName = ProtocolParser.ReadString(stream);
				    continue;
				
				case 0x6a:
					instance.AnchorUUID = ProtocolParser.ReadString(stream);
				    continue;
				}

				// This is reached for unknown fields and for keys whose varint needs more than one
				// byte. ReadKey starts from the byte already consumed and reads the rest of the
				// key.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is not a valid protobuf field, so a zero here means a misaligned
				// or corrupt stream rather than an unknown field.
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				// Unknown fields are skipped according to their wire type and not stored, so they
				// do not appear if this instance is serialized again.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// Uses the same key switch as the read-to-end version, but stops at a length prefix; the
		/// stream must support Position.
		/// </summary>
		public static CG_CHAT DeserializeLengthDelimited(Stream stream, CG_CHAT instance)
		{
			if(instance.Link == null){
				instance.Link = new List<int>();}
			if(instance.LinkData == null){
				instance.LinkData = new List<int>();}
			if(instance.LinkItemGuid == null){
				instance.LinkItemGuid = new List<ulong>();}
			if(instance.LinkFellowGuid == null){
				instance.LinkFellowGuid = new List<ulong>();}
			if(instance.LinkTitleId == null){
				instance.LinkTitleId = new List<int>();}
			// The prefix is a varint read as 32-bit. For example, a prefix byte of 0x05 read at
			// position 10 leaves the stream at 11, which gives a limit of 16.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Within the declared length the stream must not end, so running out early throws
				// instead of stopping the loop.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte) {
				
				case 0x0a:
					instance.Content = ProtocolParser.ReadString(stream);
				    continue;
				
				case 0x10:
					instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x18:
					instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x20:
					instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x28:
					instance.SendCount = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x32:
					instance.VoiceChat = ProtocolParser.ReadBytes(stream);
				    continue;
				
				case 0x38:
					instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x40:
					instance.LinkItemGuid.Add(ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x48:
					instance.LinkFellowGuid.Add(ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x50:
					instance.LinkTitleId.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x58:
					instance.ReceiverGuid = ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x62:
					instance.ReceiverName = ProtocolParser.ReadString(stream);
				    continue;
				
				case 0x6a:
					instance.AnchorUUID = ProtocolParser.ReadString(stream);
				    continue;
				}

				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// A field whose value crosses the limit is still read in full, which leaves Position
			// beyond the limit. With a limit of 16, a final string ending at 18 exits the loop and
			// throws here.
			if (stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Works like DeserializeLengthDelimited, but the byte count comes from the caller, so the
		/// limit is measured from the current position without consuming a prefix.
		/// </summary>
		public static CG_CHAT DeserializeLength(Stream stream, int length, CG_CHAT instance)
		{
			if(instance.Link == null){
				instance.Link = new List<int>();}
			if(instance.LinkData == null){
				instance.LinkData = new List<int>();}
			if(instance.LinkItemGuid == null){
				instance.LinkItemGuid = new List<ulong>();}
			if(instance.LinkFellowGuid == null){
				instance.LinkFellowGuid = new List<ulong>();}
			if(instance.LinkTitleId == null){
				instance.LinkTitleId = new List<int>();}
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte) {
				
				case 0x0a:
					instance.Content = ProtocolParser.ReadString(stream);
				    continue;
				
				case 0x10:
					instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x18:
					instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x20:
					instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x28:
					instance.SendCount = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x32:
					instance.VoiceChat = ProtocolParser.ReadBytes(stream);
				    continue;
				
				case 0x38:
					instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x40:
					instance.LinkItemGuid.Add(ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x48:
					instance.LinkFellowGuid.Add(ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x50:
					instance.LinkTitleId.Add((int)ProtocolParser.ReadUInt64(stream));
				    continue;
				
				case 0x58:
					instance.ReceiverGuid = ProtocolParser.ReadUInt64(stream);
				    continue;
				
				case 0x62:
					instance.ReceiverName = ProtocolParser.ReadString(stream);
				    continue;
				
				case 0x6a:
					instance.AnchorUUID = ProtocolParser.ReadString(stream);
				    continue;
				}

				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Writes fields in ascending field-number order using the same one-byte keys the readers
		/// match. Content and Channel are always written. Lists are written element by element when
		/// non-null, and VoiceChat and the two receiver strings when non-null. SendCount,
		/// VoiceDuration and ReceiverGuid are written only when their has_ flag is set.
		/// </summary>
		public static void Serialize(Stream stream, CG_CHAT instance)
		{
			// Content is required, so a null value throws before any byte is written and the
			// stream is left untouched. An empty string is still written as a zero-length value.
			if(instance.Content == null)
				throw new ArgumentNullException("Content", "Required by proto specification.");
			stream.WriteByte(0x0a);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Content));
			// Channel is written even when it was never set, producing 0, so has_Channel is true
			// after every round trip.
			stream.WriteByte(0x10);
			// Casting a negative int to ulong sign-extends it, so -1, for example, is written as a
			// ten-byte varint.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Channel);
			// Each element gets its own key, which is the unpacked form; an empty or null list
			// writes nothing.
			if(instance.Link != null){
				foreach(int i in instance.Link){
					stream.WriteByte(0x18);
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if(instance.LinkData != null){
				foreach(int i in instance.LinkData){
					stream.WriteByte(0x20);
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			// These three numeric fields depend on the flag, not the value: setting SendCount to 0
			// still writes it, and leaving it unset omits it.
			if(instance.has_SendCount)
			{
				stream.WriteByte(0x28);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SendCount);
			}
			// For VoiceChat, null means absent. An empty array is written as a zero-length field
			// and reads back as set.
			if(instance.VoiceChat != null){
				stream.WriteByte(0x32);
				ProtocolParser.WriteBytes(stream, instance.VoiceChat);
			}
			if(instance.has_VoiceDuration)
			{
				stream.WriteByte(0x38);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.VoiceDuration);
			}
			if(instance.LinkItemGuid != null){
				foreach(ulong i in instance.LinkItemGuid){
					stream.WriteByte(0x40);
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if(instance.LinkFellowGuid != null){
				foreach(ulong i in instance.LinkFellowGuid){
					stream.WriteByte(0x48);
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if(instance.LinkTitleId != null){
				foreach(int i in instance.LinkTitleId){
					stream.WriteByte(0x50);
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			if(instance.has_ReceiverGuid)
			{
				stream.WriteByte(0x58);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ReceiverGuid);
			}
			// ReceiverName and AnchorUUID are UTF-8 encoded and written with a length prefix,
			// which is the form ReadString reverses.
			if(instance.ReceiverName != null){
				stream.WriteByte(0x62);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.ReceiverName));
			}
			if(instance.AnchorUUID != null){
				stream.WriteByte(0x6a);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.AnchorUUID));
			}
		}

		/// <summary>
		/// Serializes into a growable MemoryStream and returns a copy of its contents. An
		/// ArgumentNullException from a null Content passes through to the caller.
		/// </summary>
		public static byte[] SerializeToBytes(CG_CHAT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a buffer first, because the length prefix must come before the body and
		/// is not known until the body is complete.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, CG_CHAT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is written as a varint from a uint, matching the ReadUInt32 in
			// DeserializeLengthDelimited.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
