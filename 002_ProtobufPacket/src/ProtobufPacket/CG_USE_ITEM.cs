/*
 * Encodes and decodes a protobuf message with three optional fields: itemguid (ulong, field 1),
 * packtype (int, field 2) and itemNum (int, field 3). Each field has its own presence flag, raised
 * by its setter. Serialize writes only the flagged fields, in field-number order, and Read sets
 * fields through the same setters as their keys arrive in any order. Entry points differ only in
 * how they bound the read and which instance they fill.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_USE_ITEM_PAK carries it to the server. Fields as used by Obj_MainPlayer.
	/// </summary>
	[Serializable]
	public class CG_USE_ITEM
	{
		/// <summary>
		/// Each of the three flags is independent, so any subset of fields can be sent, including
		/// none.
		/// </summary>
		private bool m_isHave_itemguid;
		private ulong m_itemguid;
		private bool m_isHave_packtype;
		private int m_packtype;
		private bool m_isHave_itemNum;
		private int m_itemNum;

		public static CG_USE_ITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_USE_ITEM());
		}

		public static CG_USE_ITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_USE_ITEM());
		}

		public static CG_USE_ITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_USE_ITEM());
		}

		public static CG_USE_ITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_USE_ITEM());
		}

		public static CG_USE_ITEM Deserialize(byte[] buffer, CG_USE_ITEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_USE_ITEM Deserialize(Stream stream, CG_USE_ITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_USE_ITEM DeserializeLengthDelimited(Stream stream, CG_USE_ITEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_USE_ITEM DeserializeLength(Stream stream, int length, CG_USE_ITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_USE_ITEM Read(Stream stream, long limit, CG_USE_ITEM instance)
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
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Known fields are matched on field number alone; their wire type is not checked
				// before the varint is read.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.itemguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// packtype and itemNum are read as 64-bit varints and cast to int, keeping
						// the low 32 bits.
						instance.packtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.itemNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers above 3 are skipped, so extra fields from a sender do not break
				// the read.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_USE_ITEM instance)
		{
			// Fields are written in order 1, 2, 3, and only when their flag is set; unset fields
			// add no bytes.
			if (instance.has_itemguid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.itemguid);
			}
			if (instance.has_packtype)
			{
				// 16 is (2 << 3) | 0: field 2, varint.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.packtype);
			}
			if (instance.has_itemNum)
			{
				// 24 is (3 << 3) | 0: field 3, varint.
				stream.WriteByte(24);
				// For example, with only itemNum set to 5, the whole message is the two bytes 24
				// and 5.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemNum);
			}
		}

		public static byte[] SerializeToBytes(CG_USE_ITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_USE_ITEM instance)
		{
			// The byte count of the body (0 to 3 fields) is written before the body itself.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_itemguid { get { return m_isHave_itemguid; } }
		public ulong itemguid { get { return m_itemguid; } set { m_itemguid = value; m_isHave_itemguid = true; } }
		public bool has_packtype { get { return m_isHave_packtype; } }
		/// <summary>
		/// As with the other setters, assigning packtype marks it present even when the value is 0.
		/// </summary>
		public int packtype { get { return m_packtype; } set { m_packtype = value; m_isHave_packtype = true; } }
		public bool has_itemNum { get { return m_isHave_itemNum; } }
		public int itemNum { get { return m_itemNum; } set { m_itemNum = value; m_isHave_itemNum = true; } }
	}
}
