/*
 * Holds one chat message record and converts it to and from protocol-buffer wire bytes using the
 * SilentOrbit ProtocolParser helpers. Each value sits in a private field paired with a presence
 * flag that its property setter turns on. Serialize uses those flags, plus null checks for strings
 * and lists, to decide what to write, and always writes Content and Channel. The static
 * Deserialize overloads fill a new or caller-supplied instance through one shared key dispatch;
 * they differ only in how they find the end of the message: end of stream, a varint length prefix,
 * or a length the caller gives. SerializeLengthDelimited writes the prefix that
 * DeserializeLengthDelimited expects, while plain Serialize output is read by Deserialize or
 * DeserializeLength.
 */
#region Global
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
    /// <summary>
    /// The attribute marks the type for .NET runtime serialization of its private fields; it plays
    /// no part in the protocol-buffer methods below, which read and write through the properties.
    /// </summary>
    [System.Serializable]
	public class GC_CHAT
	{
		#region Fields
		/// <summary>
		/// Each wire value has a private field and a bool flag; only the property setter turns a
		/// flag on and nothing turns it back off, so a flag stays true once any value, even a
		/// default or null, has been assigned.
		/// </summary>
		private bool m_isHave_Content = false;
		private string m_Content;
		private bool m_isHave_Channel = false;
		private int m_Channel;
		private bool m_isHave_SenderGuid = false;
		private UInt64 m_SenderGuid;
		private bool m_isHave_SenderName = false;
		private string m_SenderName;
		private bool m_isHave_SenderProfession = false;
		private int m_SenderProfession;
		private bool m_isHave_SenderSex = false;
		private int m_SenderSex;
		private bool m_isHave_VipLevel = false;
		private int m_VipLevel;
		private bool m_isHave_Link = false;
		/// <summary>
		/// The four repeated fields start as empty lists so Add works right after construction;
		/// their flags stay false until a list is assigned through the property.
		/// </summary>
		private List<int> m_Link = new List<int>();
		private bool m_isHave_LinkData = false;
		private List<int> m_LinkData = new List<int>();
		private bool m_isHave_VoiceIndex = false;
		private int m_VoiceIndex;
		private bool m_isHave_VoiceDuration = false;
		private int m_VoiceDuration;
		private bool m_isHave_SenderTeamId = false;
		private int m_SenderTeamId;
		private bool m_isHave_LinkDownloadIndex = false;
		private List<int> m_LinkDownloadIndex = new List<int>();
		private bool m_isHave_LinkColorParam = false;
		private List<int> m_LinkColorParam = new List<int>();
		private bool m_isHave_ReceiverGuid = false;
		private UInt64 m_ReceiverGuid;
		private bool m_isHave_ReceiverName = false;
		private string m_ReceiverName;
		private bool m_isHave_GuildName = false;
		private string m_GuildName;
		private bool m_isHave_Level = false;
		private int m_Level;
		private bool m_isHave_SenderOriginalWorldName = false;
		private string m_SenderOriginalWorldName;
		private bool m_isHave_AnchorGiftCount = false;
		private int m_AnchorGiftCount;
		private bool m_isHave_IsLinkOrigin = false;
		private bool m_IsLinkOrigin;
		private bool m_isHave_IsVoiceOrigin = false;
		private bool m_IsVoiceOrigin;
		#endregion

    	/// <summary>
    	/// Leaves every flag false, scalars at their defaults, strings null and the four lists
    	/// empty; Serialize on such an instance throws because Content is null.
    	/// </summary>
    	public GC_CHAT()
		{
		}

		#region Static Deserialize Methods
        /// <summary>
        /// Read GC_CHAT by the specified stream.
        /// </summary>
		public static GC_CHAT Deserialize(Stream stream)
		{
			// Builds a fresh instance and reads until the stream reports its end, so everything
			// left in the stream is taken as one message.
			GC_CHAT instance = new GC_CHAT();
			Deserialize(stream, instance);
			return instance;
		}
		
        /// <summary>
        /// Read GC_CHAT LengthDelimited by the specified stream.
        /// </summary>
		public static GC_CHAT DeserializeLengthDelimited(Stream stream)
		{
			// Expects a varint length prefix first, as written by SerializeLengthDelimited.
			GC_CHAT instance = new GC_CHAT();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

        /// <summary>
        /// Read GC_CHAT Length by the specified stream and length.
        /// </summary>
		public static GC_CHAT DeserializeLength(Stream stream, int length)
		{
			// The caller supplies the byte count, so no prefix is read; the stream must already
			// sit at the start of the message.
			GC_CHAT instance = new GC_CHAT();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GC_CHAT Deserialize(byte[] buffer)
		{
            // The whole array is parsed as one message; the MemoryStream is disposed once parsing
            // ends, and the returned instance holds no reference to it.
            GC_CHAT instance = new GC_CHAT();
			using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
			return instance;
		}

        /// <summary>
        /// Reads the GC_CHAT from the given stream.
        /// </summary>
		public static GC_CHAT Deserialize(byte[] buffer, GC_CHAT instance)
		{
			// Fills the caller's instance rather than a new one, so earlier scalar values are
			// replaced only where the buffer carries them, and list contents grow.
			using (var ms = new MemoryStream(buffer))
				return Deserialize(ms, instance);
		}
		
        /// <summary>
        /// Reads the GC_CHAT from the given stream.
		/// DeserializeLength is faster... Only use this if you don't know length.
        /// </summary>
		public static GC_CHAT Deserialize(Stream stream, GC_CHAT instance)
		{
            // A list setter may have stored null; recreating the list here lets the Add calls
            // below work. Going through the setter also turns the matching has_ flag on.
            if (instance.Link == null)
                instance.Link = new List<int>();
            if (instance.LinkData == null)
                instance.LinkData = new List<int>();
            if (instance.LinkDownloadIndex == null)
                instance.LinkDownloadIndex = new List<int>();
            if (instance.LinkColorParam == null)
                instance.LinkColorParam = new List<int>();
            // Scalars are overwritten each time their key appears, so a repeated scalar key leaves
            // the last value. Repeated keys append, and list contents already in a reused instance
            // are kept, not cleared.
            while (true)
			{
				// ReadByte gives -1 only at end of stream, which is the only way this loop ends
				// normally.
				int key = stream.ReadByte ();
				if (key == -1)
					break;
				// Each case label is a whole one-byte key, (field << 3) | wire type. For example,
				// 10 is field 1 with wire type 2 (length-delimited) and 16 is field 2 with wire
				// type 0 (varint). Keys for fields 1 to 15 fit in one byte, so they are matched
				// directly without ReadKey.
				switch (key)
				{
					// ReadString takes a length-delimited value and decodes it to a string; if the
					// key appears twice, the last one wins.
					case 10:
                        instance.Content = ProtocolParser.ReadString(stream);
                        continue;
					case 16:
                        // Varints are read as 64-bit and cast down. An int written as -1 arrives
                        // as 0xFFFFFFFFFFFFFFFF, and the cast keeps the low 32 bits, giving -1
                        // again.
                        instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 24:
                        // UInt64 fields need no narrowing, so the guid keeps all 64 bits.
                        instance.SenderGuid = (UInt64)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 34:
                        instance.SenderName = ProtocolParser.ReadString(stream);
                        continue;
					case 40:
                        instance.SenderProfession = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 48:
                        instance.SenderSex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 56:
                        instance.VipLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 64:
                        // Each element of a repeated field comes with its own key 64 and is
                        // appended. A packed encoding of field 8 would use key 66, which isn't
                        // matched here; it goes to the default branch, is skipped by SkipKey, and
                        // leaves the list unchanged.
                        instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 72:
                        instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 80:
                        instance.VoiceIndex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 88:
                        instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 96:
                        instance.SenderTeamId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 104:
                        instance.LinkDownloadIndex.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 112:
                        instance.LinkColorParam.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    // 120 is field 15 as a varint, the highest field number whose key fits in one
                    // byte.
                    case 120: 
                        instance.ReceiverGuid = (UInt64)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
						// Bytes not matched above are either keys with another wire type or the
						// first byte of a multi-byte key; ReadKey continues from this byte to
						// decode the field number and wire type. Fields 16 and up always land here
						// because their keys take two bytes.
						Key k = ProtocolParser.ReadKey((byte)key, stream);
						switch (k.Field)
						{
							// Field number 0 is not valid in protocol buffers, so it is taken as a
							// corrupt stream and parsing stops with an exception.
							case 0: throw new Exception("Invalid field id: 0, something went wrong in the stream");
							// The inner cases match the decoded field number, then check that the
							// wire type is the one this field is written with before reading its
							// value.
							case 16:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.ReceiverName = ProtocolParser.ReadString(stream);
                                continue;
							case 17:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.GuildName = ProtocolParser.ReadString(stream);
                                continue;
							case 18:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.Level = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
							case 19:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.SenderOriginalWorldName = ProtocolParser.ReadString(stream);
                                continue;
							case 20:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.AnchorGiftCount = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
							case 21:
                                if (k.WireType != Wire.Varint)
                                    break;
                                // Booleans are read as varints through ReadBool, the counterpart
                                // of WriteBool in Serialize.
                                instance.IsLinkOrigin = ProtocolParser.ReadBool(stream);
                                continue;
							case 22:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.IsVoiceOrigin = ProtocolParser.ReadBool(stream);
                                continue;
							default:
                                // Unknown field numbers are skipped according to their wire type,
                                // so messages carrying extra fields still parse.
                                ProtocolParser.SkipKey(stream, k);
                                continue;
						}
						continue;
				}
			}
			
			// No check is made here that Content, the one field Serialize requires, was present in
			// the input.
			return instance;
		}
		
        /// <summary>
        /// Reads the GC_CHAT LengthDelimited from the given stream.
        /// </summary>
		public static GC_CHAT DeserializeLengthDelimited(Stream stream, GC_CHAT instance)
		{
            // Same null-list repair as in Deserialize, done before the prefix is read.
            if (instance.Link == null)
                instance.Link = new List<int>();
            if (instance.LinkData == null)
                instance.LinkData = new List<int>();
            if (instance.LinkDownloadIndex == null)
                instance.LinkDownloadIndex = new List<int>();
            if (instance.LinkColorParam == null)
                instance.LinkColorParam = new List<int>();
			// The prefix is a varint giving the byte count of the body, not counting the prefix
			// itself.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			// Turns the count into an absolute end position. A prefix of 5 read from position 0
			// takes one byte and leaves Position at 1, so length becomes 6 and the body is bytes 1
			// to 5. This needs a stream whose Position can be read, such as a MemoryStream.
			length += stream.Position;
			// The end is checked only between fields, so a field whose value crosses the end is
			// read in full and caught after the loop.
			while (stream.Position < length)
			{
				int key = stream.ReadByte();
				switch (key)
				{
					// Running out of bytes before the prefixed length is reached is an error here,
					// unlike in Deserialize, where -1 simply ends the loop.
					case -1: throw new EndOfStreamException();
					case 10:
                        instance.Content = ProtocolParser.ReadString(stream);
                        continue;
					case 16:
                        instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 24:
                        instance.SenderGuid = (UInt64)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 34:
                        instance.SenderName = ProtocolParser.ReadString(stream);
                        continue;
					case 40:
                        instance.SenderProfession = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 48:
                        instance.SenderSex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 56:
                        instance.VipLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 64:
                        instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 72:
                        instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 80:
                        instance.VoiceIndex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 88:
                        instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 96:
                        instance.SenderTeamId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 104:
                        instance.LinkDownloadIndex.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 112:
                        instance.LinkColorParam.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120: 
                        instance.ReceiverGuid = (UInt64)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
						Key k = ProtocolParser.ReadKey((byte)key, stream);
						switch (k.Field)
						{
							case 0: throw new Exception("Invalid field id: 0, something went wrong in the stream");
							case 16:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.ReceiverName = ProtocolParser.ReadString(stream);
                                continue;
							case 17:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.GuildName = ProtocolParser.ReadString(stream);
                                continue;
							case 18:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.Level = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
							case 19:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.SenderOriginalWorldName = ProtocolParser.ReadString(stream);
                                continue;
							case 20:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.AnchorGiftCount = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
							case 21:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.IsLinkOrigin = ProtocolParser.ReadBool(stream);
                                continue;
							case 22:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.IsVoiceOrigin = ProtocolParser.ReadBool(stream);
                                continue;
							default:
                                ProtocolParser.SkipKey(stream, k);
                                continue;
						}
						continue;
				}
			}
			
			// Position beyond length means the last field overran the prefixed size. Equality is
			// required, so on success the stream is left at the byte right after the message.
			if (stream.Position != length)
				throw new InvalidOperationException("Read past max limit");
			
			
			return instance;
		}

        /// <summary>
        /// Reads the GC_CHAT Length from the given stream.
        /// </summary>
		public static GC_CHAT DeserializeLength(Stream stream, int length, GC_CHAT instance)
		{
            // Same null-list repair as in the other readers.
            if (instance.Link == null)
                instance.Link = new List<int>();
            if (instance.LinkData == null)
                instance.LinkData = new List<int>();
            if (instance.LinkDownloadIndex == null)
                instance.LinkDownloadIndex = new List<int>();
            if (instance.LinkColorParam == null)
                instance.LinkColorParam = new List<int>();
			// With Position at 20 and length 8, limit is 28 and the loop reads bytes 20 to 27.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int key = stream.ReadByte();
				switch (key)
				{
					case -1: throw new EndOfStreamException();
					case 10:
                        instance.Content = ProtocolParser.ReadString(stream);
                        continue;
					case 16:
                        instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 24:
                        instance.SenderGuid = (UInt64)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 34:
                        instance.SenderName = ProtocolParser.ReadString(stream);
                        continue;
					case 40:
                        instance.SenderProfession = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 48:
                        instance.SenderSex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 56:
                        instance.VipLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 64:
                        instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 72:
                        instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 80:
                        instance.VoiceIndex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 88:
                        instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 96:
                        instance.SenderTeamId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
					case 104:
                        instance.LinkDownloadIndex.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
					case 112:
                        instance.LinkColorParam.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120: 
                        instance.ReceiverGuid = (UInt64)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
						Key k = ProtocolParser.ReadKey((byte)key, stream);
						switch (k.Field)
						{
							case 0: throw new Exception("Invalid field id: 0, something went wrong in the stream");
							case 16:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.ReceiverName = ProtocolParser.ReadString(stream);
                                continue;
							case 17:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.GuildName = ProtocolParser.ReadString(stream);
                                continue;
							case 18:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.Level = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
							case 19:
                                if (k.WireType != Wire.LengthDelimited)
                                    break;
                                instance.SenderOriginalWorldName = ProtocolParser.ReadString(stream);
                                continue;
							case 20:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.AnchorGiftCount = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
							case 21:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.IsLinkOrigin = ProtocolParser.ReadBool(stream);
                                continue;
							case 22:
                                if (k.WireType != Wire.Varint)
                                    break;
                                instance.IsVoiceOrigin = ProtocolParser.ReadBool(stream);
                                continue;
							default:
                                ProtocolParser.SkipKey(stream, k);
                                continue;
						}
						continue;
				}
			}

			// As in DeserializeLengthDelimited, an overrun of the given length throws, by which
			// point the instance has already been filled.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		#endregion

		
		#region Instance Methods
		/// <summary>
		/// Writes fields in ascending field number, using the same key bytes the readers match; the
		/// output has no length prefix.
		/// </summary>
		public static void Serialize(Stream stream, GC_CHAT instance)
		{
			// Content is the one field checked as required, and the check looks at null, not at
			// has_Content.
			if(instance.Content == null)
                throw new ArgumentNullException("Content", "Required by proto specification.");
            stream.WriteByte(10);
            ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Content));
            // Channel is written even if it was never set, as 0, since no flag is checked. A
            // negative int is sign-extended by the cast, so -1 goes out as 0xFFFFFFFFFFFFFFFF,
            // which the readers' int cast turns back into -1.
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (UInt64)instance.Channel);
            // Optional scalars go out only when their has_ flag is set, so a value set explicitly
            // to 0 is still written, while an untouched one is left out.
            if(instance.has_SenderGuid == true)
            {
                stream.WriteByte(24);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.SenderGuid);
            }
            // Strings are gated on null instead of their flag: assigning null sets has_SenderName,
            // but nothing is written. The UTF-8 bytes pass to WriteBytes and are read back by
            // ReadString.
            if(instance.SenderName != null)
            {
                stream.WriteByte(34);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.SenderName));
            }
            if(instance.has_SenderProfession == true)
            {
                stream.WriteByte(40);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.SenderProfession);
            }
            if(instance.has_SenderSex == true)
            {
                stream.WriteByte(48);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.SenderSex);
            }
            if(instance.has_VipLevel == true)
            {
                stream.WriteByte(56);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.VipLevel);
            }
            // Repeated fields are written unpacked, with key 64 before every element, as the
            // reader expects. An empty or null list writes nothing, so has_Link does not affect
            // the output.
            if (instance.Link != null)
            {
                foreach (int element in instance.Link)
                {
                    stream.WriteByte(64);
                    ProtocolParser.WriteUInt64(stream, (UInt64)element);
                }
            }
            if (instance.LinkData != null)
            {
                foreach (int element in instance.LinkData)
                {
                    stream.WriteByte(72);
                    ProtocolParser.WriteUInt64(stream, (UInt64)element);
                }
            }
            if(instance.has_VoiceIndex == true)
            {
                stream.WriteByte(80);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.VoiceIndex);
            }
            if(instance.has_VoiceDuration == true)
            {
                stream.WriteByte(88);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.VoiceDuration);
            }
            if(instance.has_SenderTeamId == true)
            {
                stream.WriteByte(96);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.SenderTeamId);
            }
            if (instance.LinkDownloadIndex != null)
            {
                foreach (int element in instance.LinkDownloadIndex)
                {
                    stream.WriteByte(104);
                    ProtocolParser.WriteUInt64(stream, (UInt64)element);
                }
            }
            if (instance.LinkColorParam != null)
            {
                foreach (int element in instance.LinkColorParam)
                {
                    stream.WriteByte(112);
                    ProtocolParser.WriteUInt64(stream, (UInt64)element);
                }
            }
            if(instance.has_ReceiverGuid == true)
            {
                // ReceiverGuid goes out as an unsigned varint with its full 64 bits.
                stream.WriteByte(120);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.ReceiverGuid);
            }
            if(instance.ReceiverName != null)
            {
                // Fields 16 and up need a two-byte varint key. For field 16, length-delimited, the
                // key is (16 << 3) | 2 = 130; as a varint that is the low seven bits (2) with the
                // continuation bit set, giving 130, then 130 >> 7 = 1, so the bytes are 130, 1.
                stream.Write(new byte[]{130, 1}, 0, 2);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.ReceiverName));
            }
            if(instance.GuildName != null)
            {
                stream.Write(new byte[]{138, 1}, 0, 2);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.GuildName));
            }
            // Same scheme with wire type 0: (18 << 3) | 0 = 144, written as 144, 1.
            if(instance.has_Level == true)
            {
                stream.Write(new byte[]{144, 1}, 0, 2);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.Level);
            }
            if(instance.SenderOriginalWorldName != null)
            {
                stream.Write(new byte[]{154, 1}, 0, 2);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.SenderOriginalWorldName));
            }
            if(instance.has_AnchorGiftCount == true)
            {
                stream.Write(new byte[]{160, 1}, 0, 2);
                ProtocolParser.WriteUInt64(stream, (UInt64)instance.AnchorGiftCount);
            }
            // Booleans use WriteBool under a varint key, here (21 << 3) = 168, and ReadBool reads
            // them back.
            if(instance.has_IsLinkOrigin == true)
            {
                stream.Write(new byte[]{168, 1}, 0, 2);
                ProtocolParser.WriteBool(stream, instance.IsLinkOrigin);
            }
            if(instance.has_IsVoiceOrigin == true)
            {
                stream.Write(new byte[]{176, 1}, 0, 2);
                ProtocolParser.WriteBool(stream, instance.IsVoiceOrigin);
            }
		}

		/// <summary>
		/// Serializes into a memory buffer and copies it out; any exception from Serialize, such as
		/// a null Content, propagates and the stream is still disposed.
		/// </summary>
		public static byte[] SerializeToBytes(GC_CHAT instance)
        {
            using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, not the spare capacity of the buffer.
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Its output is what DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GC_CHAT instance)
		{
			// The body is built first because its byte count must be known before the prefix can
			// be written.
			var data = SerializeToBytes(instance);

			// The count goes out as an unsigned varint; a 300-byte body gets the two-byte prefix
			// 172, 2.
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
		
		
		#region Properties

		/// <summary>
		/// Reports only whether the setter has run; Serialize does not consult it.
		/// </summary>
		public bool has_Content
        {
            get{ return m_isHave_Content;}
        }
		public string Content
        {
            get{ return m_Content;}
            // Each setter stores the value and turns its flag on in one step. With no clear
            // method, a flag can only be reset by creating a new instance.
            set{ m_Content = value;m_isHave_Content = true;}
        }
        public bool has_Channel
        {
            get{ return m_isHave_Channel;}
        }
		public int Channel
        {
            get{ return m_Channel;}
            set{ m_Channel = value;m_isHave_Channel = true;}
        }
        public bool has_SenderGuid
        {
            get{ return m_isHave_SenderGuid;}
        }
		public UInt64 SenderGuid
        {
            get{ return m_SenderGuid;}
            set{ m_SenderGuid = value;m_isHave_SenderGuid = true;}
        }
        public bool has_SenderName
        {
            get{ return m_isHave_SenderName;}
        }
		public string SenderName
        {
            get{ return m_SenderName;}
            set{ m_SenderName = value;m_isHave_SenderName = true;}
        }
        public bool has_SenderProfession
        {
            get{ return m_isHave_SenderProfession;}
        }
		public int SenderProfession
        {
            get{ return m_SenderProfession;}
            set{ m_SenderProfession = value;m_isHave_SenderProfession = true;}
        }
        public bool has_SenderSex
        {
            get{ return m_isHave_SenderSex;}
        }
		public int SenderSex
        {
            get{ return m_SenderSex;}
            set{ m_SenderSex = value;m_isHave_SenderSex = true;}
        }
        public bool has_VipLevel
        {
            get{ return m_isHave_VipLevel;}
        }
		public int VipLevel
        {
            get{ return m_VipLevel;}
            set{ m_VipLevel = value;m_isHave_VipLevel = true;}
        }
        public bool has_Link
        {
            get{ return m_isHave_Link;}
        }
		/// <summary>
		/// The getter returns the stored list itself, so Add calls through it change the message
		/// without touching has_Link.
		/// </summary>
		public List<int> Link
        {
            get{ return m_Link;}
            // Assigning null is accepted; the readers replace a null list and Serialize skips one.
            set{ m_Link = value;m_isHave_Link = true;}
        }
        public bool has_LinkData
        {
            get{ return m_isHave_LinkData;}
        }
		public List<int> LinkData
        {
            get{ return m_LinkData;}
            set{ m_LinkData = value;m_isHave_LinkData = true;}
        }
        public bool has_VoiceIndex
        {
            get{ return m_isHave_VoiceIndex;}
        }
		public int VoiceIndex
        {
            get{ return m_VoiceIndex;}
            set{ m_VoiceIndex = value;m_isHave_VoiceIndex = true;}
        }
        public bool has_VoiceDuration
        {
            get{ return m_isHave_VoiceDuration;}
        }
		public int VoiceDuration
        {
            get{ return m_VoiceDuration;}
            set{ m_VoiceDuration = value;m_isHave_VoiceDuration = true;}
        }
        public bool has_SenderTeamId
        {
            get{ return m_isHave_SenderTeamId;}
        }
		public int SenderTeamId
        {
            get{ return m_SenderTeamId;}
            set{ m_SenderTeamId = value;m_isHave_SenderTeamId = true;}
        }
        public bool has_LinkDownloadIndex
        {
            get{ return m_isHave_LinkDownloadIndex;}
        }
		public List<int> LinkDownloadIndex
        {
            get{ return m_LinkDownloadIndex;}
            set{ m_LinkDownloadIndex = value;m_isHave_LinkDownloadIndex = true;}
        }
        public bool has_LinkColorParam
        {
            get{ return m_isHave_LinkColorParam;}
        }
		public List<int> LinkColorParam
        {
            get{ return m_LinkColorParam;}
            set{ m_LinkColorParam = value;m_isHave_LinkColorParam = true;}
        }
        public bool has_ReceiverGuid
        {
            get{ return m_isHave_ReceiverGuid;}
        }
		public UInt64 ReceiverGuid
        {
            get{ return m_ReceiverGuid;}
            set{ m_ReceiverGuid = value;m_isHave_ReceiverGuid = true;}
        }
        public bool has_ReceiverName
        {
            get{ return m_isHave_ReceiverName;}
        }
		/// <summary>
		/// ReceiverName and the other fields numbered 16 and up are read only through the ReadKey
		/// path in the readers.
		/// </summary>
		public string ReceiverName
        {
            get{ return m_ReceiverName;}
            set{ m_ReceiverName = value;m_isHave_ReceiverName = true;}
        }
        public bool has_GuildName
        {
            get{ return m_isHave_GuildName;}
        }
		public string GuildName
        {
            get{ return m_GuildName;}
            set{ m_GuildName = value;m_isHave_GuildName = true;}
        }
        public bool has_Level
        {
            get{ return m_isHave_Level;}
        }
		public int Level
        {
            get{ return m_Level;}
            set{ m_Level = value;m_isHave_Level = true;}
        }
        public bool has_SenderOriginalWorldName
        {
            get{ return m_isHave_SenderOriginalWorldName;}
        }
		public string SenderOriginalWorldName
        {
            get{ return m_SenderOriginalWorldName;}
            set{ m_SenderOriginalWorldName = value;m_isHave_SenderOriginalWorldName = true;}
        }
        public bool has_AnchorGiftCount
        {
            get{ return m_isHave_AnchorGiftCount;}
        }
		public int AnchorGiftCount
        {
            get{ return m_AnchorGiftCount;}
            set{ m_AnchorGiftCount = value;m_isHave_AnchorGiftCount = true;}
        }
        public bool has_IsLinkOrigin
        {
            get{ return m_isHave_IsLinkOrigin;}
        }
		public bool IsLinkOrigin
        {
            get{ return m_IsLinkOrigin;}
            set{ m_IsLinkOrigin = value;m_isHave_IsLinkOrigin = true;}
        }
        public bool has_IsVoiceOrigin
        {
            get{ return m_isHave_IsVoiceOrigin;}
        }
		public bool IsVoiceOrigin
        {
            get{ return m_IsVoiceOrigin;}
            set{ m_IsVoiceOrigin = value;m_isHave_IsVoiceOrigin = true;}
        }
		#endregion

		/// <summary>
		/// Channel is stored as a plain int, so a CHANNELTYPE value must be cast to int to be kept.
		/// The readers do no range check, so numbers outside these members parse too.
		/// </summary>
		public enum CHANNELTYPE {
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
		    CHANNEL_ANCHOR = 13
		}
		/// <summary>
		/// Members carry explicit values 0 to 20; no method of this class converts to or from this
		/// enum.
		/// </summary>
		public enum LINKTYPE {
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
		    LINK_PLAYER = 20
		}
	}
}
#endregion
