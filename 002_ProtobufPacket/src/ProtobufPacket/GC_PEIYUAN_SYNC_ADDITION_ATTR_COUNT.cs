/*
 * Decodes and encodes a message whose only content is a list of integers sent as repeated field 1
 * in protocol buffer wire format. Every Deserialize overload ends in Read, either on a fresh
 * instance or on one the caller passes in. Read appends to that instance's list rather than
 * clearing it, so reusing an instance accumulates entries. Serialize writes one key and one varint
 * per element, and the length-delimited pair wraps that body in a varint byte count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT
	{
		/// <summary>
		/// Created empty so Read can append straight away; the public setter may still replace it,
		/// even with null.
		/// </summary>
		private List<int> m_attrCount = new List<int>();
		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT());
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT());
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT());
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT());
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT Deserialize(byte[] buffer, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT Deserialize(Stream stream, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT DeserializeLengthDelimited(Stream stream, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			// The varint length prefix is consumed first, so the limit counts from the byte after
			// it: a one-byte prefix of 3 read at position 10 leaves Position at 11, and Read stops
			// at 14.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT DeserializeLength(Stream stream, int length, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT Read(Stream stream, long limit, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			// Case 1 appends without its own null check, so a list the caller set to null is
			// replaced here before the loop starts.
			if (instance.attrCount == null)
				instance.attrCount = new List<int>();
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
						// Keeps only the low 32 bits of the varint, which is what brings a
						// negative entry back intact: -1 goes out as the ten-byte varint of
						// 0xFFFFFFFFFFFFFFFF and its low 32 bits read back as -1.
						instance.attrCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			if (instance.attrCount != null)
			{
				foreach (int v in instance.attrCount)
				{
					// 8 is field 1 shifted left by 3 with wire type 0, the key that case 1 in Read
					// expects; each element gets its own key, so the list goes out unpacked.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public List<int> attrCount { get { return m_attrCount; } set { m_attrCount = value; } }
	}
}
