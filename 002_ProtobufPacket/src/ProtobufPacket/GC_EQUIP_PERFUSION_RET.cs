/*
 * Decodes and encodes a message with two optional int fields, result in field 1 and level in field
 * 2, both carried as varints. The Deserialize overloads choose a read-to-end or a byte-limited
 * read and pass a new or caller-supplied instance to Read. Read sets each field through its
 * property so that its presence flag is raised. Serialize writes result and then level, skipping
 * any that are unset, and SerializeLengthDelimited puts the body's byte count in front.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_EQUIP_PERFUSION_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_EQUIP_PERFUSION_RET
	{
		/// <summary>
		/// A presence flag only ever turns true, through its setter. An instance whose setters
		/// never ran serializes to zero bytes.
		/// </summary>
		private bool m_isHave_result;
		private int m_result;
		private bool m_isHave_level;
		private int m_level;

		public static GC_EQUIP_PERFUSION_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_EQUIP_PERFUSION_RET());
		}

		public static GC_EQUIP_PERFUSION_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_EQUIP_PERFUSION_RET());
		}

		public static GC_EQUIP_PERFUSION_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_EQUIP_PERFUSION_RET());
		}

		public static GC_EQUIP_PERFUSION_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_EQUIP_PERFUSION_RET());
		}

		public static GC_EQUIP_PERFUSION_RET Deserialize(byte[] buffer, GC_EQUIP_PERFUSION_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_EQUIP_PERFUSION_RET Deserialize(Stream stream, GC_EQUIP_PERFUSION_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_EQUIP_PERFUSION_RET DeserializeLengthDelimited(Stream stream, GC_EQUIP_PERFUSION_RET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_EQUIP_PERFUSION_RET DeserializeLength(Stream stream, int length, GC_EQUIP_PERFUSION_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_EQUIP_PERFUSION_RET Read(Stream stream, long limit, GC_EQUIP_PERFUSION_RET instance)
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
						// When field 1 appears twice, the second value replaces the first.
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit set, the loop only ends with Position at or beyond the limit, so this
			// fires when the last value read ran past it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_EQUIP_PERFUSION_RET instance)
		{
			if (instance.has_result)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.result);
			}
			if (instance.has_level)
			{
				// 16 is (2 << 3) | 0, the varint key for field 2. For example, result 0 and level
				// 12 encode as 08 00 10 0C.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
		}

		public static byte[] SerializeToBytes(GC_EQUIP_PERFUSION_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_EQUIP_PERFUSION_RET instance)
		{
			// Serialization goes through a temporary buffer because the length must be known
			// before any body byte is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_result { get { return m_isHave_result; } }
		public int result { get { return m_result; } set { m_result = value; m_isHave_result = true; } }
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
	}
}
