/*
 * Holds a level and exp pair and converts it to and from protocol buffers wire format with
 * ProtocolParser. Every Deserialize overload ends in Read, with either -1 (read to the end of the
 * stream) or an absolute byte limit. Serialize writes only the fields whose has_ flag is set, and
 * the length-delimited methods put a varint byte count in front of the body.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_SYNC_LIVESKILL_INFO.
	/// </summary>
	[Serializable]
	public class _LIVESKILL
	{
		private bool m_isHave_level;
		private int m_level;
		private bool m_isHave_exp;
		private int m_exp;

		public static _LIVESKILL Deserialize(Stream stream)
		{
			return Read(stream, -1, new _LIVESKILL());
		}

		public static _LIVESKILL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _LIVESKILL());
		}

		public static _LIVESKILL DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: length bytes counted from where the stream currently stands.
			return Read(stream, stream.Position + length, new _LIVESKILL());
		}

		public static _LIVESKILL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _LIVESKILL());
		}

		public static _LIVESKILL Deserialize(byte[] buffer, _LIVESKILL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _LIVESKILL Deserialize(Stream stream, _LIVESKILL instance)
		{
			return Read(stream, -1, instance);
		}

		public static _LIVESKILL DeserializeLengthDelimited(Stream stream, _LIVESKILL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _LIVESKILL DeserializeLength(Stream stream, int length, _LIVESKILL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _LIVESKILL Read(Stream stream, long limit, _LIVESKILL instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of data is normal only in read-to-end mode. With a limit set, it
					// means the stream held fewer bytes than the length promised.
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
						// Wire values are unsigned 64-bit and are cut to int, so negative values
						// written by Serialize come back unchanged.
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.exp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _LIVESKILL instance)
		{
			if (instance.has_level)
			{
				// Key 8 is field 1 with wire type 0, and key 16 below is field 2.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
			if (instance.has_exp)
			{
				stream.WriteByte(16);
				// Example: level 5 and exp 300 serialize to 08 05 10 AC 02, which is five bytes,
				// and SerializeLengthDelimited puts 05 in front of them.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.exp);
			}
		}

		public static byte[] SerializeToBytes(_LIVESKILL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _LIVESKILL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// has_ reports whether a setter or Read ever assigned the value. Setting exp to 0 still
		/// marks it, so Serialize emits 10 00.
		/// </summary>
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
		public bool has_exp { get { return m_isHave_exp; } }
		public int exp { get { return m_exp; } set { m_exp = value; m_isHave_exp = true; } }
	}
}
