/*
 * Encodes and decodes a two-field record, attrType (field 1) and attrValue (field 2), both int
 * varints, in protocol buffer wire format. OtherPlayerSpiritsData writes each record through
 * SerializeLengthDelimited and reads it back through DeserializeLengthDelimited. That reader
 * bounds Read to the prefixed byte count, so the outer reader resumes exactly at its next key.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside OtherPlayerSpiritsData.
	/// </summary>
	[Serializable]
	public class OtherPlayerSpiritsAttr
	{
		/// <summary>
		/// Set only by the attrType setter; Serialize skips field 1 while this is false.
		/// </summary>
		private bool m_isHave_attrType;
		private int m_attrType;
		private bool m_isHave_attrValue;
		private int m_attrValue;

		public static OtherPlayerSpiritsAttr Deserialize(Stream stream)
		{
			return Read(stream, -1, new OtherPlayerSpiritsAttr());
		}

		public static OtherPlayerSpiritsAttr DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new OtherPlayerSpiritsAttr());
		}

		public static OtherPlayerSpiritsAttr DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new OtherPlayerSpiritsAttr());
		}

		public static OtherPlayerSpiritsAttr Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new OtherPlayerSpiritsAttr());
		}

		public static OtherPlayerSpiritsAttr Deserialize(byte[] buffer, OtherPlayerSpiritsAttr instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static OtherPlayerSpiritsAttr Deserialize(Stream stream, OtherPlayerSpiritsAttr instance)
		{
			return Read(stream, -1, instance);
		}

		public static OtherPlayerSpiritsAttr DeserializeLengthDelimited(Stream stream, OtherPlayerSpiritsAttr instance)
		{
			// Example: the bytes 04 08 05 10 0A give a length of 4, and the limit is the position
			// after the prefix plus 4. Read stops after setting attrType = 5 and attrValue = 10.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static OtherPlayerSpiritsAttr DeserializeLength(Stream stream, int length, OtherPlayerSpiritsAttr instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static OtherPlayerSpiritsAttr Read(Stream stream, long limit, OtherPlayerSpiritsAttr instance)
		{
			// With a limit, the loop ends as soon as Position reaches it, which leaves any
			// following bytes for the caller.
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
					// Field number 0 is not valid in the wire format, so it is treated as corrupt
					// data rather than skipped.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.attrType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.attrValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, OtherPlayerSpiritsAttr instance)
		{
			if (instance.has_attrType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.attrType);
			}
			if (instance.has_attrValue)
			{
				// 16 is (2 << 3) | 0, field 2 as a varint.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.attrValue);
			}
		}

		public static byte[] SerializeToBytes(OtherPlayerSpiritsAttr instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, OtherPlayerSpiritsAttr instance)
		{
			// Example: attrType = 300 alone gives the body 08 AC 02, three bytes because 300 needs
			// two varint bytes, so 03 08 AC 02 is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_attrType { get { return m_isHave_attrType; } }
		public int attrType { get { return m_attrType; } set { m_attrType = value; m_isHave_attrType = true; } }
		public bool has_attrValue { get { return m_isHave_attrValue; } }
		public int attrValue { get { return m_attrValue; } set { m_attrValue = value; m_isHave_attrValue = true; } }
	}
}
