/*
 * Converts a message with two optional fields, a bool in field 1 and an int in field 2, to and
 * from protocol buffer wire bytes. Every public Deserialize variant funnels into the private Read
 * loop. The variants differ only in where the instance comes from and where reading stops: the end
 * of the stream, a given byte count, or a varint length prefix. Serialize writes only the fields
 * whose presence flag is set, and the property setters are the only place those flags turn on.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ITEMCOMPENSATE_GET_PAK carries it to the server. Fields as used by
	/// ItemCompensateWindow, MessagePacket.
	/// </summary>
	[Serializable]
	public class CG_ITEMCOMPENSATE_GET
	{
		/// <summary>
		/// Presence flag for bPay. It is set by the setter and never cleared, so Serialize sends
		/// field 1 even when the value assigned was false.
		/// </summary>
		private bool m_isHave_bPay;
		private bool m_bPay;
		private bool m_isHave_getType;
		private int m_getType;

		public static CG_ITEMCOMPENSATE_GET Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ITEMCOMPENSATE_GET());
		}

		public static CG_ITEMCOMPENSATE_GET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ITEMCOMPENSATE_GET());
		}

		public static CG_ITEMCOMPENSATE_GET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ITEMCOMPENSATE_GET());
		}

		public static CG_ITEMCOMPENSATE_GET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ITEMCOMPENSATE_GET());
		}

		public static CG_ITEMCOMPENSATE_GET Deserialize(byte[] buffer, CG_ITEMCOMPENSATE_GET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ITEMCOMPENSATE_GET Deserialize(Stream stream, CG_ITEMCOMPENSATE_GET instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ITEMCOMPENSATE_GET DeserializeLengthDelimited(Stream stream, CG_ITEMCOMPENSATE_GET instance)
		{
			// The prefix is a varint. For example, a prefix of 4 followed by 08 01 10 03 puts the
			// limit four bytes past the prefix and yields bPay true and getType 3.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ITEMCOMPENSATE_GET DeserializeLength(Stream stream, int length, CG_ITEMCOMPENSATE_GET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ITEMCOMPENSATE_GET Read(Stream stream, long limit, CG_ITEMCOMPENSATE_GET instance)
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
						// If field 1 appears twice in the input, the later value overwrites the
						// earlier one, so the last occurrence wins.
						instance.bPay = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.getType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ITEMCOMPENSATE_GET instance)
		{
			if (instance.has_bPay)
			{
				// Key byte 8 is field 1 shifted left three bits with wire type 0 (varint); 16 is
				// the same for field 2.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.bPay);
			}
			if (instance.has_getType)
			{
				stream.WriteByte(16);
				// A negative getType is sign-extended to 64 bits and takes ten varint bytes.
				// Read's cast back to int keeps the low 32 bits, so -1 comes back as -1.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.getType);
			}
		}

		public static byte[] SerializeToBytes(CG_ITEMCOMPENSATE_GET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ITEMCOMPENSATE_GET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_bPay { get { return m_isHave_bPay; } }
		public bool bPay { get { return m_bPay; } set { m_bPay = value; m_isHave_bPay = true; } }
		public bool has_getType { get { return m_isHave_getType; } }
		public int getType { get { return m_getType; } set { m_getType = value; m_isHave_getType = true; } }
	}
}
