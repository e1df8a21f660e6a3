/*
 * Encodes and decodes a protobuf message with one int field, isagree, as field 1. On the wire the
 * int is a 64-bit varint: Serialize casts it to ulong and Read casts the decoded ulong back to
 * int. Every Deserialize overload goes through Read with either no limit or a byte limit.
 * Serialize writes the field only once the setter has marked it present.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_RESPONSE_FORREFINE_PAK carries it to the server. Fields as used by
	/// GC_ASK_FORREFINE_Handler.
	/// </summary>
	[Serializable]
	public class CG_RESPONSE_FORREFINE
	{
		private bool m_isHave_isagree;
		/// <summary>
		/// Held as an int but carried on the wire as a 64-bit varint, as shown by the casts in Read
		/// and Serialize.
		/// </summary>
		private int m_isagree;

		public static CG_RESPONSE_FORREFINE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_RESPONSE_FORREFINE());
		}

		public static CG_RESPONSE_FORREFINE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_RESPONSE_FORREFINE());
		}

		public static CG_RESPONSE_FORREFINE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_RESPONSE_FORREFINE());
		}

		public static CG_RESPONSE_FORREFINE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_RESPONSE_FORREFINE());
		}

		public static CG_RESPONSE_FORREFINE Deserialize(byte[] buffer, CG_RESPONSE_FORREFINE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_RESPONSE_FORREFINE Deserialize(Stream stream, CG_RESPONSE_FORREFINE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_RESPONSE_FORREFINE DeserializeLengthDelimited(Stream stream, CG_RESPONSE_FORREFINE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_RESPONSE_FORREFINE DeserializeLength(Stream stream, int length, CG_RESPONSE_FORREFINE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_RESPONSE_FORREFINE Read(Stream stream, long limit, CG_RESPONSE_FORREFINE instance)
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
						// Casting the ulong to int keeps its low 32 bits. For example, -1 arrives
						// as nine 0xFF bytes and a final 0x01, decodes to ulong.MaxValue, and
						// casts back to -1.
						instance.isagree = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_RESPONSE_FORREFINE instance)
		{
			if (instance.has_isagree)
			{
				stream.WriteByte(8);
				// The cast sign-extends a negative value, so -1 becomes ulong.MaxValue and takes
				// ten bytes, while 0 and 1 take one byte each.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isagree);
			}
		}

		public static byte[] SerializeToBytes(CG_RESPONSE_FORREFINE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_RESPONSE_FORREFINE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isagree { get { return m_isHave_isagree; } }
		/// <summary>
		/// Any assignment marks the field present, so isagree = 0 is still sent, as key 08 followed
		/// by byte 00.
		/// </summary>
		public int isagree { get { return m_isagree; } set { m_isagree = value; m_isHave_isagree = true; } }
	}
}
