/*
 * Converts a message holding one optional int, CurSlot (field 1, varint), to and from protobuf
 * wire bytes. All Deserialize overloads route into Read, where a negative limit reads to the end
 * of the stream and any other limit must be hit exactly. Serialize emits the field only when
 * has_CurSlot is true.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PSYCHIC_SLOTUNLOCK_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PSYCHIC_SLOTUNLOCK
	{
		private bool m_isHave_CurSlot;
		private int m_CurSlot;

		public static GC_PSYCHIC_SLOTUNLOCK Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PSYCHIC_SLOTUNLOCK());
		}

		public static GC_PSYCHIC_SLOTUNLOCK DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PSYCHIC_SLOTUNLOCK());
		}

		public static GC_PSYCHIC_SLOTUNLOCK DeserializeLength(Stream stream, int length)
		{
			// The limit is the current Position plus length, so the stream must support Position;
			// at Position 4 with length 3, Read must finish at exactly 7.
			return Read(stream, stream.Position + length, new GC_PSYCHIC_SLOTUNLOCK());
		}

		public static GC_PSYCHIC_SLOTUNLOCK Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PSYCHIC_SLOTUNLOCK());
		}

		public static GC_PSYCHIC_SLOTUNLOCK Deserialize(byte[] buffer, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PSYCHIC_SLOTUNLOCK Deserialize(Stream stream, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PSYCHIC_SLOTUNLOCK DeserializeLengthDelimited(Stream stream, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PSYCHIC_SLOTUNLOCK DeserializeLength(Stream stream, int length, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PSYCHIC_SLOTUNLOCK Read(Stream stream, long limit, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Only the unbounded read treats end of stream as a normal finish; with a
					// limit, running out of bytes before reaching it means the data was cut short.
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
						instance.CurSlot = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any field number other than 1 is skipped according to its wire type rather than
				// rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// If the last field's bytes ran past the limit, Position lands beyond it and the read
			// fails here instead of returning the decoded value.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			if (instance.has_CurSlot)
			{
				stream.WriteByte(8);
				// A negative CurSlot is cast to ulong with sign extension and so takes ten varint
				// bytes; the int cast in Read restores the same value.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurSlot);
			}
		}

		public static byte[] SerializeToBytes(GC_PSYCHIC_SLOTUNLOCK instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PSYCHIC_SLOTUNLOCK instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_CurSlot { get { return m_isHave_CurSlot; } }
		public int CurSlot { get { return m_CurSlot; } set { m_CurSlot = value; m_isHave_CurSlot = true; } }
	}
}
