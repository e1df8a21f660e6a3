/*
 * Converts a message made of four repeated varint lists (Guid as ulong; DataId, TotalSlot and Exp
 * as int) plus one optional int, CurSlot, to and from protobuf wire bytes. Read appends each
 * occurrence of fields 1 to 4 to its list and overwrites CurSlot, so decoding into an existing
 * instance adds to whatever the lists already hold. Serialize writes each list whole, in field
 * order, then CurSlot if it is set. The code keeps no link between the lengths of the lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PSYCHIC_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PSYCHIC_SYNC
	{
		/// <summary>
		/// The lists start empty, but their setters accept null; Read and Serialize both handle a
		/// null list.
		/// </summary>
		private List<ulong> m_Guid = new List<ulong>();
		private List<int> m_DataId = new List<int>();
		private List<int> m_TotalSlot = new List<int>();
		private List<int> m_Exp = new List<int>();
		private bool m_isHave_CurSlot;
		private int m_CurSlot;

		public static GC_PSYCHIC_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PSYCHIC_SYNC());
		}

		public static GC_PSYCHIC_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PSYCHIC_SYNC());
		}

		public static GC_PSYCHIC_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PSYCHIC_SYNC());
		}

		public static GC_PSYCHIC_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PSYCHIC_SYNC());
		}

		/// <summary>
		/// Passing an instance that was decoded before makes its lists grow rather than start over;
		/// pass a fresh instance to get only this buffer's values.
		/// </summary>
		public static GC_PSYCHIC_SYNC Deserialize(byte[] buffer, GC_PSYCHIC_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PSYCHIC_SYNC Deserialize(Stream stream, GC_PSYCHIC_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PSYCHIC_SYNC DeserializeLengthDelimited(Stream stream, GC_PSYCHIC_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PSYCHIC_SYNC DeserializeLength(Stream stream, int length, GC_PSYCHIC_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PSYCHIC_SYNC Read(Stream stream, long limit, GC_PSYCHIC_SYNC instance)
		{
			// Replacing null lists before the loop lets the Add calls below run without checks; a
			// null list set by a caller is swapped for an empty one.
			if (instance.Guid == null)
				instance.Guid = new List<ulong>();
			if (instance.DataId == null)
				instance.DataId = new List<int>();
			if (instance.TotalSlot == null)
				instance.TotalSlot = new List<int>();
			if (instance.Exp == null)
				instance.Exp = new List<int>();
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
						// Values are appended in wire order, so index i of Guid is the i-th
						// field-1 value seen, independent of the other lists.
						instance.Guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.DataId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.TotalSlot.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.Exp.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						// CurSlot is not a list, so if field 5 repeats, the last value is kept.
						instance.CurSlot = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PSYCHIC_SYNC instance)
		{
			// A null list writes nothing and neither does an empty one, so after a round trip a
			// null list comes back empty, not null.
			if (instance.Guid != null)
			{
				foreach (ulong v in instance.Guid)
				{
					// Each element gets its own key byte rather than packed encoding: 8, 16, 24
					// and 32 are fields 1 to 4 with varint wire type, and 40 is field 5.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.DataId != null)
			{
				foreach (int v in instance.DataId)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.TotalSlot != null)
			{
				foreach (int v in instance.TotalSlot)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Exp != null)
			{
				foreach (int v in instance.Exp)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_CurSlot)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurSlot);
			}
		}

		public static byte[] SerializeToBytes(GC_PSYCHIC_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PSYCHIC_SYNC instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> Guid { get { return m_Guid; } set { m_Guid = value; } }
		public List<int> DataId { get { return m_DataId; } set { m_DataId = value; } }
		public List<int> TotalSlot { get { return m_TotalSlot; } set { m_TotalSlot = value; } }
		public List<int> Exp { get { return m_Exp; } set { m_Exp = value; } }
		public bool has_CurSlot { get { return m_isHave_CurSlot; } }
		public int CurSlot { get { return m_CurSlot; } set { m_CurSlot = value; m_isHave_CurSlot = true; } }
	}
}
