/*
 * Holds a message made of two repeated int lists and converts it to and from protocol-buffer
 * bytes. Every Deserialize variant passes an end bound to the private Read loop: -1 means read to
 * end of stream, otherwise the bound is Position plus a length. Serialize writes each element
 * under its own key, and SerializeToBytes and SerializeLengthDelimited buffer that output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by TalismanList.
	/// </summary>
	[Serializable]
	public class GC_SYNCTALISMANCOLLECT_FLAGS
	{
		/// <summary>
		/// Both lists start empty. The setters may assign null, which Read replaces with an empty
		/// list and Serialize skips.
		/// </summary>
		private List<int> m_itemDataId = new List<int>();
		private List<int> m_collectStatus = new List<int>();

		public static GC_SYNCTALISMANCOLLECT_FLAGS Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNCTALISMANCOLLECT_FLAGS());
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNCTALISMANCOLLECT_FLAGS());
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNCTALISMANCOLLECT_FLAGS());
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNCTALISMANCOLLECT_FLAGS());
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS Deserialize(byte[] buffer, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS Deserialize(Stream stream, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS DeserializeLengthDelimited(Stream stream, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			// The varint prefix is consumed before Position is read, so the limit counts only body
			// bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNCTALISMANCOLLECT_FLAGS DeserializeLength(Stream stream, int length, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNCTALISMANCOLLECT_FLAGS Read(Stream stream, long limit, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			// Null lists are replaced before Read appends, while existing elements are kept, so a
			// reused instance accumulates.
			if (instance.itemDataId == null)
				instance.itemDataId = new List<int>();
			if (instance.collectStatus == null)
				instance.collectStatus = new List<int>();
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
					// Each occurrence of field 1 or 2 appends one element. The two lists fill
					// independently, so their counts can differ.
					case 1:
						instance.itemDataId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.collectStatus.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Only field numbers other than 0, 1 and 2 reach this call, and their values are
				// skipped.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			if (instance.itemDataId != null)
			{
				// Key 8 is field 1 as varint and key 16 is field 2 as varint. A negative element
				// sign-extends to a ten-byte varint, and Read's int cast returns it, so -1
				// round-trips as -1.
				foreach (int v in instance.itemDataId)
				{
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.collectStatus != null)
			{
				foreach (int v in instance.collectStatus)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNCTALISMANCOLLECT_FLAGS instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> itemDataId { get { return m_itemDataId; } set { m_itemDataId = value; } }
		public List<int> collectStatus { get { return m_collectStatus; } set { m_collectStatus = value; } }
	}
}
