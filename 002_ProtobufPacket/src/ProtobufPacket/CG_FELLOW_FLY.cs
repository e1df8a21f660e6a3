/*
 * Encodes and decodes a protobuf message whose single known field, number 1, is the unsigned
 * 64-bit fellowguid as a varint. The Deserialize variants differ only in where the bytes come from
 * and how far Read may go. SerializeToBytes and SerializeLengthDelimited wrap Serialize, which
 * writes fellowguid only after its setter has run.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FELLOW_FLY_PAK carries it to the server. Fields as used by PetWindow_Common.
	/// </summary>
	[Serializable]
	public class CG_FELLOW_FLY
	{
		/// <summary>
		/// True once fellowguid has been assigned, either by a caller or by Read. Serialize checks
		/// this flag rather than the value.
		/// </summary>
		private bool m_isHave_fellowguid;
		private ulong m_fellowguid;

		public static CG_FELLOW_FLY Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FELLOW_FLY());
		}

		public static CG_FELLOW_FLY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FELLOW_FLY());
		}

		public static CG_FELLOW_FLY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FELLOW_FLY());
		}

		public static CG_FELLOW_FLY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FELLOW_FLY());
		}

		public static CG_FELLOW_FLY Deserialize(byte[] buffer, CG_FELLOW_FLY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FELLOW_FLY Deserialize(Stream stream, CG_FELLOW_FLY instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FELLOW_FLY DeserializeLengthDelimited(Stream stream, CG_FELLOW_FLY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// A 32-bit varint prefix gives the body length. Adding it to Position turns it into
			// the absolute end that Read must hit exactly.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FELLOW_FLY DeserializeLength(Stream stream, int length, CG_FELLOW_FLY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FELLOW_FLY Read(Stream stream, long limit, CG_FELLOW_FLY instance)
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
						// No cast is needed since the field is a full 64 bits; a guid up to 2^64-1
						// takes up to ten varint bytes.
						instance.fellowguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped by wire type, so extra fields sent alongside
				// fellowguid are ignored.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FELLOW_FLY instance)
		{
			if (instance.has_fellowguid)
			{
				stream.WriteByte(8);
				// A fellowguid of 1 encodes as 08 01; larger guids grow by one byte per 7 bits of
				// value.
				ProtocolParser.WriteUInt64(stream, instance.fellowguid);
			}
		}

		public static byte[] SerializeToBytes(CG_FELLOW_FLY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FELLOW_FLY instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// The output pairs with DeserializeLengthDelimited, which reads this prefix back.
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_fellowguid { get { return m_isHave_fellowguid; } }
		public ulong fellowguid { get { return m_fellowguid; } set { m_fellowguid = value; m_isHave_fellowguid = true; } }
	}
}
