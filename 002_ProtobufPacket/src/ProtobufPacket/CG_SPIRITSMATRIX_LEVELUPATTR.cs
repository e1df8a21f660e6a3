/*
 * Encodes and decodes a protobuf message with two optional integers, attrIndex as field 1 and
 * matrixID as field 2, both in varint form. Every Deserialize overload hands its source and end
 * condition to Read, which dispatches on the field number of each key. Every serialize path ends
 * in Serialize. Each field has its own presence flag, raised by its setter, and Serialize writes
 * only the flagged fields, field 1 before field 2.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITSMATRIX_LEVELUPATTR_PAK carries it to the server. Fields as used by
	/// MessagePacket, SpiritsMatrixLevelUpWindow.
	/// </summary>
	[Serializable]
	public class CG_SPIRITSMATRIX_LEVELUPATTR
	{
		private bool m_isHave_attrIndex;
		private int m_attrIndex;
		/// <summary>
		/// Independent of the attrIndex flag, so either field can be sent alone.
		/// </summary>
		private bool m_isHave_matrixID;
		private int m_matrixID;

		public static CG_SPIRITSMATRIX_LEVELUPATTR Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITSMATRIX_LEVELUPATTR());
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITSMATRIX_LEVELUPATTR());
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPIRITSMATRIX_LEVELUPATTR());
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITSMATRIX_LEVELUPATTR());
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR Deserialize(byte[] buffer, CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			// The MemoryStream only wraps the buffer and is disposed once Read returns the
			// instance.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR Deserialize(Stream stream, CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR DeserializeLengthDelimited(Stream stream, CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITSMATRIX_LEVELUPATTR DeserializeLength(Stream stream, int length, CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITSMATRIX_LEVELUPATTR Read(Stream stream, long limit, CG_SPIRITSMATRIX_LEVELUPATTR instance)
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
				// Fields may arrive in any order, and the last occurrence of each number wins; a
				// field that never appears leaves its value and flag as they were on the instance
				// passed in.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.attrIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.matrixID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			if (instance.has_attrIndex)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.attrIndex);
			}
			if (instance.has_matrixID)
			{
				// 16 is the key for field 2 with varint wire type (2 << 3 | 0); attrIndex = 3 and
				// matrixID = 7 give 08 03 10 07.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.matrixID);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITSMATRIX_LEVELUPATTR instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix counts body bytes only: for 08 03 10 07 it is 04, so the framed output is
			// 04 08 03 10 07.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_attrIndex { get { return m_isHave_attrIndex; } }
		public int attrIndex { get { return m_attrIndex; } set { m_attrIndex = value; m_isHave_attrIndex = true; } }
		public bool has_matrixID { get { return m_isHave_matrixID; } }
		/// <summary>
		/// Setting matrixID alone yields just 10 followed by its varint; no key 08 is written.
		/// </summary>
		public int matrixID { get { return m_matrixID; } set { m_matrixID = value; m_isHave_matrixID = true; } }
	}
}
