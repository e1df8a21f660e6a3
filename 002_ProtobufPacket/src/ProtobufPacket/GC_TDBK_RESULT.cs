/*
 * Converts a message carrying a tier, a scene id and two integer lists between this object and
 * protocol buffer bytes. Every Deserialize overload ends in Read and differs only in where the
 * bytes come from and where reading stops: the end of a byte array or stream, an explicit byte
 * count, or a varint length prefix. Serialize writes the fields back, and SerializeToBytes and
 * SerializeLengthDelimited build on it. The has_ flags are set only by the scalar setters, and
 * they decide which scalars Serialize emits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TDBK_RESULT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TDBK_RESULT
	{
		/// <summary>
		/// Presence flag for Tier. Any assignment through the setter turns it on, including the one
		/// made by Read, and nothing here clears it. An unset Tier therefore reads as 0 but is not
		/// written.
		/// </summary>
		private bool m_isHave_Tier;
		private int m_Tier;
		/// <summary>
		/// Starts out non-null, but the setter accepts null, which is why Read re-creates the list
		/// and Serialize checks it for null.
		/// </summary>
		private List<int> m_ItemId = new List<int>();
		private List<int> m_ItemCount = new List<int>();
		private bool m_isHave_SceneId;
		private int m_SceneId;

		public static GC_TDBK_RESULT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TDBK_RESULT());
		}

		public static GC_TDBK_RESULT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TDBK_RESULT());
		}

		public static GC_TDBK_RESULT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TDBK_RESULT());
		}

		public static GC_TDBK_RESULT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TDBK_RESULT());
		}

		public static GC_TDBK_RESULT Deserialize(byte[] buffer, GC_TDBK_RESULT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TDBK_RESULT Deserialize(Stream stream, GC_TDBK_RESULT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TDBK_RESULT DeserializeLengthDelimited(Stream stream, GC_TDBK_RESULT instance)
		{
			// The prefix is a varint, and the limit is measured from the position just after it,
			// so a prefix of 4 makes Read consume exactly the next 4 bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TDBK_RESULT DeserializeLength(Stream stream, int length, GC_TDBK_RESULT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TDBK_RESULT Read(Stream stream, long limit, GC_TDBK_RESULT instance)
		{
			if (instance.ItemId == null)
				instance.ItemId = new List<int>();
			if (instance.ItemCount == null)
				instance.ItemCount = new List<int>();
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
						// Varints are read as 64-bit and cast to int, keeping the low 32 bits. A
						// negative value that Serialize wrote in its 10-byte 64-bit form therefore
						// comes back as the same int.
						instance.SceneId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Tier = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Each occurrence appends one element and earlier contents are kept, so
						// deserializing into a reused instance accumulates items.
						instance.ItemId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.ItemCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that ends beyond the limit leaves the position past it. With limit 10 and a
			// last field ending at 12, the loop exits, 12 differs from 10, and this throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TDBK_RESULT instance)
		{
			if (instance.has_SceneId)
			{
				// Each key byte is the field number times 8 plus the wire type, which is 0 for
				// varint: 8 is field 1, 16 field 2, 24 field 3 and 32 field 4.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SceneId);
			}
			if (instance.has_Tier)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Tier);
			}
			if (instance.ItemId != null)
			{
				// Lists are written unpacked, with one key per element, so ItemId [5, 7] becomes
				// the bytes 24 5 24 7.
				foreach (int v in instance.ItemId)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ItemCount != null)
			{
				foreach (int v in instance.ItemCount)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_TDBK_RESULT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TDBK_RESULT instance)
		{
			// The message is built in memory first so its byte count is known before the prefix is
			// written. SceneId 3 alone gives the body 8 3 and the prefix 2.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_SceneId { get { return m_isHave_SceneId; } }
		public int SceneId { get { return m_SceneId; } set { m_SceneId = value; m_isHave_SceneId = true; } }
		public bool has_Tier { get { return m_isHave_Tier; } }
		public int Tier { get { return m_Tier; } set { m_Tier = value; m_isHave_Tier = true; } }
		public List<int> ItemId { get { return m_ItemId; } set { m_ItemId = value; } }
		public List<int> ItemCount { get { return m_ItemCount; } set { m_ItemCount = value; } }
	}
}
