/*
 * Converts a list of strings, sent as protobuf field 1, to and from the protobuf wire format.
 * Every Deserialize overload ends in Read, and they differ only in where reading stops: at the end
 * of the stream, after a given length, or after a varint length prefix that is read first.
 * Serialize writes one key and one string for each list entry. SerializeToBytes buffers that
 * output in memory, and SerializeLengthDelimited uses the buffered size to write the prefix that
 * DeserializeLengthDelimited expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_MASK_WORD_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_MASK_WORD
	{
		/// <summary>
		/// Starts empty rather than null, so a new instance serializes to zero bytes. The setter
		/// can still store null, and both Read and Serialize handle that.
		/// </summary>
		private List<string> m_maskword = new List<string>();

		public static GC_SYNC_MASK_WORD Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_MASK_WORD());
		}

		public static GC_SYNC_MASK_WORD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_MASK_WORD());
		}

		public static GC_SYNC_MASK_WORD DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_MASK_WORD());
		}

		public static GC_SYNC_MASK_WORD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_MASK_WORD());
		}

		/// <summary>
		/// Reading into an instance the caller supplies keeps the strings already in maskword, so a
		/// reused instance gathers strings from earlier messages unless its list is cleared first.
		/// </summary>
		public static GC_SYNC_MASK_WORD Deserialize(byte[] buffer, GC_SYNC_MASK_WORD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_MASK_WORD Deserialize(Stream stream, GC_SYNC_MASK_WORD instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_MASK_WORD DeserializeLengthDelimited(Stream stream, GC_SYNC_MASK_WORD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_MASK_WORD DeserializeLength(Stream stream, int length, GC_SYNC_MASK_WORD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_MASK_WORD Read(Stream stream, long limit, GC_SYNC_MASK_WORD instance)
		{
			// Recreates the list if a caller set it to null, so the Add for field 1 cannot fail on
			// a null reference.
			if (instance.maskword == null)
				instance.maskword = new List<string>();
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
						instance.maskword.Add(ProtocolParser.ReadString(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_MASK_WORD instance)
		{
			if (instance.maskword != null)
			{
				foreach (string v in instance.maskword)
				{
					// 10 is field 1 with wire type 2 (length-delimited): 1 << 3 | 2. The list
					// ["ab"] writes 0A 02 61 62, and an empty list writes nothing. Every entry
					// must be non-null, because UTF8.GetBytes throws on null.
					stream.WriteByte(10);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_MASK_WORD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_MASK_WORD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<string> maskword { get { return m_maskword; } set { m_maskword = value; } }
	}
}
