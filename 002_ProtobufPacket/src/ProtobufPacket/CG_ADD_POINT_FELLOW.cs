/*
 * Holds a message made of one 64-bit id and four signed ints, and converts it to and from protocol
 * buffer bytes. Deserialize overloads pick the source and optional length bound and then call
 * Read. Read assigns each decoded field through its property so the presence flag goes up with it.
 * Serialize writes the fields in number order, each only if its flag is set. Every field is a
 * varint, so the message contains no length-delimited values of its own.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ADD_POINT_FELLOW_PAK carries it to the server. Fields as used by
	/// PetWindow_Point.
	/// </summary>
	[Serializable]
	public class CG_ADD_POINT_FELLOW
	{
		/// <summary>
		/// Each flag is raised by any assignment to its property, even of 0, and nothing resets it.
		/// </summary>
		private bool m_isHave_fellowguid;
		private ulong m_fellowguid;
		private bool m_isHave_adddouzhi;
		private int m_adddouzhi;
		private bool m_isHave_addjianti;
		private int m_addjianti;
		private bool m_isHave_addzhongxin;
		private int m_addzhongxin;
		private bool m_isHave_addlingdong;
		private int m_addlingdong;

		public static CG_ADD_POINT_FELLOW Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ADD_POINT_FELLOW());
		}

		public static CG_ADD_POINT_FELLOW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ADD_POINT_FELLOW());
		}

		public static CG_ADD_POINT_FELLOW DeserializeLength(Stream stream, int length)
		{
			// The limit is Position plus length; for example, Position 0 and length 4 bound the
			// read to bytes 0 through 3.
			return Read(stream, stream.Position + length, new CG_ADD_POINT_FELLOW());
		}

		public static CG_ADD_POINT_FELLOW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ADD_POINT_FELLOW());
		}

		public static CG_ADD_POINT_FELLOW Deserialize(byte[] buffer, CG_ADD_POINT_FELLOW instance)
		{
			// Decoding into a passed instance only overwrites fields that occur in the buffer.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ADD_POINT_FELLOW Deserialize(Stream stream, CG_ADD_POINT_FELLOW instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ADD_POINT_FELLOW DeserializeLengthDelimited(Stream stream, CG_ADD_POINT_FELLOW instance)
		{
			// The length prefix is itself a varint, so values above 127 take more than one byte
			// before the body starts.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ADD_POINT_FELLOW DeserializeLength(Stream stream, int length, CG_ADD_POINT_FELLOW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ADD_POINT_FELLOW Read(Stream stream, long limit, CG_ADD_POINT_FELLOW instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// End of stream ends an unbounded read quietly but aborts a bounded one, since
					// bytes the prefix promised are missing.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is invalid in the wire format, which points to misaligned
						// input.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.fellowguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The 64-bit varint is truncated to int, so a negative amount sent as ten
						// sign-extended bytes is restored to the same negative value.
						instance.adddouzhi = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.addjianti = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.addzhongxin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.addlingdong = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers above 5, or any without a case, are skipped by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// If the final value extends past the limit, Position overshoots and this check
			// throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ADD_POINT_FELLOW instance)
		{
			if (instance.has_fellowguid)
			{
				// Byte 8 is field 1, varint wire type; fellowguid is written as is, with no cast.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.fellowguid);
			}
			if (instance.has_adddouzhi)
			{
				stream.WriteByte(16);
				// The int-to-ulong cast sign-extends, so adddouzhi -2 is written as ten bytes
				// while 2 takes one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.adddouzhi);
			}
			if (instance.has_addjianti)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.addjianti);
			}
			if (instance.has_addzhongxin)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.addzhongxin);
			}
			if (instance.has_addlingdong)
			{
				stream.WriteByte(40);
				// Tag 40 is field 5 (5 times 8, wire type 0).
				ProtocolParser.WriteUInt64(stream, (ulong)instance.addlingdong);
			}
		}

		public static byte[] SerializeToBytes(CG_ADD_POINT_FELLOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray gives exactly the encoded bytes, which is empty when no flag is set.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ADD_POINT_FELLOW instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is built first so its length can be written as the prefix ahead of it.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_fellowguid { get { return m_isHave_fellowguid; } }
		public ulong fellowguid { get { return m_fellowguid; } set { m_fellowguid = value; m_isHave_fellowguid = true; } }
		/// <summary>
		/// Getters return 0 for fields never assigned; only the has_ properties show whether a
		/// field will be serialized.
		/// </summary>
		public bool has_adddouzhi { get { return m_isHave_adddouzhi; } }
		public int adddouzhi { get { return m_adddouzhi; } set { m_adddouzhi = value; m_isHave_adddouzhi = true; } }
		public bool has_addjianti { get { return m_isHave_addjianti; } }
		public int addjianti { get { return m_addjianti; } set { m_addjianti = value; m_isHave_addjianti = true; } }
		public bool has_addzhongxin { get { return m_isHave_addzhongxin; } }
		public int addzhongxin { get { return m_addzhongxin; } set { m_addzhongxin = value; m_isHave_addzhongxin = true; } }
		public bool has_addlingdong { get { return m_isHave_addlingdong; } }
		public int addlingdong { get { return m_addlingdong; } set { m_addlingdong = value; m_isHave_addlingdong = true; } }
	}
}
