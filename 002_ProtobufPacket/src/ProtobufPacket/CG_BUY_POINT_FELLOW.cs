/*
 * Encodes and decodes a request holding an int buypoint and an unsigned 64-bit fellowguid in
 * protocol buffer form. All decoding goes through Read, which sets values through the properties
 * so the has_ flags follow what arrived. Serialize writes the flagged fields as varints under keys
 * 8 and 16. The byte-array and length-prefixed helpers build on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BUY_POINT_FELLOW_PAK carries it to the server. Fields as used by
	/// PetWindow_Point.
	/// </summary>
	[Serializable]
	public class CG_BUY_POINT_FELLOW
	{
		private bool m_isHave_buypoint;
		private int m_buypoint;
		/// <summary>
		/// fellowguid is the one unsigned field here, so it needs no cast on either side.
		/// </summary>
		private bool m_isHave_fellowguid;
		private ulong m_fellowguid;

		public static CG_BUY_POINT_FELLOW Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_BUY_POINT_FELLOW());
		}

		public static CG_BUY_POINT_FELLOW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_BUY_POINT_FELLOW());
		}

		public static CG_BUY_POINT_FELLOW DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_BUY_POINT_FELLOW());
		}

		public static CG_BUY_POINT_FELLOW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_BUY_POINT_FELLOW());
		}

		public static CG_BUY_POINT_FELLOW Deserialize(byte[] buffer, CG_BUY_POINT_FELLOW instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BUY_POINT_FELLOW Deserialize(Stream stream, CG_BUY_POINT_FELLOW instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_BUY_POINT_FELLOW DeserializeLengthDelimited(Stream stream, CG_BUY_POINT_FELLOW instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is read as a 32-bit varint, and the limit is counted from just after the
			// prefix.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BUY_POINT_FELLOW DeserializeLength(Stream stream, int length, CG_BUY_POINT_FELLOW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BUY_POINT_FELLOW Read(Stream stream, long limit, CG_BUY_POINT_FELLOW instance)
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
						// Example: bytes 08 0A set buypoint to 10.
						instance.buypoint = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The full 64-bit varint is kept, so guids above int range survive the
						// round trip.
						instance.fellowguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws when the last field overran the given length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BUY_POINT_FELLOW instance)
		{
			if (instance.has_buypoint)
			{
				stream.WriteByte(8);
				// A negative buypoint is sign-extended to ulong and takes ten bytes on the wire.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.buypoint);
			}
			if (instance.has_fellowguid)
			{
				stream.WriteByte(16);
				// This is written as an unsigned varint; for example, a guid of 300 becomes bytes
				// AC 02.
				ProtocolParser.WriteUInt64(stream, instance.fellowguid);
			}
		}

		public static byte[] SerializeToBytes(CG_BUY_POINT_FELLOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BUY_POINT_FELLOW instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix counts only the body, not the prefix bytes themselves.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_buypoint { get { return m_isHave_buypoint; } }
		public int buypoint { get { return m_buypoint; } set { m_buypoint = value; m_isHave_buypoint = true; } }
		public bool has_fellowguid { get { return m_isHave_fellowguid; } }
		public ulong fellowguid { get { return m_fellowguid; } set { m_fellowguid = value; m_isHave_fellowguid = true; } }
	}
}
