/*
 * Converts a message with an integer isoperator, a repeated list of nested FORREFINE_AWARD
 * messages and an integer isleavescene between objects and the protocol buffer wire format. Every
 * Deserialize overload ends in Read, which takes either -1 (read until the stream ends) or an
 * absolute end position. The two scalars have has_ flags that only their setters raise, so
 * Serialize writes a scalar only after it was assigned or read. Each award is read and written
 * through FORREFINE_AWARD's own length-delimited methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FINISH_FORREFINE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FINISH_FORREFINE
	{
		private bool m_isHave_isoperator;
		private int m_isoperator;
		/// <summary>
		/// The list starts empty so Read can append awards at once; its setter accepts null, which
		/// Read replaces and Serialize skips.
		/// </summary>
		private List<FORREFINE_AWARD> m_awards = new List<FORREFINE_AWARD>();
		private bool m_isHave_isleavescene;
		private int m_isleavescene;

		public static GC_FINISH_FORREFINE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FINISH_FORREFINE());
		}

		public static GC_FINISH_FORREFINE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FINISH_FORREFINE());
		}

		public static GC_FINISH_FORREFINE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FINISH_FORREFINE());
		}

		public static GC_FINISH_FORREFINE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FINISH_FORREFINE());
		}

		public static GC_FINISH_FORREFINE Deserialize(byte[] buffer, GC_FINISH_FORREFINE instance)
		{
			// When an instance is reused, awards are appended to its existing list while the two
			// scalars are overwritten.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FINISH_FORREFINE Deserialize(Stream stream, GC_FINISH_FORREFINE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FINISH_FORREFINE DeserializeLengthDelimited(Stream stream, GC_FINISH_FORREFINE instance)
		{
			// The varint prefix is consumed first, so the limit is the position just past the
			// prefix plus the body length.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FINISH_FORREFINE DeserializeLength(Stream stream, int length, GC_FINISH_FORREFINE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FINISH_FORREFINE Read(Stream stream, long limit, GC_FINISH_FORREFINE instance)
		{
			// This is the only list in the message, and case 2 adds to it without a null check.
			if (instance.awards == null)
				instance.awards = new List<FORREFINE_AWARD>();
			// With limit -1, Position is never read, thanks to the short-circuit.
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
						// The cast keeps the low 32 bits of the varint, so a negative value
						// written as a 64-bit varint comes back unchanged.
						instance.isoperator = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each award carries its own length prefix, which bounds the nested read
						// independently of this message's limit.
						instance.awards.Add(FORREFINE_AWARD.DeserializeLengthDelimited(stream));
						continue;
					case 3:
						instance.isleavescene = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// An award or scalar that ends past the limit leaves Position beyond it, and that
			// raises this exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FINISH_FORREFINE instance)
		{
			if (instance.has_isoperator)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isoperator);
			}
			if (instance.awards != null)
			{
				foreach (FORREFINE_AWARD v in instance.awards)
				{
					// 18 is (2 << 3) | 2, field 2 length-delimited; SerializeLengthDelimited
					// writes the length and then the bytes, matching what case 2 reads.
					stream.WriteByte(18);
					FORREFINE_AWARD.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.has_isleavescene)
			{
				// 24 is field 3 as a varint. The fields go out in the order 1, 2, 3, but Read
				// accepts them in any order.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isleavescene);
			}
		}

		public static byte[] SerializeToBytes(GC_FINISH_FORREFINE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FINISH_FORREFINE instance)
		{
			// The award list is encoded fully before the outer length is known, and only then is
			// the prefix written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isoperator { get { return m_isHave_isoperator; } }
		public int isoperator { get { return m_isoperator; } set { m_isoperator = value; m_isHave_isoperator = true; } }
		public List<FORREFINE_AWARD> awards { get { return m_awards; } set { m_awards = value; } }
		public bool has_isleavescene { get { return m_isHave_isleavescene; } }
		public int isleavescene { get { return m_isleavescene; } set { m_isleavescene = value; m_isHave_isleavescene = true; } }
	}
}
