/*
 * Holds an optional type and curValue (fields 1 and 2) and a repeated integer list takenFlag
 * (field 3) in protobuf varint form. Every Deserialize overload reaches Read, either unbounded
 * (-1) or with an absolute byte limit. Read assigns the scalars through setters that mark them
 * present and appends one entry per field-3 occurrence. Serialize writes the flagged scalars and
 * then each list entry. SerializeLengthDelimited writes the body size first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REBATE_STEPDATA_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REBATE_STEPDATA
	{
		private bool m_isHave_type;
		private int m_type;
		/// <summary>
		/// Set by the curValue setter, including during Read. Serialize checks it, so an unset
		/// curValue is absent from the output rather than written as 0.
		/// </summary>
		private bool m_isHave_curValue;
		private int m_curValue;
		/// <summary>
		/// Repeated field 3. It may be nulled via its setter; Read re-creates it and Serialize
		/// skips it.
		/// </summary>
		private List<int> m_takenFlag = new List<int>();
		public static GC_REBATE_STEPDATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REBATE_STEPDATA());
		}

		public static GC_REBATE_STEPDATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REBATE_STEPDATA());
		}

		public static GC_REBATE_STEPDATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_REBATE_STEPDATA());
		}

		public static GC_REBATE_STEPDATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REBATE_STEPDATA());
		}

		public static GC_REBATE_STEPDATA Deserialize(byte[] buffer, GC_REBATE_STEPDATA instance)
		{
			// The MemoryStream wraps the caller's array for an unbounded read and is disposed
			// after Read returns.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REBATE_STEPDATA Deserialize(Stream stream, GC_REBATE_STEPDATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REBATE_STEPDATA DeserializeLengthDelimited(Stream stream, GC_REBATE_STEPDATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REBATE_STEPDATA DeserializeLength(Stream stream, int length, GC_REBATE_STEPDATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REBATE_STEPDATA Read(Stream stream, long limit, GC_REBATE_STEPDATA instance)
		{
			// Guarantees a list to append to. Entries from an earlier read into the same instance
			// are kept.
			if (instance.takenFlag == null)
				instance.takenFlag = new List<int>();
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
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.curValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Each occurrence appends one varint. Order on the wire becomes the list
						// order.
						instance.takenFlag.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REBATE_STEPDATA instance)
		{
			if (instance.has_type)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			// 16 is (2 << 3) | 0, field 2 as a varint.
			if (instance.has_curValue)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.curValue);
			}
			if (instance.takenFlag != null)
			{
				foreach (int v in instance.takenFlag)
				{
					// 24 is field 3 as a varint. A takenFlag of [1, 0] encodes as 24, 1, 24, 0.
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_REBATE_STEPDATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REBATE_STEPDATA instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// Length prefix first, then the body, matching what DeserializeLengthDelimited reads.
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_curValue { get { return m_isHave_curValue; } }
		public int curValue { get { return m_curValue; } set { m_curValue = value; m_isHave_curValue = true; } }
		public List<int> takenFlag { get { return m_takenFlag; } set { m_takenFlag = value; } }
	}
}
