/*
 * Carries one optional int, teleportId, as a varint on protobuf field 1, using SilentOrbit's
 * ProtocolParser. Each Deserialize overload ends in Read, whether it starts from a stream, a byte
 * array, a given length or a length prefix. Serialize writes the field only after teleportId has
 * been assigned, widening the value to ulong on the way out and narrowing it back when read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_TELEPORT_INSCENE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Guild.
	/// </summary>
	[Serializable]
	public class CG_TELEPORT_INSCENE
	{
		/// <summary>
		/// The flag lets Serialize write an assigned 0 while leaving out a value that was never
		/// set.
		/// </summary>
		private bool m_isHave_teleportId;
		private int m_teleportId;

		public static CG_TELEPORT_INSCENE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_TELEPORT_INSCENE());
		}

		public static CG_TELEPORT_INSCENE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_TELEPORT_INSCENE());
		}

		public static CG_TELEPORT_INSCENE DeserializeLength(Stream stream, int length)
		{
			// Read must finish exactly length bytes after the current position, or it throws.
			return Read(stream, stream.Position + length, new CG_TELEPORT_INSCENE());
		}

		public static CG_TELEPORT_INSCENE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_TELEPORT_INSCENE());
		}

		public static CG_TELEPORT_INSCENE Deserialize(byte[] buffer, CG_TELEPORT_INSCENE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_TELEPORT_INSCENE Deserialize(Stream stream, CG_TELEPORT_INSCENE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_TELEPORT_INSCENE DeserializeLengthDelimited(Stream stream, CG_TELEPORT_INSCENE instance)
		{
			// The prefix read here is the byte count of the body that follows it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_TELEPORT_INSCENE DeserializeLength(Stream stream, int length, CG_TELEPORT_INSCENE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_TELEPORT_INSCENE Read(Stream stream, long limit, CG_TELEPORT_INSCENE instance)
		{
			// A negative limit reads to the end of the stream; otherwise the loop stops at the
			// limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A bounded read that hits the end of the stream means the body was truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Casting keeps the low 32 bits, so a teleportId of 7 round-trips as 7,
						// and -1 round-trips through 18446744073709551615.
						instance.teleportId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown fields are skipped and leave teleportId untouched.
				ProtocolParser.SkipKey(stream, key);
			}
			// This catches a value that ended past the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_TELEPORT_INSCENE instance)
		{
			if (instance.has_teleportId)
			{
				stream.WriteByte(8);
				// A negative id is sign-extended by the cast and takes ten varint bytes; 7 takes
				// one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.teleportId);
			}
		}

		public static byte[] SerializeToBytes(CG_TELEPORT_INSCENE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_TELEPORT_INSCENE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is written as a UInt32 varint of the body length, and the body follows
			// it.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_teleportId { get { return m_isHave_teleportId; } }
		/// <summary>
		/// The setter marks the field present, and nothing clears that flag.
		/// </summary>
		public int teleportId { get { return m_teleportId; } set { m_teleportId = value; m_isHave_teleportId = true; } }
	}
}
