/*
 * Encodes and decodes a protobuf message with an optional integer matrixID as field 1 and an
 * optional boolean bForce as field 2, both varint-encoded. Read dispatches each key by field
 * number, storing values through the setters so the presence flags rise, and skips unknown
 * numbers. Serialize writes each field only if its flag is raised. All public entry points are
 * thin wrappers around these two methods.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITS_ACTIVEMATRIX_PAK carries it to the server. Fields as used by
	/// SpiritsMatrixWindow.
	/// </summary>
	[Serializable]
	public class CG_SPIRITS_ACTIVEMATRIX
	{
		private bool m_isHave_matrixID;
		private int m_matrixID;
		private bool m_isHave_bForce;
		/// <summary>
		/// Paired with m_isHave_bForce so that an explicit false is still sent, while a never-set
		/// flag is left out.
		/// </summary>
		private bool m_bForce;

		public static CG_SPIRITS_ACTIVEMATRIX Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITS_ACTIVEMATRIX());
		}

		public static CG_SPIRITS_ACTIVEMATRIX DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITS_ACTIVEMATRIX());
		}

		public static CG_SPIRITS_ACTIVEMATRIX DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPIRITS_ACTIVEMATRIX());
		}

		public static CG_SPIRITS_ACTIVEMATRIX Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITS_ACTIVEMATRIX());
		}

		public static CG_SPIRITS_ACTIVEMATRIX Deserialize(byte[] buffer, CG_SPIRITS_ACTIVEMATRIX instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SPIRITS_ACTIVEMATRIX Deserialize(Stream stream, CG_SPIRITS_ACTIVEMATRIX instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITS_ACTIVEMATRIX DeserializeLengthDelimited(Stream stream, CG_SPIRITS_ACTIVEMATRIX instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit is measured from the Position after the prefix, so the prefix bytes
			// themselves are not counted in length.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITS_ACTIVEMATRIX DeserializeLength(Stream stream, int length, CG_SPIRITS_ACTIVEMATRIX instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITS_ACTIVEMATRIX Read(Stream stream, long limit, CG_SPIRITS_ACTIVEMATRIX instance)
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
						// matrixID is narrowed from 64 to 32 bits, matching the ulong widening in
						// Serialize.
						instance.matrixID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadBool decodes the varint of field 2 as a bool; the value goes through
						// the setter, which raises has_bForce.
						instance.bForce = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITS_ACTIVEMATRIX instance)
		{
			if (instance.has_matrixID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.matrixID);
			}
			if (instance.has_bForce)
			{
				// 16 is field 2 with varint wire type; matrixID = 5 with bForce = true encodes as
				// 08 05 10 01.
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.bForce);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITS_ACTIVEMATRIX instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// Runs Serialize into a fresh buffer, so the byte array holds one unprefixed
				// message.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITS_ACTIVEMATRIX instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_matrixID { get { return m_isHave_matrixID; } }
		public int matrixID { get { return m_matrixID; } set { m_matrixID = value; m_isHave_matrixID = true; } }
		public bool has_bForce { get { return m_isHave_bForce; } }
		/// <summary>
		/// Unlike matrixID this property is a bool, but presence works the same way: the setter
		/// raises the flag and nothing lowers it.
		/// </summary>
		public bool bForce { get { return m_bForce; } set { m_bForce = value; m_isHave_bForce = true; } }
	}
}
