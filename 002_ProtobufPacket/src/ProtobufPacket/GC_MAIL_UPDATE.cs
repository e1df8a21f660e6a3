/*
 * Carries one mail's data (twelve scalar fields plus an optional _ITEM and an optional _FELLOW)
 * and converts it to and from protobuf wire bytes. All Deserialize overloads reach Read, which
 * runs to the end of the stream or to an absolute limit taken from a length or a varint prefix,
 * and assigns each known field through its setter. Serialize writes numeric and bool fields based
 * on their has_ flags, but strings and nested objects based on a null check.
 * SerializeLengthDelimited adds a length prefix.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_MAIL_UPDATE_Handler.ReceivePacket. Fields as used by MailData.
	/// Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_MAIL_UPDATE
	{
		/// <summary>
		/// Each numeric or bool field pairs its value with a presence flag that only the setter
		/// raises. Strings and the two nested objects also have flags, but Serialize ignores those
		/// and tests the value for null instead.
		/// </summary>
		private bool m_isHave_mailGuid;
		private ulong m_mailGuid;
		private bool m_isHave_writerGuid;
		private ulong m_writerGuid;
		private bool m_isHave_writerName;
		/// <summary>
		/// String fields start as null, so a message read without writerName, content or writeTime
		/// reports null for them.
		/// </summary>
		private string m_writerName;
		private bool m_isHave_content;
		private string m_content;
		private bool m_isHave_writeTime;
		private string m_writeTime;
		private bool m_isHave_sortTime;
		private ulong m_sortTime;
		private bool m_isHave_iconType;
		private int m_iconType;
		private bool m_isHave_read;
		private bool m_read;
		private bool m_isHave_silver;
		private ulong m_silver;
		private bool m_isHave_gold;
		private ulong m_gold;
		private bool m_isHave_yuanbao;
		private ulong m_yuanbao;
		private bool m_isHave_bindYuanbao;
		private ulong m_bindYuanbao;
		private bool m_isHave_item;
		private _ITEM m_item;
		private bool m_isHave_fellow;
		private _FELLOW m_fellow;

		public static GC_MAIL_UPDATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MAIL_UPDATE());
		}

		public static GC_MAIL_UPDATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MAIL_UPDATE());
		}

		public static GC_MAIL_UPDATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MAIL_UPDATE());
		}

		public static GC_MAIL_UPDATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MAIL_UPDATE());
		}

		public static GC_MAIL_UPDATE Deserialize(byte[] buffer, GC_MAIL_UPDATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MAIL_UPDATE Deserialize(Stream stream, GC_MAIL_UPDATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MAIL_UPDATE DeserializeLengthDelimited(Stream stream, GC_MAIL_UPDATE instance)
		{
			// The length is read as a varint and the limit is set that many bytes past the prefix.
			// A stream that ends before that point fails with EndOfStreamException.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MAIL_UPDATE DeserializeLength(Stream stream, int length, GC_MAIL_UPDATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MAIL_UPDATE Read(Stream stream, long limit, GC_MAIL_UPDATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey splits the key into field number and wire type. Every key written here
				// fits in one byte, because the highest field, 14, gives 14*8+2 = 114.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.mailGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.writerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.writerName = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.content = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.writeTime = ProtocolParser.ReadString(stream);
						continue;
					case 6:
						instance.sortTime = ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						// The varint is cut to its low 32 bits, which turns the ten-byte encoding
						// of a negative iconType back into the same int.
						instance.iconType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.read = ProtocolParser.ReadBool(stream);
						continue;
					case 9:
						instance.silver = ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.gold = ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.yuanbao = ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.bindYuanbao = ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						// Each nested message is read from its own length prefix and replaces any
						// earlier object; it is not merged with it.
						instance.item = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 14:
						instance.fellow = _FELLOW.DeserializeLengthDelimited(stream);
						continue;
				}
				// Only fields the switch did not handle reach this point; they are skipped by wire
				// type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested message or string that extends past the limit leaves Position beyond it,
			// and the whole message is rejected.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MAIL_UPDATE instance)
		{
			if (instance.has_mailGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.mailGuid);
			}
			if (instance.has_writerGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.writerGuid);
			}
			// This is tested by null, not by has_writerName. An empty string is written as key 26
			// with length 0, while a null one is omitted even if the setter raised the flag.
			if (instance.writerName != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.writerName));
			}
			if (instance.content != null)
			{
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.content));
			}
			if (instance.writeTime != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.writeTime));
			}
			if (instance.has_sortTime)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, instance.sortTime);
			}
			if (instance.has_iconType)
			{
				stream.WriteByte(56);
				// A negative iconType is widened to a ulong (for example -1 becomes
				// 18446744073709551615) and takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.iconType);
			}
			if (instance.has_read)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteBool(stream, instance.read);
			}
			if (instance.has_silver)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, instance.silver);
			}
			if (instance.has_gold)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, instance.gold);
			}
			if (instance.has_yuanbao)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, instance.yuanbao);
			}
			if (instance.has_bindYuanbao)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, instance.bindYuanbao);
			}
			// 106 is field 13 with wire type 2 (13*8+2), and the item is written with its own
			// length prefix. Assigning null through the setter sets has_item but writes nothing.
			if (instance.item != null)
			{
				stream.WriteByte(106);
				_ITEM.SerializeLengthDelimited(stream, instance.item);
			}
			if (instance.fellow != null)
			{
				stream.WriteByte(114);
				_FELLOW.SerializeLengthDelimited(stream, instance.fellow);
			}
		}

		public static byte[] SerializeToBytes(GC_MAIL_UPDATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MAIL_UPDATE instance)
		{
			// Serializing to a buffer first gives the byte count that must come before the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The setters raise the presence flag even for default values, and nothing in the class
		/// lowers it again.
		/// </summary>
		public bool has_mailGuid { get { return m_isHave_mailGuid; } }
		public ulong mailGuid { get { return m_mailGuid; } set { m_mailGuid = value; m_isHave_mailGuid = true; } }
		public bool has_writerGuid { get { return m_isHave_writerGuid; } }
		public ulong writerGuid { get { return m_writerGuid; } set { m_writerGuid = value; m_isHave_writerGuid = true; } }
		public bool has_writerName { get { return m_isHave_writerName; } }
		public string writerName { get { return m_writerName; } set { m_writerName = value; m_isHave_writerName = true; } }
		public bool has_content { get { return m_isHave_content; } }
		public string content { get { return m_content; } set { m_content = value; m_isHave_content = true; } }
		public bool has_writeTime { get { return m_isHave_writeTime; } }
		public string writeTime { get { return m_writeTime; } set { m_writeTime = value; m_isHave_writeTime = true; } }
		public bool has_sortTime { get { return m_isHave_sortTime; } }
		public ulong sortTime { get { return m_sortTime; } set { m_sortTime = value; m_isHave_sortTime = true; } }
		public bool has_iconType { get { return m_isHave_iconType; } }
		public int iconType { get { return m_iconType; } set { m_iconType = value; m_isHave_iconType = true; } }
		public bool has_read { get { return m_isHave_read; } }
		public bool read { get { return m_read; } set { m_read = value; m_isHave_read = true; } }
		public bool has_silver { get { return m_isHave_silver; } }
		public ulong silver { get { return m_silver; } set { m_silver = value; m_isHave_silver = true; } }
		public bool has_gold { get { return m_isHave_gold; } }
		public ulong gold { get { return m_gold; } set { m_gold = value; m_isHave_gold = true; } }
		public bool has_yuanbao { get { return m_isHave_yuanbao; } }
		public ulong yuanbao { get { return m_yuanbao; } set { m_yuanbao = value; m_isHave_yuanbao = true; } }
		public bool has_bindYuanbao { get { return m_isHave_bindYuanbao; } }
		public ulong bindYuanbao { get { return m_bindYuanbao; } set { m_bindYuanbao = value; m_isHave_bindYuanbao = true; } }
		public bool has_item { get { return m_isHave_item; } }
		public _ITEM item { get { return m_item; } set { m_item = value; m_isHave_item = true; } }
		public bool has_fellow { get { return m_isHave_fellow; } }
		public _FELLOW fellow { get { return m_fellow; } set { m_fellow = value; m_isHave_fellow = true; } }
	}
}
