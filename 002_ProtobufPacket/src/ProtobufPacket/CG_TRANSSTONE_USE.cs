/*
 * Encodes and decodes a protobuf message whose single field, number 1, is the int TransStoneId.
 * Setting TransStoneId also raises a presence flag. Serialize writes the field only when that flag
 * is set, and Read assigns through the same property whenever field 1 appears. Overloads that take
 * an instance fill that object, so a value set beforehand survives when the stream leaves out
 * field 1.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_TRANSSTONE_USE_PAK carries it to the server. Fields as used by
	/// TransStoneWindow.
	/// </summary>
	[Serializable]
	public class CG_TRANSSTONE_USE
	{
		/// <summary>
		/// Presence flag: only the TransStoneId setter turns it on, and nothing here turns it off.
		/// </summary>
		private bool m_isHave_TransStoneId;
		private int m_TransStoneId;

		public static CG_TRANSSTONE_USE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_TRANSSTONE_USE());
		}

		public static CG_TRANSSTONE_USE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_TRANSSTONE_USE());
		}

		public static CG_TRANSSTONE_USE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_TRANSSTONE_USE());
		}

		public static CG_TRANSSTONE_USE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_TRANSSTONE_USE());
		}

		public static CG_TRANSSTONE_USE Deserialize(byte[] buffer, CG_TRANSSTONE_USE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_TRANSSTONE_USE Deserialize(Stream stream, CG_TRANSSTONE_USE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_TRANSSTONE_USE DeserializeLengthDelimited(Stream stream, CG_TRANSSTONE_USE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_TRANSSTONE_USE DeserializeLength(Stream stream, int length, CG_TRANSSTONE_USE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_TRANSSTONE_USE Read(Stream stream, long limit, CG_TRANSSTONE_USE instance)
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
					// Field 1 is read as a 64-bit varint and cast to int, keeping the low 32 bits.
					// If field 1 appears twice, the later value overwrites the earlier one.
					case 1:
						instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers other than 0 and 1, whose values are skipped.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_TRANSSTONE_USE instance)
		{
			// A TransStoneId of 0 is still written when the flag is set, so an explicit 0 and an
			// unset id differ on the wire.
			if (instance.has_TransStoneId)
			{
				// Key byte 8 is (1 << 3) | 0, meaning field 1 with the varint wire type.
				stream.WriteByte(8);
				// A negative id is sign-extended to ulong: -1 becomes 0xFFFFFFFFFFFFFFFF and takes
				// ten varint bytes. Read's int cast truncates it back to -1.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TransStoneId);
			}
		}

		public static byte[] SerializeToBytes(CG_TRANSSTONE_USE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_TRANSSTONE_USE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_TransStoneId { get { return m_isHave_TransStoneId; } }
		/// <summary>
		/// This setter is the only place the presence flag is raised, including when Read fills the
		/// instance.
		/// </summary>
		public int TransStoneId { get { return m_TransStoneId; } set { m_TransStoneId = value; m_isHave_TransStoneId = true; } }
	}
}
