/*
 * Carries one optional int named none as protocol-buffer field 1 in varint form. Read sets it
 * through the property when field 1 arrives and skips other fields. Serialize writes key 8 and the
 * value only if the property was assigned, and the other members wrap these two.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_RANDOM_OPPONENT_PAK carries it to the server. Fields as used by
	/// PVEFindOpWindow.
	/// </summary>
	[Serializable]
	public class CG_RANDOM_OPPONENT
	{
		/// <summary>
		/// Presence flag raised by the none setter; while it is false, Serialize emits an empty
		/// message.
		/// </summary>
		private bool m_isHave_none;
		private int m_none;

		public static CG_RANDOM_OPPONENT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_RANDOM_OPPONENT());
		}

		public static CG_RANDOM_OPPONENT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_RANDOM_OPPONENT());
		}

		public static CG_RANDOM_OPPONENT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_RANDOM_OPPONENT());
		}

		public static CG_RANDOM_OPPONENT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_RANDOM_OPPONENT());
		}

		public static CG_RANDOM_OPPONENT Deserialize(byte[] buffer, CG_RANDOM_OPPONENT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_RANDOM_OPPONENT Deserialize(Stream stream, CG_RANDOM_OPPONENT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_RANDOM_OPPONENT DeserializeLengthDelimited(Stream stream, CG_RANDOM_OPPONENT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is consumed before Position is read, so the limit marks the end of the
			// body, not of the prefix.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_RANDOM_OPPONENT DeserializeLength(Stream stream, int length, CG_RANDOM_OPPONENT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_RANDOM_OPPONENT Read(Stream stream, long limit, CG_RANDOM_OPPONENT instance)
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
					case 1:
						// The 64-bit varint is truncated to int, and a later occurrence of field 1
						// simply replaces the earlier value.
						instance.none = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_RANDOM_OPPONENT instance)
		{
			if (instance.has_none)
			{
				// Key 8 is field 1 with wire type 0, the varint encoding.
				stream.WriteByte(8);
				// A negative none is sign-extended to 64 bits, so -1 takes ten bytes on the wire
				// while 1 takes one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.none);
			}
		}

		public static byte[] SerializeToBytes(CG_RANDOM_OPPONENT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_RANDOM_OPPONENT instance)
		{
			// Serialize output is measured before the prefix is written; with none set to 1 the
			// body is the two bytes 8 and 1, so the prefix is 2.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_none { get { return m_isHave_none; } }
		/// <summary>
		/// Even assigning 0 raises the flag, so the value is sent as the bytes 8 and 0.
		/// </summary>
		public int none { get { return m_none; } set { m_none = value; m_isHave_none = true; } }
	}
}
