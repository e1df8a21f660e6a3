/*
 * Encodes and decodes a two-integer record in protocol buffer wire format with SilentOrbit's
 * ProtocolParser. Every Deserialize overload ends in Read, and they differ only in where reading
 * stops: at the end of the stream, at a given byte length, or at a length taken from a leading
 * varint prefix. Serialize writes only the fields whose has_ flag is set. The setters raise those
 * flags, so a decoded record re-encodes the fields it was read with.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_TRANSSTONE_ADD, GC_TRANSSTONE_SYNC.
	/// </summary>
	[Serializable]
	public class _TRANSSTONE
	{
		private bool m_isHave_DataId;
		private int m_DataId;
		private bool m_isHave_Deadline;
		private int m_Deadline;

		public static _TRANSSTONE Deserialize(Stream stream)
		{
			return Read(stream, -1, new _TRANSSTONE());
		}

		public static _TRANSSTONE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _TRANSSTONE());
		}

		public static _TRANSSTONE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _TRANSSTONE());
		}

		public static _TRANSSTONE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _TRANSSTONE());
		}

		/// <summary>
		/// Decodes into the given instance, so fields missing from the buffer keep the values and
		/// has_ flags the instance already had.
		/// </summary>
		public static _TRANSSTONE Deserialize(byte[] buffer, _TRANSSTONE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _TRANSSTONE Deserialize(Stream stream, _TRANSSTONE instance)
		{
			return Read(stream, -1, instance);
		}

		public static _TRANSSTONE DeserializeLengthDelimited(Stream stream, _TRANSSTONE instance)
		{
			// The prefix is a varint byte count. If the stream is at position 1 after the prefix
			// and the count is 4, Read must end exactly at position 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _TRANSSTONE DeserializeLength(Stream stream, int length, _TRANSSTONE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _TRANSSTONE Read(Stream stream, long limit, _TRANSSTONE instance)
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
						// Protocol buffer field numbers start at 1, so a key with field 0 means
						// the bytes are not a record of this type.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Assigning through the property setter marks the field present. The
						// varint is read as 64 bits and then cast, so -1, sent as the ten-byte
						// varint of 0xFFFFFFFFFFFFFFFF, comes back as -1.
						instance.DataId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Deadline = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that runs over the limit leaves the position past it, and that is caught
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _TRANSSTONE instance)
		{
			if (instance.has_DataId)
			{
				// 8 is the key of field 1 with wire type 0 (varint), that is 1 << 3 | 0; field 2
				// below gives 16.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.DataId);
			}
			if (instance.has_Deadline)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Deadline);
			}
		}

		public static byte[] SerializeToBytes(_TRANSSTONE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _TRANSSTONE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_DataId { get { return m_isHave_DataId; } }
		public int DataId { get { return m_DataId; } set { m_DataId = value; m_isHave_DataId = true; } }
		public bool has_Deadline { get { return m_isHave_Deadline; } }
		public int Deadline { get { return m_Deadline; } set { m_Deadline = value; m_isHave_Deadline = true; } }
	}
}
