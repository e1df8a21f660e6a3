/*
 * Carries two repeated fields: a list of ulong ids under field 1 and a list of int counts under
 * field 2, with no scalar fields. Serialize writes every element with its own key byte, all ids
 * first and then all counts, so the two lists are not interleaved on the wire. Read appends each
 * element to its list in arrival order. Nothing here pairs the lists or checks that their lengths
 * match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_EX_QIANKUNCOIN_PAK carries it to the server. Fields as used by
	/// QianKunCoinExchangeWindow.
	/// </summary>
	[Serializable]
	public class CG_EX_QIANKUNCOIN
	{
		/// <summary>
		/// Both lists start empty, and either can be set to null through its property.
		/// </summary>
		private List<ulong> m_exitemguid = new List<ulong>();
		private List<int> m_exitemcount = new List<int>();

		public static CG_EX_QIANKUNCOIN Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_EX_QIANKUNCOIN());
		}

		public static CG_EX_QIANKUNCOIN DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_EX_QIANKUNCOIN());
		}

		public static CG_EX_QIANKUNCOIN DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_EX_QIANKUNCOIN());
		}

		public static CG_EX_QIANKUNCOIN Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_EX_QIANKUNCOIN());
		}

		public static CG_EX_QIANKUNCOIN Deserialize(byte[] buffer, CG_EX_QIANKUNCOIN instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_EX_QIANKUNCOIN Deserialize(Stream stream, CG_EX_QIANKUNCOIN instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_EX_QIANKUNCOIN DeserializeLengthDelimited(Stream stream, CG_EX_QIANKUNCOIN instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_EX_QIANKUNCOIN DeserializeLength(Stream stream, int length, CG_EX_QIANKUNCOIN instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_EX_QIANKUNCOIN Read(Stream stream, long limit, CG_EX_QIANKUNCOIN instance)
		{
			// Restores empty lists before any Add, so a null assigned by a caller does not break
			// decoding.
			if (instance.exitemguid == null)
				instance.exitemguid = new List<ulong>();
			if (instance.exitemcount == null)
				instance.exitemcount = new List<int>();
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
						// Keys may arrive interleaved, as in 8,a,16,x,8,b; each element still goes
						// to its own list, giving [a,b] and [x].
						instance.exitemguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Counts are decoded as 64 bits and narrowed to int, so a negative count
						// written as ten bytes reads back as the same int.
						instance.exitemcount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_EX_QIANKUNCOIN instance)
		{
			if (instance.exitemguid != null)
			{
				foreach (ulong v in instance.exitemguid)
				{
					// Key 8 is field 1 as a varint; exitemguid = [5, 6] writes 8, 5, 8, 6.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.exitemcount != null)
			{
				foreach (int v in instance.exitemcount)
				{
					stream.WriteByte(16);
					// Key 16 is field 2; a count of -1 becomes 16 followed by a ten-byte varint.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(CG_EX_QIANKUNCOIN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_EX_QIANKUNCOIN instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The lists have no presence flags: an empty or null list writes nothing and decodes back
		/// as empty.
		/// </summary>
		public List<ulong> exitemguid { get { return m_exitemguid; } set { m_exitemguid = value; } }
		public List<int> exitemcount { get { return m_exitemcount; } set { m_exitemcount = value; } }
	}
}
