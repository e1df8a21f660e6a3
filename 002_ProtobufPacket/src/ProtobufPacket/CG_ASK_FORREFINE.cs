/*
 * Converts a client request holding an unsigned 64-bit target and two signed 32-bit values to and
 * from protobuf wire format via the SilentOrbit ProtocolParser. Every Deserialize overload funnels
 * into Read, passing -1 to read to the end, or the current position plus a length as an absolute
 * limit. Serialize writes only fields whose has_ flag is set; the setters raise those flags,
 * including when Read assigns through them.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_FORREFINE_PAK carries it to the server. Fields as used by
	/// TargetPlayerPanelLogic.
	/// </summary>
	[Serializable]
	public class CG_ASK_FORREFINE
	{
		/// <summary>
		/// Presence flag for target; no member here clears it, so once target is assigned, even to
		/// 0, Serialize writes it.
		/// </summary>
		private bool m_isHave_target;
		private ulong m_target;
		private bool m_isHave_forother;
		private int m_forother;
		private bool m_isHave_forself;
		private int m_forself;

		public static CG_ASK_FORREFINE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_FORREFINE());
		}

		public static CG_ASK_FORREFINE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_FORREFINE());
		}

		public static CG_ASK_FORREFINE DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position: at position 10 with length 5, Read stops at 15,
			// and a length of 0 returns the instance untouched.
			return Read(stream, stream.Position + length, new CG_ASK_FORREFINE());
		}

		public static CG_ASK_FORREFINE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_FORREFINE());
		}

		public static CG_ASK_FORREFINE Deserialize(byte[] buffer, CG_ASK_FORREFINE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_FORREFINE Deserialize(Stream stream, CG_ASK_FORREFINE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_FORREFINE DeserializeLengthDelimited(Stream stream, CG_ASK_FORREFINE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_FORREFINE DeserializeLength(Stream stream, int length, CG_ASK_FORREFINE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_FORREFINE Read(Stream stream, long limit, CG_ASK_FORREFINE instance)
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
						// Protobuf field numbers start at 1, so field 0 means the bytes are
						// corrupt or the read is misaligned.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.target = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The 64-bit varint is truncated to int, so a negative value written in
						// sign-extended form reads back intact; a second field 2 in the stream
						// overwrites the first.
						instance.forother = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.forself = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last value ran past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_FORREFINE instance)
		{
			if (instance.has_target)
			{
				// Key byte 8 is field 1 with wire type 0 (varint), computed as (1 << 3) | 0; 16
				// and 24 below are fields 2 and 3 built the same way.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.target);
			}
			if (instance.has_forother)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.forother);
			}
			if (instance.has_forself)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.forself);
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_FORREFINE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_FORREFINE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_target { get { return m_isHave_target; } }
		public ulong target { get { return m_target; } set { m_target = value; m_isHave_target = true; } }
		public bool has_forother { get { return m_isHave_forother; } }
		public int forother { get { return m_forother; } set { m_forother = value; m_isHave_forother = true; } }
		public bool has_forself { get { return m_isHave_forself; } }
		public int forself { get { return m_forself; } set { m_forself = value; m_isHave_forself = true; } }
	}
}
