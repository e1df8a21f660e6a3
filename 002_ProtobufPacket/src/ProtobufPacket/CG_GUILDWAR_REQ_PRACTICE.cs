/*
 * Converts a request holding one optional unsigned 64-bit targetGuildGuid as protobuf field 1, a
 * plain varint with no sign handling. Every deserialize overload feeds Read, which stops at the
 * end of the stream or exactly at a byte limit. SerializeToBytes and SerializeLengthDelimited wrap
 * Serialize. Serialize writes the field only after the setter has raised has_targetGuildGuid,
 * which Read also does for each value it decodes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GUILDWAR_REQ_PRACTICE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Guild.
	/// </summary>
	[Serializable]
	public class CG_GUILDWAR_REQ_PRACTICE
	{
		/// <summary>
		/// Never cleared once set, so an explicitly assigned 0 is still sent.
		/// </summary>
		private bool m_isHave_targetGuildGuid;
		private ulong m_targetGuildGuid;

		public static CG_GUILDWAR_REQ_PRACTICE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GUILDWAR_REQ_PRACTICE());
		}

		public static CG_GUILDWAR_REQ_PRACTICE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_GUILDWAR_REQ_PRACTICE());
		}

		public static CG_GUILDWAR_REQ_PRACTICE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_GUILDWAR_REQ_PRACTICE());
		}

		public static CG_GUILDWAR_REQ_PRACTICE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GUILDWAR_REQ_PRACTICE());
		}

		public static CG_GUILDWAR_REQ_PRACTICE Deserialize(byte[] buffer, CG_GUILDWAR_REQ_PRACTICE instance)
		{
			// The whole buffer is one message, read until the end because the limit is -1.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GUILDWAR_REQ_PRACTICE Deserialize(Stream stream, CG_GUILDWAR_REQ_PRACTICE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GUILDWAR_REQ_PRACTICE DeserializeLengthDelimited(Stream stream, CG_GUILDWAR_REQ_PRACTICE instance)
		{
			// The limit is Position after the varint prefix plus the prefix value.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GUILDWAR_REQ_PRACTICE DeserializeLength(Stream stream, int length, CG_GUILDWAR_REQ_PRACTICE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GUILDWAR_REQ_PRACTICE Read(Stream stream, long limit, CG_GUILDWAR_REQ_PRACTICE instance)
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
				// The first key byte is passed in, and ReadKey reads any further varint bytes for
				// large field numbers.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Stored as ulong with no cast, so the full 64-bit range round-trips. A
						// repeated field 1 overwrites the earlier value.
						instance.targetGuildGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown fields are consumed according to their wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position past the limit means a field crossed the message boundary.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILDWAR_REQ_PRACTICE instance)
		{
			if (instance.has_targetGuildGuid)
			{
				// 8 is (1 << 3) | 0, meaning field 1 as a varint.
				stream.WriteByte(8);
				// A varint spends seven bits per byte, so 127 takes one byte and a value with the
				// top bit set takes ten.
				ProtocolParser.WriteUInt64(stream, instance.targetGuildGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_GUILDWAR_REQ_PRACTICE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILDWAR_REQ_PRACTICE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length goes out as a varint before the payload, so a reader can bound its Read.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_targetGuildGuid { get { return m_isHave_targetGuildGuid; } }
		public ulong targetGuildGuid { get { return m_targetGuildGuid; } set { m_targetGuildGuid = value; m_isHave_targetGuildGuid = true; } }
	}
}
