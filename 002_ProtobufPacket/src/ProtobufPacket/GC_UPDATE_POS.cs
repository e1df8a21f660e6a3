/*
 * Converts a server update with an optional object id and two optional integer coordinates to and
 * from protocol-buffer wire bytes. Deserialize overloads pass a fresh or caller-supplied instance
 * to Read, which assigns fields 1 to 3 through their setters and so turns on their presence flags.
 * Serialize writes only the flagged fields, in the order objId, pos_x, pos_z. The length-prefixed
 * variants wrap this body with a varint byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_POS_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_POS
	{
		/// <summary>
		/// Each coordinate has its own flag, so a message can update x without z.
		/// </summary>
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_pos_x;
		private int m_pos_x;
		private bool m_isHave_pos_z;
		private int m_pos_z;

		public static GC_UPDATE_POS Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_POS());
		}

		public static GC_UPDATE_POS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_POS());
		}

		public static GC_UPDATE_POS DeserializeLength(Stream stream, int length)
		{
			// The caller's length sets the end; leftover bytes past it stay unread in the stream.
			return Read(stream, stream.Position + length, new GC_UPDATE_POS());
		}

		public static GC_UPDATE_POS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_POS());
		}

		public static GC_UPDATE_POS Deserialize(byte[] buffer, GC_UPDATE_POS instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_POS Deserialize(Stream stream, GC_UPDATE_POS instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_POS DeserializeLengthDelimited(Stream stream, GC_UPDATE_POS instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_POS DeserializeLength(Stream stream, int length, GC_UPDATE_POS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_POS Read(Stream stream, long limit, GC_UPDATE_POS instance)
		{
			// No field is cleared beforehand, so a reused instance keeps any coordinate the new
			// data does not carry.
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
						// When a field repeats, the last value wins.
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.pos_x = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// A negative coordinate arrives as a ten-byte varint; the int cast keeps
						// its low 32 bits, giving back the original value.
						instance.pos_z = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that straddles the limit leaves Position beyond it and is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_POS instance)
		{
			if (instance.has_objId)
			{
				stream.WriteByte(8);
				// With objId 1 and pos_x 150 the output starts 08 01 10 96 01, since 150 takes two
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_pos_x)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pos_x);
			}
			if (instance.has_pos_z)
			{
				stream.WriteByte(24);
				// 24 is (3 << 3) | 0, field 3 with varint type.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pos_z);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_POS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_POS instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_pos_x { get { return m_isHave_pos_x; } }
		/// <summary>
		/// The setter alone turns on has_pos_x; assigning 0 still writes the field.
		/// </summary>
		public int pos_x { get { return m_pos_x; } set { m_pos_x = value; m_isHave_pos_x = true; } }
		public bool has_pos_z { get { return m_isHave_pos_z; } }
		public int pos_z { get { return m_pos_z; } set { m_pos_z = value; m_isHave_pos_z = true; } }
	}
}
