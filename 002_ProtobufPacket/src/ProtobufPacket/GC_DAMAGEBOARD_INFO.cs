/*
 * Converts a three-integer message, fields 1 to 3, between a class instance and protocol buffer
 * wire bytes. Deserialize overloads create or reuse an instance and hand it to Read, which assigns
 * through the properties so that each field read also gets its presence flag. Serialize writes
 * back only the flagged fields, in field order. The length-delimited pair frames the body with a
 * varint byte count so the message can sit inside a larger stream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_DAMAGEBOARD_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_DAMAGEBOARD_INFO
	{
		/// <summary>
		/// Each flag pairs with the value below it; the setters set it and nothing here clears it.
		/// </summary>
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_value;
		private int m_value;

		public static GC_DAMAGEBOARD_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_DAMAGEBOARD_INFO());
		}

		public static GC_DAMAGEBOARD_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_DAMAGEBOARD_INFO());
		}

		public static GC_DAMAGEBOARD_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_DAMAGEBOARD_INFO());
		}

		public static GC_DAMAGEBOARD_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_DAMAGEBOARD_INFO());
		}

		public static GC_DAMAGEBOARD_INFO Deserialize(byte[] buffer, GC_DAMAGEBOARD_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_DAMAGEBOARD_INFO Deserialize(Stream stream, GC_DAMAGEBOARD_INFO instance)
		{
			// Reusing an instance keeps any field that is absent from the input at its previous
			// value and flag.
			return Read(stream, -1, instance);
		}

		public static GC_DAMAGEBOARD_INFO DeserializeLengthDelimited(Stream stream, GC_DAMAGEBOARD_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_DAMAGEBOARD_INFO DeserializeLength(Stream stream, int length, GC_DAMAGEBOARD_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_DAMAGEBOARD_INFO Read(Stream stream, long limit, GC_DAMAGEBOARD_INFO instance)
		{
			// The loop runs once per key: until end of stream when limit is negative, otherwise
			// until Position reaches limit.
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
					// Field number 0 cannot occur in well-formed input, so it marks misaligned or
					// corrupt bytes.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is read as ulong and truncated to int, so values written from
						// negative ints round-trip.
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.value = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers are skipped according to their wire type, keeping the
				// stream aligned.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that ran past the limit leaves Position beyond it and is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_DAMAGEBOARD_INFO instance)
		{
			if (instance.has_objId)
			{
				// 8, 16 and 24 are the keys for fields 1, 2 and 3 with the varint wire type.
				stream.WriteByte(8);
				// For example, objId 300 writes 08 AC 02: 300 splits into seven-bit groups 44 and
				// 2, low group first, and the first carries the continuation bit.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_type)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_value)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.value);
			}
		}

		public static byte[] SerializeToBytes(GC_DAMAGEBOARD_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_DAMAGEBOARD_INFO instance)
		{
			// SerializeToBytes runs first so that the varint length can precede the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_value { get { return m_isHave_value; } }
		/// <summary>
		/// Inside this setter, value refers to the setter's implicit parameter, not the property,
		/// so the assignment stores the incoming number.
		/// </summary>
		public int value { get { return m_value; } set { m_value = value; m_isHave_value = true; } }
	}
}
