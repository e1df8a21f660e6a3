/*
 * Carries an optional current gene and experience value for synchronisation and converts them to
 * and from the protocol buffer wire format via ProtocolParser. Deserialize overloads pick a stop
 * point and delegate to Read. Serialize writes each field whose presence flag is set, and
 * SerializeToBytes and SerializeLengthDelimited build on it. Reusing an instance keeps the values
 * of any fields missing from the input.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GENE_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GENE_SYNC
	{
		/// <summary>
		/// False until CurGene is assigned; Serialize omits field 1 while it stays false.
		/// </summary>
		private bool m_isHave_CurGene;
		private int m_CurGene;
		private bool m_isHave_CurExp;
		private int m_CurExp;

		public static GC_GENE_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GENE_SYNC());
		}

		public static GC_GENE_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GENE_SYNC());
		}

		public static GC_GENE_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GENE_SYNC());
		}

		public static GC_GENE_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GENE_SYNC());
		}

		public static GC_GENE_SYNC Deserialize(byte[] buffer, GC_GENE_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GENE_SYNC Deserialize(Stream stream, GC_GENE_SYNC instance)
		{
			// Reads to the end of the given stream, so the caller must not leave other data after
			// this message.
			return Read(stream, -1, instance);
		}

		public static GC_GENE_SYNC DeserializeLengthDelimited(Stream stream, GC_GENE_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GENE_SYNC DeserializeLength(Stream stream, int length, GC_GENE_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GENE_SYNC Read(Stream stream, long limit, GC_GENE_SYNC instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey decodes field number and wire type from the first byte, plus further
				// bytes when the key needs more.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A later occurrence of field 1 overwrites an earlier one, so the last
						// value in the stream wins.
						instance.CurGene = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.CurExp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Rejects a read that overran the limit inside its last field.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GENE_SYNC instance)
		{
			if (instance.has_CurGene)
			{
				stream.WriteByte(8);
				// Key 8 marks field 1 as a varint, and the cast carries negative values over as
				// sign-extended 64-bit numbers.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurGene);
			}
			if (instance.has_CurExp)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurExp);
			}
		}

		public static byte[] SerializeToBytes(GC_GENE_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GENE_SYNC instance)
		{
			// The body is built first so its exact byte count can go in front of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_CurGene { get { return m_isHave_CurGene; } }
		public int CurGene { get { return m_CurGene; } set { m_CurGene = value; m_isHave_CurGene = true; } }
		public bool has_CurExp { get { return m_isHave_CurExp; } }
		public int CurExp { get { return m_CurExp; } set { m_CurExp = value; m_isHave_CurExp = true; } }
	}
}
