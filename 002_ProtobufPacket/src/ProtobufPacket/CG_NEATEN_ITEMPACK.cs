/*
 * Converts a two-integer pack request to and from protocol buffers wire bytes. The public
 * Deserialize, DeserializeLength and DeserializeLengthDelimited overloads only decide where the
 * bytes come from and where reading ends, then hand off to Read. Serialize writes field 1 before
 * field 2, each only when its has_ flag is set. SerializeToBytes and SerializeLengthDelimited
 * build on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_NEATEN_ITEMPACK_PAK carries it to the server. Fields as used by
	/// KnapsackWindow, QianKunDaiController, WareHouseWindow.
	/// </summary>
	[Serializable]
	public class CG_NEATEN_ITEMPACK
	{
		/// <summary>
		/// Each has_ flag turns true the first time its property setter runs and then stays true.
		/// Serialize reads only the flag, so setting PackType to 0 still emits it.
		/// </summary>
		private bool m_isHave_PackType;
		private int m_PackType;
		private bool m_isHave_OpType;
		private int m_OpType;

		public static CG_NEATEN_ITEMPACK Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_NEATEN_ITEMPACK());
		}

		public static CG_NEATEN_ITEMPACK DeserializeLengthDelimited(Stream stream)
		{
			// Starts from a new instance, so fields absent from the input read as 0 with has_
			// false.
			return DeserializeLengthDelimited(stream, new CG_NEATEN_ITEMPACK());
		}

		public static CG_NEATEN_ITEMPACK DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_NEATEN_ITEMPACK());
		}

		public static CG_NEATEN_ITEMPACK Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_NEATEN_ITEMPACK());
		}

		public static CG_NEATEN_ITEMPACK Deserialize(byte[] buffer, CG_NEATEN_ITEMPACK instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_NEATEN_ITEMPACK Deserialize(Stream stream, CG_NEATEN_ITEMPACK instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_NEATEN_ITEMPACK DeserializeLengthDelimited(Stream stream, CG_NEATEN_ITEMPACK instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_NEATEN_ITEMPACK DeserializeLength(Stream stream, int length, CG_NEATEN_ITEMPACK instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_NEATEN_ITEMPACK Read(Stream stream, long limit, CG_NEATEN_ITEMPACK instance)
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
						// The (int) cast keeps the low 32 bits of the 64-bit varint. This reverses
						// the sign extension that Serialize applies to negative values.
						instance.PackType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.OpType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached for any field number other than 1 or 2. SkipKey steps over it, including
				// length-delimited payloads.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_NEATEN_ITEMPACK instance)
		{
			// Keys 8 and 16 are fields 1 and 2 as varints, so PackType 1 with OpType 2 gives 08 01
			// 10 02.
			if (instance.has_PackType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PackType);
			}
			if (instance.has_OpType)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OpType);
			}
		}

		public static byte[] SerializeToBytes(CG_NEATEN_ITEMPACK instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_NEATEN_ITEMPACK instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix counts only the payload, not itself. The four-byte payload above gets
			// prefix 04, giving five bytes in total.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_PackType { get { return m_isHave_PackType; } }
		public int PackType { get { return m_PackType; } set { m_PackType = value; m_isHave_PackType = true; } }
		public bool has_OpType { get { return m_isHave_OpType; } }
		public int OpType { get { return m_OpType; } set { m_OpType = value; m_isHave_OpType = true; } }
	}
}
