/*
 * Maps a server message made of three repeated int fields, type, score and level, to and from
 * protocol buffers bytes. Read appends each decoded value to the matching list in stream order, so
 * values of different fields may arrive interleaved and still keep their order within their own
 * list. Serialize writes every element as its own key and varint, one field at a time, and skips
 * any list that is null. Because Read only appends, passing an instance that already holds values
 * extends those lists rather than replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_POWERUP_LIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_POWERUP_LIST
	{
		/// <summary>
		/// Lists start empty rather than null, but the property setters may replace them or set
		/// them to null.
		/// </summary>
		private List<int> m_type = new List<int>();
		private List<int> m_score = new List<int>();
		private List<int> m_level = new List<int>();
		public static GC_POWERUP_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_POWERUP_LIST());
		}

		public static GC_POWERUP_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_POWERUP_LIST());
		}

		public static GC_POWERUP_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_POWERUP_LIST());
		}

		public static GC_POWERUP_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_POWERUP_LIST());
		}

		public static GC_POWERUP_LIST Deserialize(byte[] buffer, GC_POWERUP_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_POWERUP_LIST Deserialize(Stream stream, GC_POWERUP_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_POWERUP_LIST DeserializeLengthDelimited(Stream stream, GC_POWERUP_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_POWERUP_LIST DeserializeLength(Stream stream, int length, GC_POWERUP_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_POWERUP_LIST Read(Stream stream, long limit, GC_POWERUP_LIST instance)
		{
			// A list nulled through its setter is recreated here; otherwise the Add calls below
			// would throw.
			if (instance.type == null)
				instance.type = new List<int>();
			if (instance.score == null)
				instance.score = new List<int>();
			if (instance.level == null)
				instance.level = new List<int>();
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
						// Each occurrence of field 1 contributes one element, e.g. the bytes 08 02
						// 08 07 give type [2, 7].
						instance.type.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.score.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_POWERUP_LIST instance)
		{
			// A null list and an empty list both produce no bytes, so after a round trip either
			// comes back as an empty list.
			if (instance.type != null)
			{
				foreach (int v in instance.type)
				{
					// Key 8 is written again before every element; 16 and 24 below do the same for
					// score and level.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.score != null)
			{
				foreach (int v in instance.score)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.level != null)
			{
				foreach (int v in instance.level)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_POWERUP_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_POWERUP_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		/// <summary>
		/// The setters store the given list reference itself and set no has_ flag; whether these
		/// fields are present is simply whether the lists have elements.
		/// </summary>
		public List<int> type { get { return m_type; } set { m_type = value; } }
		public List<int> score { get { return m_score; } set { m_score = value; } }
		public List<int> level { get { return m_level; } set { m_level = value; } }
	}
}
