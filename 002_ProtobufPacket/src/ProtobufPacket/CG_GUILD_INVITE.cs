/*
 * Holds an invite message with a single unsigned 64-bit invitedGuid and converts it to and from
 * the protobuf wire format using SilentOrbit's ProtocolParser. The setter raises a presence flag
 * reported by has_invitedGuid, and the decoders assign through that setter. The
 * Stream-plus-instance decoders do the parsing, and the other Deserialize overloads create or wrap
 * input and delegate to them. Serialize always writes field 1.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_GUILD_INVITE
	{
		/// <summary>
		/// Only the invitedGuid setter raises this flag and nothing clears it, so it shows whether
		/// the value was ever assigned or decoded.
		/// </summary>
		private bool m_isHave_invitedGuid;
		private ulong m_invitedGuid;

		public bool has_invitedGuid
		{
			get
			{
				return this.m_isHave_invitedGuid;
			}
		}

		public ulong invitedGuid
		{
			get
			{
				return this.m_invitedGuid;
			}
			set
			{
				this.m_invitedGuid = value;
				this.m_isHave_invitedGuid = true;
			}
		}

		/// <summary>
		/// Reads until the end of the stream, so the message must be the last data in it.
		/// </summary>
		public static CG_GUILD_INVITE Deserialize(Stream stream)
		{
			CG_GUILD_INVITE instance = new CG_GUILD_INVITE();
			CG_GUILD_INVITE.Deserialize(stream, instance);
			return instance;
		}

		public static CG_GUILD_INVITE DeserializeLengthDelimited(Stream stream)
		{
			CG_GUILD_INVITE instance = new CG_GUILD_INVITE();
			CG_GUILD_INVITE.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_GUILD_INVITE DeserializeLength(Stream stream, int length)
		{
			CG_GUILD_INVITE instance = new CG_GUILD_INVITE();
			CG_GUILD_INVITE.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_GUILD_INVITE Deserialize(byte[] buffer)
		{
			CG_GUILD_INVITE instance = new CG_GUILD_INVITE();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_INVITE.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		/// <summary>
		/// Decodes into an existing instance; if the buffer lacks field 1, the earlier invitedGuid
		/// and its flag are kept.
		/// </summary>
		public static CG_GUILD_INVITE Deserialize(byte[] buffer, CG_GUILD_INVITE instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_INVITE.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		public static CG_GUILD_INVITE Deserialize(Stream stream, CG_GUILD_INVITE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					break;
				}
				// Key byte 8 is field 1 with varint wire type; every other key is decoded by
				// ReadKey and then skipped.
				if (keyByte != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0u)
					{
						// Field number 0 is not valid in protobuf, so this signals a misaligned or
						// corrupt stream.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					// Skipping by wire type lets the loop resume at the next key.
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.invitedGuid = ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}

		public static CG_GUILD_INVITE DeserializeLengthDelimited(Stream stream, CG_GUILD_INVITE instance)
		{
			// The varint length prefix is held in a long, and the stream must be seekable because
			// Position is read.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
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
					instance.invitedGuid = ProtocolParser.ReadUInt64(stream);
				}
			}
			// A value that ran past the declared length leaves Position beyond the limit and is
			// rejected here.
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static CG_GUILD_INVITE DeserializeLength(Stream stream, int length, CG_GUILD_INVITE instance)
		{
			// A zero length returns the instance unchanged; a negative length skips the loop and
			// fails the check below.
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
					instance.invitedGuid = ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILD_INVITE instance)
		{
			// invitedGuid is written even if never set, so an unset message encodes as 08 00 and
			// decodes with has_invitedGuid true.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.invitedGuid);
		}

		public static byte[] SerializeToBytes(CG_GUILD_INVITE instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				CG_GUILD_INVITE.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_INVITE instance)
		{
			// The body is built first so its length can be written ahead of it; invitedGuid 300
			// gives the body 08 AC 02, which is written as 03 08 AC 02.
			byte[] buffer = CG_GUILD_INVITE.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
