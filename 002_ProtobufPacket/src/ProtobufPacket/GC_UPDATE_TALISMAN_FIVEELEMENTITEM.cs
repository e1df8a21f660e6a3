/*
 * Converts a server update with two optional integers, an id and an element value, to and from
 * protocol-buffer wire bytes. All Deserialize overloads reach Read, which assigns fields 1 and 2
 * through their setters and skips any other field number. Serialize writes each field only when
 * its presence flag is set, field 1 first, and the byte-array and length-prefixed helpers wrap it.
 * Reading into an existing instance overwrites only the fields that appear in the data.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_TALISMAN_FIVEELEMENTITEM_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_TALISMAN_FIVEELEMENTITEM
	{
		/// <summary>
		/// Presence flags separate an unset id or element from a value of 0.
		/// </summary>
		private bool m_isHave_talismanid;
		private int m_talismanid;
		private bool m_isHave_FVElement;
		private int m_FVElement;

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_TALISMAN_FIVEELEMENTITEM());
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_TALISMAN_FIVEELEMENTITEM());
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATE_TALISMAN_FIVEELEMENTITEM());
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM Deserialize(byte[] buffer)
		{
			// Each call gets a new instance, so no values carry over from earlier messages.
			return Deserialize(buffer, new GC_UPDATE_TALISMAN_FIVEELEMENTITEM());
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM Deserialize(byte[] buffer, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM Deserialize(Stream stream, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM DeserializeLengthDelimited(Stream stream, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			// The length is read before Position is used, so the limit points past the prefix to
			// the end of the body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_TALISMAN_FIVEELEMENTITEM DeserializeLength(Stream stream, int length, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_TALISMAN_FIVEELEMENTITEM Read(Stream stream, long limit, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// In bounded mode a -1 before the limit means the data was cut short.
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
						// Field number 0 stops reading with an exception rather than being
						// skipped.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.talismanid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The varint is cut to int; any bits above 32 are dropped.
						instance.FVElement = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// The final position must match the limit exactly; overrunning it throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			if (instance.has_talismanid)
			{
				stream.WriteByte(8);
				// talismanid 1001 becomes 08 E9 07: low seven bits 0x69 with the continuation bit
				// set, then 7.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.talismanid);
			}
			if (instance.has_FVElement)
			{
				stream.WriteByte(16);
				// 16 is (2 << 3) | 0, field 2 with varint type.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FVElement);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_TALISMAN_FIVEELEMENTITEM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Continuing the example with FVElement unset, the body is three bytes and the prefix
			// is 03.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_talismanid { get { return m_isHave_talismanid; } }
		/// <summary>
		/// Assigning any value, 0 included, turns on has_talismanid for good.
		/// </summary>
		public int talismanid { get { return m_talismanid; } set { m_talismanid = value; m_isHave_talismanid = true; } }

		public bool has_FVElement { get { return m_isHave_FVElement; } }
		public int FVElement { get { return m_FVElement; } set { m_FVElement = value; m_isHave_FVElement = true; } }
	}
}
