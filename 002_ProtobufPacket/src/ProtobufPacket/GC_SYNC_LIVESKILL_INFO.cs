/*
 * Converts a protobuf message to and from bytes: an optional integer (field 1), three optional
 * nested _LIVESKILL values (fields 2–4), and two repeated integer lists (fields 5 and 6). Every
 * Deserialize overload goes to Read, which stops when the stream ends if the limit is -1, or else
 * at an exact position. Nested values are read and written through _LIVESKILL's own
 * length-delimited methods, and that embedded length limits how far each one reads. Serialize
 * chooses what to write using the has_ flag for the integer, null checks for the nested values,
 * and one tagged varint per list entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_LIVESKILL_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_LIVESKILL_INFO
	{
		private bool m_isHave_buystaminatimes;
		private int m_buystaminatimes;
		private bool m_isHave_collectskill;
		private _LIVESKILL m_collectskill;
		private bool m_isHave_huntskill;
		private _LIVESKILL m_huntskill;
		private bool m_isHave_fishskill;
		private _LIVESKILL m_fishskill;
		private List<int> m_makeskill = new List<int>();
		private List<int> m_masterymake = new List<int>();

		public static GC_SYNC_LIVESKILL_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_LIVESKILL_INFO());
		}

		public static GC_SYNC_LIVESKILL_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_LIVESKILL_INFO());
		}

		public static GC_SYNC_LIVESKILL_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_LIVESKILL_INFO());
		}

		public static GC_SYNC_LIVESKILL_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_LIVESKILL_INFO());
		}

		public static GC_SYNC_LIVESKILL_INFO Deserialize(byte[] buffer, GC_SYNC_LIVESKILL_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_LIVESKILL_INFO Deserialize(Stream stream, GC_SYNC_LIVESKILL_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_LIVESKILL_INFO DeserializeLengthDelimited(Stream stream, GC_SYNC_LIVESKILL_INFO instance)
		{
			// The prefix covers only the body, so the absolute limit is the position after the
			// prefix plus that count.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_LIVESKILL_INFO DeserializeLength(Stream stream, int length, GC_SYNC_LIVESKILL_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_LIVESKILL_INFO Read(Stream stream, long limit, GC_SYNC_LIVESKILL_INFO instance)
		{
			// Fields 5 and 6 are appended to these lists, so a caller-supplied instance holding
			// null gets empty lists first.
			if (instance.makeskill == null)
				instance.makeskill = new List<int>();
			if (instance.masterymake == null)
				instance.masterymake = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit set, running out of data before reaching it means the message
					// was cut short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The int cast keeps the low 32 bits of the varint, so a negative count
						// written as ten bytes reads back unchanged.
						instance.buystaminatimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each occurrence builds a new object from its own length prefix and
						// replaces any earlier one instead of merging with it.
						instance.collectskill = _LIVESKILL.DeserializeLengthDelimited(stream);
						continue;
					case 3:
						instance.huntskill = _LIVESKILL.DeserializeLengthDelimited(stream);
						continue;
					case 4:
						instance.fishskill = _LIVESKILL.DeserializeLengthDelimited(stream);
						continue;
					case 5:
						instance.makeskill.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.masterymake.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Unknown field numbers are skipped using their wire type, so data with extra
				// fields still decodes.
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested value or varint that ran past the limit leaves Position beyond it, and this
			// check throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_LIVESKILL_INFO instance)
		{
			// This uses the has_ flag, so an explicitly assigned 0 is written, while a value never
			// assigned is left out.
			if (instance.has_buystaminatimes)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.buystaminatimes);
			}
			// The nested fields are checked for null, not for their has_ flags, so assigning null
			// marks a field as present but writes nothing.
			if (instance.collectskill != null)
			{
				// 18, 26 and 34 are fields 2, 3 and 4 with length-delimited wire type: (field <<
				// 3) | 2.
				stream.WriteByte(18);
				_LIVESKILL.SerializeLengthDelimited(stream, instance.collectskill);
			}
			if (instance.huntskill != null)
			{
				stream.WriteByte(26);
				_LIVESKILL.SerializeLengthDelimited(stream, instance.huntskill);
			}
			if (instance.fishskill != null)
			{
				stream.WriteByte(34);
				_LIVESKILL.SerializeLengthDelimited(stream, instance.fishskill);
			}
			if (instance.makeskill != null)
			{
				foreach (int v in instance.makeskill)
				{
					// 40 and 48 are fields 5 and 6 as varints; each entry gets its own key, with
					// no packed encoding.
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.masterymake != null)
			{
				foreach (int v in instance.masterymake)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_LIVESKILL_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_LIVESKILL_INFO instance)
		{
			// Serializing into a temporary buffer gives the byte count that must be written before
			// the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_buystaminatimes { get { return m_isHave_buystaminatimes; } }
		public int buystaminatimes { get { return m_buystaminatimes; } set { m_buystaminatimes = value; m_isHave_buystaminatimes = true; } }
		public bool has_collectskill { get { return m_isHave_collectskill; } }
		public _LIVESKILL collectskill { get { return m_collectskill; } set { m_collectskill = value; m_isHave_collectskill = true; } }
		public bool has_huntskill { get { return m_isHave_huntskill; } }
		public _LIVESKILL huntskill { get { return m_huntskill; } set { m_huntskill = value; m_isHave_huntskill = true; } }
		public bool has_fishskill { get { return m_isHave_fishskill; } }
		public _LIVESKILL fishskill { get { return m_fishskill; } set { m_fishskill = value; m_isHave_fishskill = true; } }
		public List<int> makeskill { get { return m_makeskill; } set { m_makeskill = value; } }
		public List<int> masterymake { get { return m_masterymake; } set { m_masterymake = value; } }
	}
}
