/*
 * Encodes and decodes a six-field message. Field 1 is desc, a length-delimited UTF-8 string.
 * Fields 2 to 6 are the signed 32-bit varints type, channel, moneyType, money and maxCount. Each
 * Deserialize overload passes a limit and an instance to Read. Read dispatches on the field number
 * and calls the setters, which mark each field present. For the five ints, Serialize uses the
 * presence flags. For desc it writes whenever the string is non-null. SerializeLengthDelimited
 * wraps the result in a varint length.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_HONGBAO_SEND_PAK carries it to the server. Fields as used by HongBaoData.
	/// Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class CG_HONGBAO_SEND
	{
		/// <summary>
		/// The desc setter sets this flag even when assigning null. Serialize tests desc itself,
		/// not this flag.
		/// </summary>
		private bool m_isHave_desc;
		private string m_desc;
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_channel;
		private int m_channel;
		private bool m_isHave_moneyType;
		private int m_moneyType;
		private bool m_isHave_money;
		private int m_money;
		private bool m_isHave_maxCount;
		private int m_maxCount;

		public static CG_HONGBAO_SEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_HONGBAO_SEND());
		}

		public static CG_HONGBAO_SEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_HONGBAO_SEND());
		}

		public static CG_HONGBAO_SEND DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_HONGBAO_SEND());
		}

		public static CG_HONGBAO_SEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_HONGBAO_SEND());
		}

		public static CG_HONGBAO_SEND Deserialize(byte[] buffer, CG_HONGBAO_SEND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_HONGBAO_SEND Deserialize(Stream stream, CG_HONGBAO_SEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_HONGBAO_SEND DeserializeLengthDelimited(Stream stream, CG_HONGBAO_SEND instance)
		{
			// The length is a varint. The body starts right after it and must end exactly at
			// Position + length.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_HONGBAO_SEND DeserializeLength(Stream stream, int length, CG_HONGBAO_SEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_HONGBAO_SEND Read(Stream stream, long limit, CG_HONGBAO_SEND instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Only an unlimited read may stop cleanly when the stream ends between fields.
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
						// ReadString reads a varint byte count and then that many bytes, which it
						// decodes as UTF-8.
						instance.desc = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.channel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.moneyType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						// Int fields keep the low 32 bits of the 64-bit varint. A ten-byte
						// negative value comes back as the same negative int.
						instance.money = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.maxCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This rejects a field whose bytes ran past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_HONGBAO_SEND instance)
		{
			// A null desc is left out even if has_desc is true. An empty string is written as key
			// 10 followed by length 0.
			if (instance.desc != null)
			{
				// 10 is field 1 with wire type 2: (1 << 3) | 2. For example, "ab" becomes 10, 2,
				// 0x61, 0x62.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.desc));
			}
			if (instance.has_type)
			{
				// Keys 16, 24, 32, 40 and 48 are fields 2 to 6 with wire type 0.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_channel)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.channel);
			}
			if (instance.has_moneyType)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.moneyType);
			}
			if (instance.has_money)
			{
				stream.WriteByte(40);
				// A negative money value is sign-extended and takes ten bytes after its key.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.money);
			}
			if (instance.has_maxCount)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxCount);
			}
		}

		public static byte[] SerializeToBytes(CG_HONGBAO_SEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written. With nothing set and desc null, that is
				// an empty array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_HONGBAO_SEND instance)
		{
			// The body has to exist before its length can be written, so it is built in a separate
			// buffer.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_desc { get { return m_isHave_desc; } }
		public string desc { get { return m_desc; } set { m_desc = value; m_isHave_desc = true; } }
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_channel { get { return m_isHave_channel; } }
		public int channel { get { return m_channel; } set { m_channel = value; m_isHave_channel = true; } }
		public bool has_moneyType { get { return m_isHave_moneyType; } }
		public int moneyType { get { return m_moneyType; } set { m_moneyType = value; m_isHave_moneyType = true; } }
		public bool has_money { get { return m_isHave_money; } }
		public int money { get { return m_money; } set { m_money = value; m_isHave_money = true; } }
		public bool has_maxCount { get { return m_isHave_maxCount; } }
		public int maxCount { get { return m_maxCount; } set { m_maxCount = value; m_isHave_maxCount = true; } }
	}
}
