/*
 * Carries a sign-up request of two integers, signupType and matchOpenOrClose, through protocol
 * buffer encoding. All Deserialize overloads share one Read loop. The overloads differ only in
 * whether the instance is supplied and whether the limit is end of stream, an explicit length or a
 * varint prefix. Writing mirrors this, emitting the key byte and varint for each field whose has_
 * flag the setter raised.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BIGWORLDPVP_PRE_SIGNUP_PAK carries it to the server. Fields as used by
	/// BWPPController.
	/// </summary>
	[Serializable]
	public class CG_BIGWORLDPVP_PRE_SIGNUP
	{
		private bool m_isHave_signupType;
		private int m_signupType;
		private bool m_isHave_matchOpenOrClose;
		private int m_matchOpenOrClose;

		public static CG_BIGWORLDPVP_PRE_SIGNUP Deserialize(Stream stream)
		{
			// This reads until the stream ends. Use a length overload when more data follows the
			// message.
			return Read(stream, -1, new CG_BIGWORLDPVP_PRE_SIGNUP());
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP DeserializeLengthDelimited(Stream stream)
		{
			// Creates a fresh instance and reads a varint length prefix before the body.
			return DeserializeLengthDelimited(stream, new CG_BIGWORLDPVP_PRE_SIGNUP());
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_BIGWORLDPVP_PRE_SIGNUP());
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP Deserialize(byte[] buffer)
		{
			// Allocates a new instance; the overload below fills an existing one instead.
			return Deserialize(buffer, new CG_BIGWORLDPVP_PRE_SIGNUP());
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP Deserialize(byte[] buffer, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP Deserialize(Stream stream, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			// A supplied instance keeps any values it already holds for fields absent from the
			// stream.
			return Read(stream, -1, instance);
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP DeserializeLengthDelimited(Stream stream, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BIGWORLDPVP_PRE_SIGNUP DeserializeLength(Stream stream, int length, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BIGWORLDPVP_PRE_SIGNUP Read(Stream stream, long limit, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			// Each pass reads one key, then exactly one field value or skipped payload.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey takes the first byte already read, so the end-of-stream check above can
				// happen before any key decoding.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Example: bytes 08 02 set signupType to 2 and raise has_signupType.
						instance.signupType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.matchOpenOrClose = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			// Only flagged fields are written. A default instance writes nothing and decodes back
			// with both flags false.
			if (instance.has_signupType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.signupType);
			}
			if (instance.has_matchOpenOrClose)
			{
				// Key 16 is field 2 shifted left three bits, OR wire type 0.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.matchOpenOrClose);
			}
		}

		public static byte[] SerializeToBytes(CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the written bytes, not the stream's whole buffer capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BIGWORLDPVP_PRE_SIGNUP instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_signupType { get { return m_isHave_signupType; } }
		public int signupType { get { return m_signupType; } set { m_signupType = value; m_isHave_signupType = true; } }
		public bool has_matchOpenOrClose { get { return m_isHave_matchOpenOrClose; } }
		public int matchOpenOrClose { get { return m_matchOpenOrClose; } set { m_matchOpenOrClose = value; m_isHave_matchOpenOrClose = true; } }
	}
}
