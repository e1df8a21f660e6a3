/*
 * Holds two optional int fields and converts them to and from the protocol buffer wire format.
 * Every Deserialize variant reaches Read, which assigns each recognised field through its setter
 * so that its presence flag is raised. Serialize writes back only flagged fields, and the
 * byte-array and length-prefixed writers build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_VIP_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_VIP_INFO
	{
		/// <summary>
		/// The flag is raised by the vipcost setter, never cleared. Serialize checks it instead of
		/// the value, so 0 is written when it was assigned.
		/// </summary>
		private bool m_isHave_vipcost;
		private int m_vipcost;
		private bool m_isHave_vipcostlevel;
		private int m_vipcostlevel;

		public static GC_SYNC_VIP_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_VIP_INFO());
		}

		public static GC_SYNC_VIP_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_VIP_INFO());
		}

		public static GC_SYNC_VIP_INFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: at position 0 with length 6, Read must finish exactly at 6.
			return Read(stream, stream.Position + length, new GC_SYNC_VIP_INFO());
		}

		public static GC_SYNC_VIP_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_VIP_INFO());
		}

		public static GC_SYNC_VIP_INFO Deserialize(byte[] buffer, GC_SYNC_VIP_INFO instance)
		{
			// Read with no limit, so decoding ends where the array ends. An empty array leaves
			// both flags false.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_VIP_INFO Deserialize(Stream stream, GC_SYNC_VIP_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_VIP_INFO DeserializeLengthDelimited(Stream stream, GC_SYNC_VIP_INFO instance)
		{
			// The leading varint gives the body size, and the limit counts from just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_VIP_INFO DeserializeLength(Stream stream, int length, GC_SYNC_VIP_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_VIP_INFO Read(Stream stream, long limit, GC_SYNC_VIP_INFO instance)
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
						// Varints are read as 64 bits and truncated to int, so a negative value
						// written as ten sign-extended bytes reads back intact. A repeated key
						// overwrites the earlier value.
						instance.vipcost = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.vipcostlevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers other than 1 and 2 are skipped, so extra fields in the stream do
				// not break decoding.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position past the limit means a value overran the declared length, and decoding
			// fails rather than returning a partial instance.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_VIP_INFO instance)
		{
			if (instance.has_vipcost)
			{
				// 8 is field 1 with wire type 0, and 16 below is field 2.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.vipcost);
			}
			if (instance.has_vipcostlevel)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.vipcostlevel);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_VIP_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_VIP_INFO instance)
		{
			// Buffered first so the body length can precede it as a varint.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_vipcost { get { return m_isHave_vipcost; } }
		public int vipcost { get { return m_vipcost; } set { m_vipcost = value; m_isHave_vipcost = true; } }
		public bool has_vipcostlevel { get { return m_isHave_vipcostlevel; } }
		public int vipcostlevel { get { return m_vipcostlevel; } set { m_vipcostlevel = value; m_isHave_vipcostlevel = true; } }
	}
}
