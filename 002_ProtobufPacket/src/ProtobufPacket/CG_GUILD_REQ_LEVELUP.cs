/*
 * Represents a level-up request message that carries no fields. Serialize writes nothing, and
 * every decoder only checks and skips whatever fields arrive, so decoding returns the instance
 * with nothing changed. The Stream-plus-instance decoders do the work, and the other Deserialize
 * overloads create or wrap input and delegate to them.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_GUILD_REQ_LEVELUP
	{
		/// <summary>
		/// Reads and discards every field until the end of the stream.
		/// </summary>
		public static CG_GUILD_REQ_LEVELUP Deserialize(Stream stream)
		{
			CG_GUILD_REQ_LEVELUP instance = new CG_GUILD_REQ_LEVELUP();
			CG_GUILD_REQ_LEVELUP.Deserialize(stream, instance);
			return instance;
		}

		public static CG_GUILD_REQ_LEVELUP DeserializeLengthDelimited(Stream stream)
		{
			CG_GUILD_REQ_LEVELUP instance = new CG_GUILD_REQ_LEVELUP();
			CG_GUILD_REQ_LEVELUP.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_GUILD_REQ_LEVELUP DeserializeLength(Stream stream, int length)
		{
			CG_GUILD_REQ_LEVELUP instance = new CG_GUILD_REQ_LEVELUP();
			CG_GUILD_REQ_LEVELUP.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_GUILD_REQ_LEVELUP Deserialize(byte[] buffer)
		{
			CG_GUILD_REQ_LEVELUP instance = new CG_GUILD_REQ_LEVELUP();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_REQ_LEVELUP.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		/// <summary>
		/// No field is stored, so this returns the passed instance as it was.
		/// </summary>
		public static CG_GUILD_REQ_LEVELUP Deserialize(byte[] buffer, CG_GUILD_REQ_LEVELUP instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_REQ_LEVELUP.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		public static CG_GUILD_REQ_LEVELUP Deserialize(Stream stream, CG_GUILD_REQ_LEVELUP instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					break;
				}
				// With no known fields, every key, including single-byte ones such as 8, is
				// decoded by ReadKey and skipped.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				// A field number of 0 is invalid in protobuf and means the bytes are not a
				// well-formed message.
				if (field == 0u)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				// Skips the value by its wire type so the next key can be read.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static CG_GUILD_REQ_LEVELUP DeserializeLengthDelimited(Stream stream, CG_GUILD_REQ_LEVELUP instance)
		{
			// The usual prefix here is 0, since Serialize writes no bytes; the limit then equals
			// Position and the loop does not run.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0u)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
			{
				// A skipped field that ran past the declared length leaves Position beyond the
				// limit.
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static CG_GUILD_REQ_LEVELUP DeserializeLength(Stream stream, int length, CG_GUILD_REQ_LEVELUP instance)
		{
			// A negative length skips the loop and throws below; zero returns at once.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0u)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		/// <summary>
		/// Writes nothing, so SerializeToBytes returns a zero-length array.
		/// </summary>
		public static void Serialize(Stream stream, CG_GUILD_REQ_LEVELUP instance)
		{
		}

		public static byte[] SerializeToBytes(CG_GUILD_REQ_LEVELUP instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				CG_GUILD_REQ_LEVELUP.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_REQ_LEVELUP instance)
		{
			// Since the body is empty, the output is the single prefix byte 00.
			byte[] buffer = CG_GUILD_REQ_LEVELUP.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
