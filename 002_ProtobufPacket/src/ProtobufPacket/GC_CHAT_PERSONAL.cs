/*
 * Converts a personal chat message between protobuf bytes and an object whose optional fields
 * carry presence flags. Every Deserialize overload ends in Read, which decodes key/value pairs
 * until the stream ends or a byte limit is reached. Read assigns scalars through the property
 * setters, so each decoded field is marked present, and it appends list items. Serialize goes
 * through the fields in ascending field number, writing a key byte and a value for each present
 * scalar and one key per list element. The length-delimited pair adds or consumes a varint
 * byte-count prefix, so several messages can share one stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHAT_PERSONAL_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHAT_PERSONAL
	{
		/// <summary>
		/// Each value field is paired with a flag that only its property setter raises and nothing
		/// in the class lowers. Serialize checks the flags to decide what to emit, so a field set
		/// to 0 is still written.
		/// </summary>
		private bool m_isHave_Content;
		private string m_Content;
		private bool m_isHave_SenderGuid;
		private ulong m_SenderGuid;
		private bool m_isHave_ReciverGuid;
		private ulong m_ReciverGuid;
		private bool m_isHave_SenderName;
		/// <summary>
		/// The names start as empty strings with their flags cleared, so an unset name reads as ""
		/// but is not written.
		/// </summary>
		private string m_SenderName = string.Empty;
		private bool m_isHave_SenderProfession;
		private int m_SenderProfession;
		private bool m_isHave_ReceiverName;
		private string m_ReceiverName = string.Empty;
		/// <summary>
		/// The four int lists have no presence flag and start empty. An empty list writes nothing,
		/// and Read replaces a null list with a fresh one.
		/// </summary>
		private List<int> m_Link = new List<int>();
		private List<int> m_LinkData = new List<int>();
		private List<int> m_LinkDownloadIndex = new List<int>();
		private List<int> m_LinkColorParam = new List<int>();
		private bool m_isHave_IsLinkOrigin;
		private bool m_IsLinkOrigin;

		public static GC_CHAT_PERSONAL Deserialize(Stream stream)
		{
			// Limit -1 means an unbounded read, during which Read's own loop and final check never
			// query Position.
			return Read(stream, -1, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position: with Position 20 and length 5, Read must finish
			// exactly at 25.
			return Read(stream, stream.Position + length, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL Deserialize(byte[] buffer, GC_CHAT_PERSONAL instance)
		{
			// Fields absent from the buffer keep whatever the passed instance already held, and
			// its lists are appended to rather than cleared.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHAT_PERSONAL Deserialize(Stream stream, GC_CHAT_PERSONAL instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHAT_PERSONAL DeserializeLengthDelimited(Stream stream, GC_CHAT_PERSONAL instance)
		{
			// The prefix is a varint. A first byte of 0x05 gives length 5, so the limit becomes
			// the position just after the prefix plus 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHAT_PERSONAL DeserializeLength(Stream stream, int length, GC_CHAT_PERSONAL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHAT_PERSONAL Read(Stream stream, long limit, GC_CHAT_PERSONAL instance)
		{
			// The list setters accept null, so these checks keep the Add calls below from failing
			// on a reused instance.
			if (instance.Link == null)
				instance.Link = new List<int>();
			if (instance.LinkData == null)
				instance.LinkData = new List<int>();
			if (instance.LinkDownloadIndex == null)
				instance.LinkDownloadIndex = new List<int>();
			if (instance.LinkColorParam == null)
				instance.LinkColorParam = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// ReadByte returns -1 at end of stream. Between fields this is the normal end of
				// an unbounded read, but in a bounded read it means the data stopped before the
				// declared length.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is invalid in protobuf, so a key that decodes to it means
						// the reader is out of step with the data.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Scalars overwrite, so if a field number occurs twice, the later value
						// wins.
						instance.Content = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.SenderGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.ReciverGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.SenderName = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						// The varint is read as 64 bits and truncated to int. A negative
						// profession that Serialize sign-extended to ten bytes comes back as the
						// same int.
						instance.SenderProfession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.ReceiverName = ProtocolParser.ReadString(stream);
						continue;
					case 7:
						instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.LinkDownloadIndex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.LinkColorParam.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.IsLinkOrigin = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// With limit 30, a last value ending at 32 stops the loop at Position 32, and the
			// mismatch lands here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHAT_PERSONAL instance)
		{
			if (instance.Content != null)
			{
				// Key 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited value.
				// Content is written whenever it is non-null, whatever has_Content says.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Content));
			}
			if (instance.has_SenderGuid)
			{
				// Key 16 is field 2 with wire type 0, a varint; the ulong is written as is.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.SenderGuid);
			}
			if (instance.has_ReciverGuid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.ReciverGuid);
			}
			if (instance.has_SenderName)
			{
				stream.WriteByte(34);
				// Once the flag is raised, SenderName must be non-null, because
				// Encoding.UTF8.GetBytes throws ArgumentNullException on null.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SenderName));
			}
			if (instance.has_SenderProfession)
			{
				stream.WriteByte(40);
				// In an unchecked context the int is sign-extended, so -1 becomes
				// 0xFFFFFFFFFFFFFFFF and takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SenderProfession);
			}
			if (instance.has_ReceiverName)
			{
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ReceiverName));
			}
			if (instance.Link != null)
			{
				foreach (int v in instance.Link)
				{
					// Every element gets its own key (56 = 7 << 3, a varint), so repeated values
					// are never packed into one length-delimited block.
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.LinkData != null)
			{
				foreach (int v in instance.LinkData)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.LinkDownloadIndex != null)
			{
				foreach (int v in instance.LinkDownloadIndex)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.LinkColorParam != null)
			{
				foreach (int v in instance.LinkColorParam)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_IsLinkOrigin)
			{
				// Key 88 is field 11 (11 << 3) with wire type 0.
				stream.WriteByte(88);
				ProtocolParser.WriteBool(stream, instance.IsLinkOrigin);
			}
		}

		public static byte[] SerializeToBytes(GC_CHAT_PERSONAL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHAT_PERSONAL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is built first so its byte count is known and can precede it.
			// DeserializeLengthDelimited reads this prefix back to bound its Read.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Content { get { return m_isHave_Content; } }
		public string Content { get { return m_Content; } set { m_Content = value; m_isHave_Content = true; } }
		public bool has_SenderGuid { get { return m_isHave_SenderGuid; } }
		public ulong SenderGuid { get { return m_SenderGuid; } set { m_SenderGuid = value; m_isHave_SenderGuid = true; } }
		public bool has_ReciverGuid { get { return m_isHave_ReciverGuid; } }
		public ulong ReciverGuid { get { return m_ReciverGuid; } set { m_ReciverGuid = value; m_isHave_ReciverGuid = true; } }
		/// <summary>
		/// Who wrote (name, profession) and to whom, and the content's links as in GC_CHAT.
		/// </summary>
		public bool has_SenderName { get { return m_isHave_SenderName; } }
		public string SenderName { get { return m_SenderName; } set { m_SenderName = value; m_isHave_SenderName = true; } }
		public bool has_SenderProfession { get { return m_isHave_SenderProfession; } }
		public int SenderProfession { get { return m_SenderProfession; } set { m_SenderProfession = value; m_isHave_SenderProfession = true; } }
		public bool has_ReceiverName { get { return m_isHave_ReceiverName; } }
		public string ReceiverName { get { return m_ReceiverName; } set { m_ReceiverName = value; m_isHave_ReceiverName = true; } }
		public List<int> Link { get { return m_Link; } set { m_Link = value; } }
		public List<int> LinkData { get { return m_LinkData; } set { m_LinkData = value; } }
		public List<int> LinkDownloadIndex { get { return m_LinkDownloadIndex; } set { m_LinkDownloadIndex = value; } }
		public List<int> LinkColorParam { get { return m_LinkColorParam; } set { m_LinkColorParam = value; } }
		public bool has_IsLinkOrigin { get { return m_isHave_IsLinkOrigin; } }
		public bool IsLinkOrigin { get { return m_IsLinkOrigin; } set { m_IsLinkOrigin = value; m_isHave_IsLinkOrigin = true; } }
	}
}
