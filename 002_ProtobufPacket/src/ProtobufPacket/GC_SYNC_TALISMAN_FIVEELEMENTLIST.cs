/*
 * Converts the talisman five-element sync message between protobuf bytes and two int lists,
 * TalismanId under field 1 and FVElement under field 2. Every Deserialize overload reaches Read,
 * which appends each varint to the list for its field. Serialize writes every TalismanId entry,
 * then every FVElement entry, each under its own key byte. The length-delimited variants add or
 * read a varint byte count around the body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_TALISMAN_FIVEELEMENTLIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_TALISMAN_FIVEELEMENTLIST
	{
		/// <summary>
		/// Both lists start empty, and nothing here keeps their lengths equal.
		/// </summary>
		private List<int> m_TalismanId = new List<int>();
		private List<int> m_FVElement = new List<int>();

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_TALISMAN_FIVEELEMENTLIST());
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_TALISMAN_FIVEELEMENTLIST());
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_TALISMAN_FIVEELEMENTLIST());
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_TALISMAN_FIVEELEMENTLIST());
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST Deserialize(byte[] buffer, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST Deserialize(Stream stream, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST DeserializeLengthDelimited(Stream stream, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			// The limit is absolute: a prefix of 4 read ending at Position 1 means the body must
			// end at 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_TALISMAN_FIVEELEMENTLIST DeserializeLength(Stream stream, int length, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_TALISMAN_FIVEELEMENTLIST Read(Stream stream, long limit, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			// Lists a caller set to null are recreated so the Add calls below succeed.
			if (instance.TalismanId == null)
				instance.TalismanId = new List<int>();
			if (instance.FVElement == null)
				instance.FVElement = new List<int>();
			// A negative limit reads to end of stream. A non-negative one stops at that offset and
			// relies on stream.Position.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit, end of stream before reaching it means the data is short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field 0 is not a valid protobuf field number.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Values append in arrival order, so reusing an instance extends both
						// lists. The cast keeps the low 32 bits, so negative ints written as
						// ten-byte varints read back unchanged.
						instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.FVElement.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers other than 1 and 2 are skipped by wire type and discarded.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that ran past the limit leaves Position beyond it and is reported here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			if (instance.TalismanId != null)
			{
				foreach (int v in instance.TalismanId)
				{
					// 8 is field 1 << 3 with wire type 0. For example, TalismanId [3] and
					// FVElement [2] encode as 08 03 10 02.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.FVElement != null)
			{
				foreach (int v in instance.FVElement)
				{
					// 16 is field 2 << 3 with wire type 0.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_TALISMAN_FIVEELEMENTLIST instance)
		{
			// The body is built in memory first so its length can be written before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> TalismanId { get { return m_TalismanId; } set { m_TalismanId = value; } }
		public List<int> FVElement { get { return m_FVElement; } set { m_FVElement = value; } }
	}
}
