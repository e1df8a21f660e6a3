/*
 * Carries an int shopID and a ulong itemGuid as optional protobuf varint fields 1 and 2, encoded
 * and decoded with SilentOrbit's ProtocolParser. The Deserialize overloads all lead into Read,
 * which sets properties on a fresh or supplied instance. Serialize writes only the fields whose
 * setter has run, and the length-delimited forms wrap that same body with a varint byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SYSTEMSHOP_SELL_PAK carries it to the server. Fields as used by
	/// SystemShopWindow. Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class CG_SYSTEMSHOP_SELL
	{
		/// <summary>
		/// shopID is stored as an int, but it travels as a 64-bit varint in both directions.
		/// </summary>
		private bool m_isHave_shopID;
		private int m_shopID;
		private bool m_isHave_itemGuid;
		private ulong m_itemGuid;

		public static CG_SYSTEMSHOP_SELL Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SYSTEMSHOP_SELL());
		}

		public static CG_SYSTEMSHOP_SELL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SYSTEMSHOP_SELL());
		}

		public static CG_SYSTEMSHOP_SELL DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SYSTEMSHOP_SELL());
		}

		public static CG_SYSTEMSHOP_SELL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SYSTEMSHOP_SELL());
		}

		/// <summary>
		/// When the caller passes an instance in, any field absent from the stream keeps the value
		/// and presence flag it already had.
		/// </summary>
		public static CG_SYSTEMSHOP_SELL Deserialize(byte[] buffer, CG_SYSTEMSHOP_SELL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SYSTEMSHOP_SELL Deserialize(Stream stream, CG_SYSTEMSHOP_SELL instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SYSTEMSHOP_SELL DeserializeLengthDelimited(Stream stream, CG_SYSTEMSHOP_SELL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SYSTEMSHOP_SELL DeserializeLength(Stream stream, int length, CG_SYSTEMSHOP_SELL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SYSTEMSHOP_SELL Read(Stream stream, long limit, CG_SYSTEMSHOP_SELL instance)
		{
			// With a non-negative limit, the loop ends only when Position reaches the limit; with
			// a negative limit, it ends only at the end of the stream.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit set, running out of bytes before reaching it means the message
					// was cut short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The cast keeps the low 32 bits. A shopID of -1 is written as ulong
						// 18446744073709551615 and comes back through this cast as -1.
						instance.shopID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.itemGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// If a varint crosses the limit, Position ends up past it and the read fails here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SYSTEMSHOP_SELL instance)
		{
			if (instance.has_shopID)
			{
				stream.WriteByte(8);
				// Casting a negative int to ulong sign-extends it, so such a value takes the full
				// ten bytes of a varint.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.shopID);
			}
			if (instance.has_itemGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.itemGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_SYSTEMSHOP_SELL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SYSTEMSHOP_SELL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// For a message with no fields set, the prefix is the single byte 0 and no body
			// follows.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_shopID { get { return m_isHave_shopID; } }
		/// <summary>
		/// The setter raises the presence flag, so shopID = 0 is still written as key 8 followed by
		/// the byte 0.
		/// </summary>
		public int shopID { get { return m_shopID; } set { m_shopID = value; m_isHave_shopID = true; } }
		public bool has_itemGuid { get { return m_isHave_itemGuid; } }
		public ulong itemGuid { get { return m_itemGuid; } set { m_itemGuid = value; m_isHave_itemGuid = true; } }
	}
}
