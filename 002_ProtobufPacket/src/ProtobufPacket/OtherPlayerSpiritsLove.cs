/*
 * Encodes and decodes a two-field record, loveID (field 1) and attrValue (field 2), both int
 * varints, in protocol buffer wire format. Its wire layout matches OtherPlayerSpiritsAttr field
 * for field; only the property names differ. OtherPlayerSpiritsData stores these records as
 * length-prefixed entries of its field 4 and reads them back through DeserializeLengthDelimited.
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
	public class OtherPlayerSpiritsLove
	{
		/// <summary>
		/// Presence flag raised only by the loveID setter. Serialize writes field 1 only while it
		/// is true, and writes it even when the value is 0.
		/// </summary>
		private bool m_isHave_loveID;
		private int m_loveID;
		private bool m_isHave_attrValue;
		private int m_attrValue;

		public static OtherPlayerSpiritsLove Deserialize(Stream stream)
		{
			return Read(stream, -1, new OtherPlayerSpiritsLove());
		}

		public static OtherPlayerSpiritsLove DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new OtherPlayerSpiritsLove());
		}

		public static OtherPlayerSpiritsLove DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new OtherPlayerSpiritsLove());
		}

		public static OtherPlayerSpiritsLove Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new OtherPlayerSpiritsLove());
		}

		/// <summary>
		/// Wraps the whole array in a MemoryStream and reads without a limit, so the array must
		/// hold one message and nothing after it; any trailing bytes would be parsed as more
		/// fields.
		/// </summary>
		public static OtherPlayerSpiritsLove Deserialize(byte[] buffer, OtherPlayerSpiritsLove instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static OtherPlayerSpiritsLove Deserialize(Stream stream, OtherPlayerSpiritsLove instance)
		{
			return Read(stream, -1, instance);
		}

		public static OtherPlayerSpiritsLove DeserializeLengthDelimited(Stream stream, OtherPlayerSpiritsLove instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static OtherPlayerSpiritsLove DeserializeLength(Stream stream, int length, OtherPlayerSpiritsLove instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static OtherPlayerSpiritsLove Read(Stream stream, long limit, OtherPlayerSpiritsLove instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// A clean end of stream between fields ends an unbounded read, and an empty stream
				// yields an instance with both flags false.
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
						// Only the low 32 bits of the decoded varint are kept, so a value above
						// int.MaxValue wraps: 4294967295 becomes -1.
						instance.loveID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.attrValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Position can pass the limit when a field's value extends beyond the declared length;
			// that case is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, OtherPlayerSpiritsLove instance)
		{
			if (instance.has_loveID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.loveID);
			}
			if (instance.has_attrValue)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.attrValue);
			}
		}

		public static byte[] SerializeToBytes(OtherPlayerSpiritsLove instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, OtherPlayerSpiritsLove instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_loveID { get { return m_isHave_loveID; } }
		public int loveID { get { return m_loveID; } set { m_loveID = value; m_isHave_loveID = true; } }
		public bool has_attrValue { get { return m_isHave_attrValue; } }
		public int attrValue { get { return m_attrValue; } set { m_attrValue = value; m_isHave_attrValue = true; } }
	}
}
