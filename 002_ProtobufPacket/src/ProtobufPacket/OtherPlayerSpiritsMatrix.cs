/*
 * Encodes and decodes, in protocol buffer wire format, a record that groups spirit data: an int id
 * (field 1), a repeated nested OtherPlayerSpiritsData (field 2) and a repeated int
 * matrixAttrLevels (field 3). Reading recurses from here into OtherPlayerSpiritsData and from
 * there into its attribute and love entries, and each level is bounded by its own length prefix.
 * Writing recurses the same way through SerializeLengthDelimited, so each level's prefix is
 * computed from a fully built inner buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_RET_VIEWOTHERROLEINFO.
	/// </summary>
	[Serializable]
	public class OtherPlayerSpiritsMatrix
	{
		private bool m_isHave_id;
		private int m_id;
		/// <summary>
		/// Initialised empty. Read appends to it, so decoding twice into one instance collects
		/// entries from both streams.
		/// </summary>
		private List<OtherPlayerSpiritsData> m_spiritsData = new List<OtherPlayerSpiritsData>();
		private List<int> m_matrixAttrLevels = new List<int>();

		public static OtherPlayerSpiritsMatrix Deserialize(Stream stream)
		{
			return Read(stream, -1, new OtherPlayerSpiritsMatrix());
		}

		public static OtherPlayerSpiritsMatrix DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new OtherPlayerSpiritsMatrix());
		}

		public static OtherPlayerSpiritsMatrix DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new OtherPlayerSpiritsMatrix());
		}

		public static OtherPlayerSpiritsMatrix Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new OtherPlayerSpiritsMatrix());
		}

		public static OtherPlayerSpiritsMatrix Deserialize(byte[] buffer, OtherPlayerSpiritsMatrix instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static OtherPlayerSpiritsMatrix Deserialize(Stream stream, OtherPlayerSpiritsMatrix instance)
		{
			return Read(stream, -1, instance);
		}

		public static OtherPlayerSpiritsMatrix DeserializeLengthDelimited(Stream stream, OtherPlayerSpiritsMatrix instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static OtherPlayerSpiritsMatrix DeserializeLength(Stream stream, int length, OtherPlayerSpiritsMatrix instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static OtherPlayerSpiritsMatrix Read(Stream stream, long limit, OtherPlayerSpiritsMatrix instance)
		{
			// Lists set to null by a caller are replaced before reading, because each list case
			// below calls Add on them.
			if (instance.spiritsData == null)
				instance.spiritsData = new List<OtherPlayerSpiritsData>();
			if (instance.matrixAttrLevels == null)
				instance.matrixAttrLevels = new List<int>();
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
						instance.id = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The nested reader consumes the entry's length prefix and body, reading
						// deeper entries the same way, so afterwards the stream is at this
						// record's next key.
						instance.spiritsData.Add(OtherPlayerSpiritsData.DeserializeLengthDelimited(stream));
						continue;
					case 3:
						// Each occurrence of key 24 adds one element, in stream order. Example:
						// the bytes 18 03 18 07 give matrixAttrLevels [3, 7].
						instance.matrixAttrLevels.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, OtherPlayerSpiritsMatrix instance)
		{
			if (instance.has_id)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.id);
			}
			if (instance.spiritsData != null)
			{
				foreach (OtherPlayerSpiritsData v in instance.spiritsData)
				{
					// 18 is (2 << 3) | 2, field 2 as length-delimited.
					stream.WriteByte(18);
					OtherPlayerSpiritsData.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.matrixAttrLevels != null)
			{
				// Levels are written as one key-value pair per element rather than one packed
				// block, which matches the per-occurrence reads in Read.
				foreach (int v in instance.matrixAttrLevels)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(OtherPlayerSpiritsMatrix instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, OtherPlayerSpiritsMatrix instance)
		{
			// An empty matrix, with no id and empty lists, gives an empty body, so a single 00
			// prefix is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_id { get { return m_isHave_id; } }
		public int id { get { return m_id; } set { m_id = value; m_isHave_id = true; } }
		public List<OtherPlayerSpiritsData> spiritsData { get { return m_spiritsData; } set { m_spiritsData = value; } }
		public List<int> matrixAttrLevels { get { return m_matrixAttrLevels; } set { m_matrixAttrLevels = value; } }
	}
}
