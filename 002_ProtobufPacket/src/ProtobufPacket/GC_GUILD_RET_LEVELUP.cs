/*
 * Holds a level-up reply with one int level and converts it to and from the protobuf wire format
 * using SilentOrbit's ProtocolParser. The setter raises a presence flag reported by has_level, and
 * the decoders assign through it, so a decoded level is marked present. The Stream-plus-instance
 * decoders do the parsing, and the other Deserialize overloads delegate to them. Serialize always
 * writes field 1.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class GC_GUILD_RET_LEVELUP
	{
		/// <summary>
		/// Only the level setter raises this flag and nothing clears it.
		/// </summary>
		private bool m_isHave_level;
		private int m_level;

		public bool has_level
		{
			get
			{
				return this.m_isHave_level;
			}
		}

		public int level
		{
			get
			{
				return this.m_level;
			}
			set
			{
				this.m_level = value;
				this.m_isHave_level = true;
			}
		}

		/// <summary>
		/// Decodes until the stream ends, so the message must be the final data in the stream.
		/// </summary>
		public static GC_GUILD_RET_LEVELUP Deserialize(Stream stream)
		{
			GC_GUILD_RET_LEVELUP instance = new GC_GUILD_RET_LEVELUP();
			GC_GUILD_RET_LEVELUP.Deserialize(stream, instance);
			return instance;
		}

		public static GC_GUILD_RET_LEVELUP DeserializeLengthDelimited(Stream stream)
		{
			GC_GUILD_RET_LEVELUP instance = new GC_GUILD_RET_LEVELUP();
			GC_GUILD_RET_LEVELUP.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GC_GUILD_RET_LEVELUP DeserializeLength(Stream stream, int length)
		{
			GC_GUILD_RET_LEVELUP instance = new GC_GUILD_RET_LEVELUP();
			GC_GUILD_RET_LEVELUP.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GC_GUILD_RET_LEVELUP Deserialize(byte[] buffer)
		{
			GC_GUILD_RET_LEVELUP instance = new GC_GUILD_RET_LEVELUP();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				GC_GUILD_RET_LEVELUP.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		/// <summary>
		/// A buffer without field 1 leaves the instance's earlier level and flag in place.
		/// </summary>
		public static GC_GUILD_RET_LEVELUP Deserialize(byte[] buffer, GC_GUILD_RET_LEVELUP instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				GC_GUILD_RET_LEVELUP.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		public static GC_GUILD_RET_LEVELUP Deserialize(Stream stream, GC_GUILD_RET_LEVELUP instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					break;
				}
				// Key byte 8 is field 1 as a varint; other keys are decoded, checked for field 0,
				// and skipped.
				if (keyByte != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0u)
					{
						// Protobuf field numbers start at 1, so 0 signals a corrupt or misaligned
						// stream.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					// The cast keeps the low 32 bits of the 64-bit varint, so in an unchecked
					// context a ten-byte negative encoding comes back as the original int.
					instance.level = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}

		public static GC_GUILD_RET_LEVELUP DeserializeLengthDelimited(Stream stream, GC_GUILD_RET_LEVELUP instance)
		{
			// The varint prefix gives the body length, and adding Position makes it an absolute
			// end offset; the stream must support Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// The stream ended before the declared body length, so the message is
					// truncated.
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0u)
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.level = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			// If the last value ran past the limit, Position overshoots and this throws.
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static GC_GUILD_RET_LEVELUP DeserializeLength(Stream stream, int length, GC_GUILD_RET_LEVELUP instance)
		{
			// A negative length means the loop never runs and the check below throws; zero leaves
			// the instance unchanged.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0u)
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.level = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_RET_LEVELUP instance)
		{
			// level is written even when never set, so an unset reply encodes as 08 00; level 5
			// encodes as 08 05.
			stream.WriteByte(8);
			// Sign extension through long turns level -1 into the ten bytes FF FF FF FF FF FF FF
			// FF FF 01 after the key.
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.level));
		}

		public static byte[] SerializeToBytes(GC_GUILD_RET_LEVELUP instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				GC_GUILD_RET_LEVELUP.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_RET_LEVELUP instance)
		{
			// The body is built first so its length can be written ahead of it; level 5 is written
			// as 02 08 05.
			byte[] buffer = GC_GUILD_RET_LEVELUP.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
