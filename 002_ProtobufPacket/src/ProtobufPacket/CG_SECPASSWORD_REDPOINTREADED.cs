/*
 * Encodes and decodes a message with one optional integer field, param, in protobuf wire format.
 * The Deserialize overloads differ only in where the bytes come from and whether Read is bounded
 * by a length; all of them end in the shared Read loop. Serialize writes the field only when its
 * presence flag is set. That flag is set only by the param setter, so a fresh instance serializes
 * to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SECPASSWORD_REDPOINTREADED_PAK carries it to the server. Fields as used by
	/// SecPasswordLogic.
	/// </summary>
	[Serializable]
	public class CG_SECPASSWORD_REDPOINTREADED
	{
		/// <summary>
		/// Turns true on any assignment to param, including one made by Read, and stays true.
		/// </summary>
		private bool m_isHave_param;
		private int m_param;

		public static CG_SECPASSWORD_REDPOINTREADED Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SECPASSWORD_REDPOINTREADED());
		}

		public static CG_SECPASSWORD_REDPOINTREADED DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SECPASSWORD_REDPOINTREADED());
		}

		public static CG_SECPASSWORD_REDPOINTREADED DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SECPASSWORD_REDPOINTREADED());
		}

		public static CG_SECPASSWORD_REDPOINTREADED Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SECPASSWORD_REDPOINTREADED());
		}

		public static CG_SECPASSWORD_REDPOINTREADED Deserialize(byte[] buffer, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SECPASSWORD_REDPOINTREADED Deserialize(Stream stream, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SECPASSWORD_REDPOINTREADED DeserializeLengthDelimited(Stream stream, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			// After the varint prefix is consumed, the limit becomes the current position plus the
			// prefix value.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SECPASSWORD_REDPOINTREADED DeserializeLength(Stream stream, int length, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SECPASSWORD_REDPOINTREADED Read(Stream stream, long limit, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes ends an unbounded read normally. Under a limit, it
					// means the message was cut short.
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
						// The varint is read as 64 bits and cast down, keeping only the low 32
						// bits. A value written from -1 therefore comes back as -1.
						instance.param = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a field that ran past the limit, so a bounded read that returns has ended
			// exactly on it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			if (instance.has_param)
			{
				// 8 is the key for field 1 as a varint, computed as (1 << 3) | 0.
				stream.WriteByte(8);
				// The ulong cast sign-extends negative values, so param = -1 becomes
				// 0xFFFFFFFFFFFFFFFF and takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.param);
			}
		}

		public static byte[] SerializeToBytes(CG_SECPASSWORD_REDPOINTREADED instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SECPASSWORD_REDPOINTREADED instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// With no field set the body is empty, so the only thing written is a single zero
			// length byte.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_param { get { return m_isHave_param; } }
		public int param { get { return m_param; } set { m_param = value; m_isHave_param = true; } }
	}
}
