/*
 * Encodes and decodes a protobuf message whose single optional field, washType, is an integer sent
 * as field 1 in varint form. Reads go through Read, which stops at the end of the stream or at an
 * exact byte limit and throws if the data ends early or overruns that limit. Writes go through
 * Serialize, which emits washType only once its setter has been called.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SKILL_WASH_PAK carries it to the server. Fields as used by SkillInfoLogic.
	/// </summary>
	[Serializable]
	public class CG_SKILL_WASH
	{
		private bool m_isHave_washType;
		private int m_washType;

		public static CG_SKILL_WASH Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SKILL_WASH());
		}

		public static CG_SKILL_WASH DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SKILL_WASH());
		}

		public static CG_SKILL_WASH DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SKILL_WASH());
		}

		public static CG_SKILL_WASH Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SKILL_WASH());
		}

		/// <summary>
		/// Fills the given instance rather than a new one; fields absent from the buffer keep their
		/// earlier values and presence flags.
		/// </summary>
		public static CG_SKILL_WASH Deserialize(byte[] buffer, CG_SKILL_WASH instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SKILL_WASH Deserialize(Stream stream, CG_SKILL_WASH instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SKILL_WASH DeserializeLengthDelimited(Stream stream, CG_SKILL_WASH instance)
		{
			// ReadUInt32 reads the varint prefix, so a body of 200 bytes is preceded by C8 01, and
			// the limit becomes the Position after those two bytes plus 200.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SKILL_WASH DeserializeLength(Stream stream, int length, CG_SKILL_WASH instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SKILL_WASH Read(Stream stream, long limit, CG_SKILL_WASH instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit, running out of bytes means the stream held fewer bytes than
					// the length claimed.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.washType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SKILL_WASH instance)
		{
			if (instance.has_washType)
			{
				stream.WriteByte(8);
				// The int is widened to ulong, so washType = -1 becomes 2^64 - 1 and takes ten
				// varint bytes, which Read narrows back to -1.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.washType);
			}
		}

		public static byte[] SerializeToBytes(CG_SKILL_WASH instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SKILL_WASH instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_washType { get { return m_isHave_washType; } }
		public int washType { get { return m_washType; } set { m_washType = value; m_isHave_washType = true; } }
	}
}
