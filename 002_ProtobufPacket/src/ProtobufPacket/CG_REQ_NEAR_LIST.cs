/*
 * Converts a one-field request between an object and protocol buffer bytes; the field is an int
 * numbered 1 and sent as a varint. Every Deserialize overload ends in Read, which reads either to
 * the end of the stream or to an absolute position built from a given or prefixed length.
 * Serialize writes field 1 only after its setter has run, and SerializeLengthDelimited puts the
 * byte count in front so that DeserializeLengthDelimited can bound the read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_NEAR_LIST_PAK carries it to the server. Fields as used by TeamController.
	/// </summary>
	[Serializable]
	public class CG_REQ_NEAR_LIST
	{
		/// <summary>
		/// Set only by the isNearPlayerList setter and never cleared, so an explicitly stored 0 is
		/// still written while a never-set value is left out.
		/// </summary>
		private bool m_isHave_isNearPlayerList;
		private int m_isNearPlayerList;

		public static CG_REQ_NEAR_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_NEAR_LIST());
		}

		public static CG_REQ_NEAR_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_NEAR_LIST());
		}

		public static CG_REQ_NEAR_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REQ_NEAR_LIST());
		}

		public static CG_REQ_NEAR_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_NEAR_LIST());
		}

		public static CG_REQ_NEAR_LIST Deserialize(byte[] buffer, CG_REQ_NEAR_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_NEAR_LIST Deserialize(Stream stream, CG_REQ_NEAR_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_NEAR_LIST DeserializeLengthDelimited(Stream stream, CG_REQ_NEAR_LIST instance)
		{
			// The varint prefix becomes an absolute end position, so the stream must support
			// Position here and in Read's limit check.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_NEAR_LIST DeserializeLength(Stream stream, int length, CG_REQ_NEAR_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_NEAR_LIST Read(Stream stream, long limit, CG_REQ_NEAR_LIST instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes ends the read normally only when there is no limit; with a
				// limit it means the body was shorter than declared.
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
						// A later field 1 overwrites an earlier one; the cast keeps the low 32
						// bits, so a negative int written as a 64-bit varint reads back unchanged.
						instance.isNearPlayerList = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last field runs past the end, for example a limit of 3 with a
			// varint that ends at position 4.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_NEAR_LIST instance)
		{
			if (instance.has_isNearPlayerList)
			{
				// Key 8 is field 1 with wire type 0 (1 << 3 | 0). A value of 5 gives the bytes 08
				// 05, while -1 widens to a ten-byte varint.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isNearPlayerList);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_NEAR_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_NEAR_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isNearPlayerList { get { return m_isHave_isNearPlayerList; } }
		public int isNearPlayerList { get { return m_isNearPlayerList; } set { m_isNearPlayerList = value; m_isHave_isNearPlayerList = true; } }
	}
}
