/*
 * Converts a two-field protobuf message, an unsigned 64-bit guid and an int addvalue, between
 * bytes and an object. The Deserialize overloads only choose where reading ends and then call
 * Read. Read assigns fields through setters that also raise presence flags. Serialize writes each
 * flagged field as a key byte followed by a varint, and SerializeLengthDelimited puts the byte
 * count of the SerializeToBytes output in front of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CLOSE_FELLOW_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CLOSE_FELLOW_RET
	{
		/// <summary>
		/// Set by the guid setter and never reset, so a guid explicitly assigned 0 is still
		/// written.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_addvalue;
		private int m_addvalue;
		public static GC_CLOSE_FELLOW_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CLOSE_FELLOW_RET());
		}

		public static GC_CLOSE_FELLOW_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CLOSE_FELLOW_RET());
		}

		public static GC_CLOSE_FELLOW_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CLOSE_FELLOW_RET());
		}

		public static GC_CLOSE_FELLOW_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CLOSE_FELLOW_RET());
		}

		public static GC_CLOSE_FELLOW_RET Deserialize(byte[] buffer, GC_CLOSE_FELLOW_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CLOSE_FELLOW_RET Deserialize(Stream stream, GC_CLOSE_FELLOW_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CLOSE_FELLOW_RET DeserializeLengthDelimited(Stream stream, GC_CLOSE_FELLOW_RET instance)
		{
			// ReadUInt32 consumes the varint prefix and leaves Position on the first body byte,
			// which anchors the limit.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CLOSE_FELLOW_RET DeserializeLength(Stream stream, int length, GC_CLOSE_FELLOW_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CLOSE_FELLOW_RET Read(Stream stream, long limit, GC_CLOSE_FELLOW_RET instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Reached only in a bounded read: end of data before the limit means the body
					// was cut short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Kept as the full 64 bits, unlike field 2 below, which is cut to 32.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A sender's addvalue of -5 arrives as 0xFFFFFFFFFFFFFFFB, and keeping its
						// low 32 bits gives -5 again.
						instance.addvalue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CLOSE_FELLOW_RET instance)
		{
			if (instance.has_guid)
			{
				// Key 8 is field 1 with wire type 0; 16 below is field 2 with wire type 0.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_addvalue)
			{
				stream.WriteByte(16);
				// A negative addvalue is sign-extended by the cast and takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.addvalue);
			}
		}

		public static byte[] SerializeToBytes(GC_CLOSE_FELLOW_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CLOSE_FELLOW_RET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_addvalue { get { return m_isHave_addvalue; } }
		public int addvalue { get { return m_addvalue; } set { m_addvalue = value; m_isHave_addvalue = true; } }
	}
}
