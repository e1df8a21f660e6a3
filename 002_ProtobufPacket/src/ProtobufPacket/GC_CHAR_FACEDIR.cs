/*
 * Decodes and encodes a message with an optional integer at field 1 and an optional float at field
 * 2, each with a presence flag. The integer travels as a varint. The float travels as a raw 4-byte
 * fixed32 value handled by BinaryReader and BinaryWriter rather than ProtocolParser. Read assigns
 * through setters that raise the flags, and Serialize writes only flagged fields.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHAR_FACEDIR_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHAR_FACEDIR
	{
		private bool m_isHave_ObjId;
		private int m_ObjId;
		private bool m_isHave_FaceDir;
		/// <summary>
		/// The float is stored as a 32-bit single, which matches the 4-byte fixed32 slot it
		/// occupies on the wire.
		/// </summary>
		private float m_FaceDir;

		public static GC_CHAR_FACEDIR Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHAR_FACEDIR());
		}

		public static GC_CHAR_FACEDIR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHAR_FACEDIR());
		}

		public static GC_CHAR_FACEDIR DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHAR_FACEDIR());
		}

		public static GC_CHAR_FACEDIR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHAR_FACEDIR());
		}

		public static GC_CHAR_FACEDIR Deserialize(byte[] buffer, GC_CHAR_FACEDIR instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHAR_FACEDIR Deserialize(Stream stream, GC_CHAR_FACEDIR instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHAR_FACEDIR DeserializeLengthDelimited(Stream stream, GC_CHAR_FACEDIR instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHAR_FACEDIR DeserializeLength(Stream stream, int length, GC_CHAR_FACEDIR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHAR_FACEDIR Read(Stream stream, long limit, GC_CHAR_FACEDIR instance)
		{
			// Reads key/value pairs until the limit, or until end of stream when the limit is
			// negative.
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
						// Narrowed from a 64-bit varint. For example, a negative id written as ten
						// bytes is restored by keeping the low 32 bits.
						instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// BinaryReader.ReadSingle consumes exactly 4 bytes in little-endian order,
						// the byte order protobuf uses for fixed32.
						instance.FaceDir = new BinaryReader(stream).ReadSingle();
						continue;
				}
				// Unknown fields are consumed by wire type so a later field 1 or 2 is still found.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHAR_FACEDIR instance)
		{
			if (instance.has_ObjId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ObjId);
			}
			if (instance.has_FaceDir)
			{
				// 21 is (2 << 3) | 5, meaning field 2 with wire type 5 (fixed32), so a reader
				// knows to take 4 bytes.
				stream.WriteByte(21);
				// BinaryWriter.Write(float) emits 4 little-endian bytes, the layout that
				// ReadSingle above expects.
				new BinaryWriter(stream).Write(instance.FaceDir);
			}
		}

		public static byte[] SerializeToBytes(GC_CHAR_FACEDIR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHAR_FACEDIR instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ObjId { get { return m_isHave_ObjId; } }
		public int ObjId { get { return m_ObjId; } set { m_ObjId = value; m_isHave_ObjId = true; } }
		public bool has_FaceDir { get { return m_isHave_FaceDir; } }
		public float FaceDir { get { return m_FaceDir; } set { m_FaceDir = value; m_isHave_FaceDir = true; } }
	}
}
