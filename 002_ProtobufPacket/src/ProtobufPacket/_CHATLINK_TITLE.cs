/*
 * Encodes a chat-link title entry, a numeric title id plus an optional user-defined string, as
 * protocol buffer fields 1 and 2. Deserialize overloads feed Read, which sets the two properties
 * as their fields arrive and skips any others. Serialize writes them back in the same order.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_CHATLINK_DOWNLOAD.
	/// </summary>
	[Serializable]
	public class _CHATLINK_TITLE
	{
		/// <summary>
		/// The flags record whether each property was ever assigned. They start false and nothing
		/// resets them.
		/// </summary>
		private bool m_isHave_TitleId;
		private int m_TitleId;
		private bool m_isHave_UserDef;
		private string m_UserDef;

		public static _CHATLINK_TITLE Deserialize(Stream stream)
		{
			return Read(stream, -1, new _CHATLINK_TITLE());
		}

		public static _CHATLINK_TITLE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _CHATLINK_TITLE());
		}

		public static _CHATLINK_TITLE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _CHATLINK_TITLE());
		}

		public static _CHATLINK_TITLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _CHATLINK_TITLE());
		}

		public static _CHATLINK_TITLE Deserialize(byte[] buffer, _CHATLINK_TITLE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _CHATLINK_TITLE Deserialize(Stream stream, _CHATLINK_TITLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static _CHATLINK_TITLE DeserializeLengthDelimited(Stream stream, _CHATLINK_TITLE instance)
		{
			// The length is read as a varint. Read then has to finish exactly at Position +
			// length.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _CHATLINK_TITLE DeserializeLength(Stream stream, int length, _CHATLINK_TITLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _CHATLINK_TITLE Read(Stream stream, long limit, _CHATLINK_TITLE instance)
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
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The 64-bit varint is truncated to int, so a title id written from a
						// negative int comes back unchanged.
						instance.TitleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.UserDef = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This catches a field that ran past the limit. With limit 5, a UserDef string ending
			// at 7 throws here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _CHATLINK_TITLE instance)
		{
			if (instance.has_TitleId)
			{
				// 8 is field 1 with wire type 0 (varint).
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TitleId);
			}
			// The string is sent when it is non-null, whatever has_UserDef says. An empty string
			// still goes out as key 18 with length 0.
			if (instance.UserDef != null)
			{
				// 18 = 2 * 8 + 2, field 2 as length-prefixed UTF-8.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UserDef));
			}
		}

		public static byte[] SerializeToBytes(_CHATLINK_TITLE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _CHATLINK_TITLE instance)
		{
			// The body is serialized first so its length can be written as the varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_TitleId { get { return m_isHave_TitleId; } }
		public int TitleId { get { return m_TitleId; } set { m_TitleId = value; m_isHave_TitleId = true; } }
		public bool has_UserDef { get { return m_isHave_UserDef; } }
		public string UserDef { get { return m_UserDef; } set { m_UserDef = value; m_isHave_UserDef = true; } }
	}
}
