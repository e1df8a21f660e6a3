/*
 * Carries six repeated fields: five integer lists and one boolean list. Read appends each
 * occurrence of fields 1 to 6 to its list and skips other field numbers. Serialize writes every
 * element with its own key byte, list by list, in field order. The lists are independent: nothing
 * ties their lengths together, and each grows only from its own field number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FASHION_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FASHION_SYNC
	{
		/// <summary>
		/// The lists start empty rather than null, so a fresh instance serializes to zero bytes and
		/// reads can append at once.
		/// </summary>
		private List<int> m_FashionId = new List<int>();
		private List<int> m_Deadline = new List<int>();
		private List<int> m_CurColor = new List<int>();
		private List<int> m_ColorCollect = new List<int>();
		private List<int> m_CurFashion = new List<int>();
		private List<bool> m_ShowFashion = new List<bool>();

		public static GC_FASHION_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FASHION_SYNC());
		}

		public static GC_FASHION_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FASHION_SYNC());
		}

		public static GC_FASHION_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FASHION_SYNC());
		}

		public static GC_FASHION_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FASHION_SYNC());
		}

		/// <summary>
		/// When an instance is passed in, its lists are not cleared, so earlier elements stay ahead
		/// of the newly read ones.
		/// </summary>
		public static GC_FASHION_SYNC Deserialize(byte[] buffer, GC_FASHION_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FASHION_SYNC Deserialize(Stream stream, GC_FASHION_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FASHION_SYNC DeserializeLengthDelimited(Stream stream, GC_FASHION_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FASHION_SYNC DeserializeLength(Stream stream, int length, GC_FASHION_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FASHION_SYNC Read(Stream stream, long limit, GC_FASHION_SYNC instance)
		{
			// The public setters accept null, so Read replaces a null list with an empty one
			// before appending to it.
			if (instance.FashionId == null)
				instance.FashionId = new List<int>();
			if (instance.Deadline == null)
				instance.Deadline = new List<int>();
			if (instance.CurColor == null)
				instance.CurColor = new List<int>();
			if (instance.ColorCollect == null)
				instance.ColorCollect = new List<int>();
			if (instance.CurFashion == null)
				instance.CurFashion = new List<int>();
			if (instance.ShowFashion == null)
				instance.ShowFashion = new List<bool>();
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
						// Each occurrence adds one element. For example, three field-1 entries of
						// 5, 7 and 9 produce FashionId [5, 7, 9] in wire order.
						instance.FashionId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.Deadline.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.CurColor.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.ColorCollect.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.CurFashion.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						// Bools are read separately from the integer lists, and their count can
						// differ from the integer lists' counts.
						instance.ShowFashion.Add(ProtocolParser.ReadBool(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// The final check applies even when no field was read: a positive limit must land
			// exactly on Position.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FASHION_SYNC instance)
		{
			// A null list is skipped, and so is an empty one, since its loop never runs.
			if (instance.FashionId != null)
			{
				foreach (int v in instance.FashionId)
				{
					// Each element gets its own key, so three ids cost three key bytes plus three
					// varints.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Deadline != null)
			{
				foreach (int v in instance.Deadline)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.CurColor != null)
			{
				foreach (int v in instance.CurColor)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ColorCollect != null)
			{
				foreach (int v in instance.ColorCollect)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.CurFashion != null)
			{
				foreach (int v in instance.CurFashion)
				{
					// 40 = 5 << 3 | 0, the varint key for field 5.
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ShowFashion != null)
			{
				foreach (bool v in instance.ShowFashion)
				{
					// 48 = 6 << 3 | 0. Field 6 is written last, so the booleans follow all integer
					// entries.
					stream.WriteByte(48);
					ProtocolParser.WriteBool(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_FASHION_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FASHION_SYNC instance)
		{
			// The whole body is built in memory first so that its length can precede it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The setters replace the list reference outright, and null is allowed. Serialize and Read
		/// both handle null.
		/// </summary>
		public List<int> FashionId { get { return m_FashionId; } set { m_FashionId = value; } }
		public List<int> Deadline { get { return m_Deadline; } set { m_Deadline = value; } }
		public List<int> CurColor { get { return m_CurColor; } set { m_CurColor = value; } }
		public List<int> ColorCollect { get { return m_ColorCollect; } set { m_ColorCollect = value; } }
		public List<int> CurFashion { get { return m_CurFashion; } set { m_CurFashion = value; } }
		public List<bool> ShowFashion { get { return m_ShowFashion; } set { m_ShowFashion = value; } }
	}
}
