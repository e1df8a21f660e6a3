/*
 * Converts a message holding two repeated integer lists, equiplist and toollist, and an optional
 * long CurSilverCoin between objects and the protocol buffer wire format. Every Deserialize
 * overload ends in Read, which takes either -1 (read until the stream ends) or an absolute end
 * position. The lists carry no presence flag and are written one key per element. CurSilverCoin is
 * written only after its setter raised has_CurSilverCoin. Reusing an instance appends to its lists
 * and overwrites the coin value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FORREFINE_ITEM_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FORREFINE_ITEM_SYNC
	{
		/// <summary>
		/// Both lists start empty so Read can append at once; a null assigned through a setter is
		/// rebuilt by Read and skipped by Serialize.
		/// </summary>
		private List<int> m_equiplist = new List<int>();
		private List<int> m_toollist = new List<int>();
		private bool m_isHave_CurSilverCoin;
		/// <summary>
		/// A long is used here, while the list elements are int.
		/// </summary>
		private long m_CurSilverCoin;

		public static GC_FORREFINE_ITEM_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FORREFINE_ITEM_SYNC());
		}

		public static GC_FORREFINE_ITEM_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FORREFINE_ITEM_SYNC());
		}

		public static GC_FORREFINE_ITEM_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FORREFINE_ITEM_SYNC());
		}

		public static GC_FORREFINE_ITEM_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FORREFINE_ITEM_SYNC());
		}

		public static GC_FORREFINE_ITEM_SYNC Deserialize(byte[] buffer, GC_FORREFINE_ITEM_SYNC instance)
		{
			// The lists of a passed-in instance are not cleared, so reading two buffers into one
			// instance concatenates their elements.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FORREFINE_ITEM_SYNC Deserialize(Stream stream, GC_FORREFINE_ITEM_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FORREFINE_ITEM_SYNC DeserializeLengthDelimited(Stream stream, GC_FORREFINE_ITEM_SYNC instance)
		{
			// The varint prefix comes first, and the limit equals the position after the prefix
			// plus its value.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FORREFINE_ITEM_SYNC DeserializeLength(Stream stream, int length, GC_FORREFINE_ITEM_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FORREFINE_ITEM_SYNC Read(Stream stream, long limit, GC_FORREFINE_ITEM_SYNC instance)
		{
			// Cases 1 and 2 call Add directly, so both lists must exist before the loop starts.
			if (instance.equiplist == null)
				instance.equiplist = new List<int>();
			if (instance.toollist == null)
				instance.toollist = new List<int>();
			// With limit -1, Position is never read because of the short-circuit.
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
						// Each varint occurrence of field 1 adds one element; the int cast keeps
						// the low 32 bits, so negatives round trip.
						instance.equiplist.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.toollist.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						// The ulong-to-long cast keeps all 64 bits, so the sign written by
						// Serialize comes back unchanged.
						instance.CurSilverCoin = (long)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A value whose bytes cross the limit leaves Position past it, which is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FORREFINE_ITEM_SYNC instance)
		{
			if (instance.equiplist != null)
			{
				// Written unpacked under key 8 (field 1, varint): equiplist [3, 4] becomes 08 03
				// 08 04; toollist uses key 16 the same way.
				foreach (int v in instance.equiplist)
				{
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.toollist != null)
			{
				foreach (int v in instance.toollist)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_CurSilverCoin)
			{
				// Key 24 is field 3 as a varint; a negative coin value takes ten bytes.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurSilverCoin);
			}
		}

		public static byte[] SerializeToBytes(GC_FORREFINE_ITEM_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FORREFINE_ITEM_SYNC instance)
		{
			// Encoding into a buffer first supplies the length written ahead of the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> equiplist { get { return m_equiplist; } set { m_equiplist = value; } }
		public List<int> toollist { get { return m_toollist; } set { m_toollist = value; } }
		public bool has_CurSilverCoin { get { return m_isHave_CurSilverCoin; } }
		public long CurSilverCoin { get { return m_CurSilverCoin; } set { m_CurSilverCoin = value; m_isHave_CurSilverCoin = true; } }
	}
}
