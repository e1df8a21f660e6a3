/*
 * Encodes and decodes a request holding one optional signed 32-bit pos as protobuf field 1, a
 * varint carried through a ulong. The deserialize overloads all reach Read, bounded either by the
 * end of the stream or by a byte limit. SerializeToBytes and SerializeLengthDelimited wrap
 * Serialize. The pos setter marks has_pos, and Serialize writes only a marked value.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GET_REFINE_QILING_AWARD_PAK carries it to the server. Fields as used by
	/// EquipRefine, MessagePacket.
	/// </summary>
	[Serializable]
	public class CG_GET_REFINE_QILING_AWARD
	{
		/// <summary>
		/// Raised by the pos setter, which Read also uses. It is never reset, so reusing an
		/// instance keeps it raised.
		/// </summary>
		private bool m_isHave_pos;
		private int m_pos;

		public static CG_GET_REFINE_QILING_AWARD Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GET_REFINE_QILING_AWARD());
		}

		public static CG_GET_REFINE_QILING_AWARD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_GET_REFINE_QILING_AWARD());
		}

		public static CG_GET_REFINE_QILING_AWARD DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_GET_REFINE_QILING_AWARD());
		}

		public static CG_GET_REFINE_QILING_AWARD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GET_REFINE_QILING_AWARD());
		}

		public static CG_GET_REFINE_QILING_AWARD Deserialize(byte[] buffer, CG_GET_REFINE_QILING_AWARD instance)
		{
			// Reading a fresh MemoryStream with limit -1 consumes the whole buffer.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GET_REFINE_QILING_AWARD Deserialize(Stream stream, CG_GET_REFINE_QILING_AWARD instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GET_REFINE_QILING_AWARD DeserializeLengthDelimited(Stream stream, CG_GET_REFINE_QILING_AWARD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GET_REFINE_QILING_AWARD DeserializeLength(Stream stream, int length, CG_GET_REFINE_QILING_AWARD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GET_REFINE_QILING_AWARD Read(Stream stream, long limit, CG_GET_REFINE_QILING_AWARD instance)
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
						// The varint is read as 64 bits and truncated to int. A pos of -1 travels
						// as 0xFFFFFFFFFFFFFFFF and comes back as -1.
						instance.pos = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers are skipped by wire type instead of failing.
				ProtocolParser.SkipKey(stream, key);
			}
			// Bounded reads must stop exactly on the limit. A varint that straddles it leaves
			// Position past the limit and throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GET_REFINE_QILING_AWARD instance)
		{
			if (instance.has_pos)
			{
				// 8 is (1 << 3) | 0, meaning field 1 with the varint wire type.
				stream.WriteByte(8);
				// Casting a negative int to ulong sign-extends it, so -1 takes ten varint bytes
				// while 5 takes one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pos);
			}
		}

		public static byte[] SerializeToBytes(CG_GET_REFINE_QILING_AWARD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GET_REFINE_QILING_AWARD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_pos { get { return m_isHave_pos; } }
		public int pos { get { return m_pos; } set { m_pos = value; m_isHave_pos = true; } }
	}
}
