/*
 * Encodes and decodes a protobuf message with one optional integer, matrixID, as field 1. The
 * Deserialize overloads pick the source and where reading ends, then call Read. Serialize writes
 * key 8 and the varint only when matrixID was set, and the byte-array and length-delimited forms
 * build on Serialize. Read rejects field 0 and any mismatch with a byte limit.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITS_ADDMATRIXICON_PAK carries it to the server. Fields as used by
	/// SpiritsMatrixWindow.
	/// </summary>
	[Serializable]
	public class CG_SPIRITS_ADDMATRIXICON
	{
		private bool m_isHave_matrixID;
		/// <summary>
		/// Left at 0 when absent, so has_matrixID, not the value, tells whether field 1 was set or
		/// received.
		/// </summary>
		private int m_matrixID;

		public static CG_SPIRITS_ADDMATRIXICON Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITS_ADDMATRIXICON());
		}

		public static CG_SPIRITS_ADDMATRIXICON DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITS_ADDMATRIXICON());
		}

		public static CG_SPIRITS_ADDMATRIXICON DeserializeLength(Stream stream, int length)
		{
			// Starts a new instance and reads exactly length bytes from the current Position;
			// length 0 returns it with no fields set.
			return Read(stream, stream.Position + length, new CG_SPIRITS_ADDMATRIXICON());
		}

		public static CG_SPIRITS_ADDMATRIXICON Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITS_ADDMATRIXICON());
		}

		public static CG_SPIRITS_ADDMATRIXICON Deserialize(byte[] buffer, CG_SPIRITS_ADDMATRIXICON instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SPIRITS_ADDMATRIXICON Deserialize(Stream stream, CG_SPIRITS_ADDMATRIXICON instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITS_ADDMATRIXICON DeserializeLengthDelimited(Stream stream, CG_SPIRITS_ADDMATRIXICON instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITS_ADDMATRIXICON DeserializeLength(Stream stream, int length, CG_SPIRITS_ADDMATRIXICON instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITS_ADDMATRIXICON Read(Stream stream, long limit, CG_SPIRITS_ADDMATRIXICON instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Only reached with a limit: the stream ended before Position got to it.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.matrixID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Numbers other than 0 and 1 are skipped, so a message with extra fields, such as
				// bytes 08 02 18 09, still yields matrixID = 2.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITS_ADDMATRIXICON instance)
		{
			if (instance.has_matrixID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.matrixID);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITS_ADDMATRIXICON instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITS_ADDMATRIXICON instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length is written as a varint before the body; matrixID = 2 gives 02 08 02.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_matrixID { get { return m_isHave_matrixID; } }
		/// <summary>
		/// The setter raises the flag even when the value is unchanged, and nothing lowers it
		/// again.
		/// </summary>
		public int matrixID { get { return m_matrixID; } set { m_matrixID = value; m_isHave_matrixID = true; } }
	}
}
