/*
 * Converts a message of three optional int fields between its object form and protocol buffer wire
 * bytes. Every Deserialize overload ends in Read, and every serializer ends in Serialize. Each
 * field keeps a presence flag that its setter raises; Read assigns through those setters, and
 * Serialize writes only flagged fields, in field order.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_OPTUI_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_OPTUI
	{
		/// <summary>
		/// Never cleared once raised. A reused instance therefore keeps writing nIndex even after
		/// being read again from a message that lacks field 1.
		/// </summary>
		private bool m_isHave_nIndex;
		private int m_nIndex;
		private bool m_isHave_optType;
		private int m_optType;
		private bool m_isHave_param;
		private int m_param;

		public static GC_OPTUI Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_OPTUI());
		}

		public static GC_OPTUI DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_OPTUI());
		}

		public static GC_OPTUI DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_OPTUI());
		}

		public static GC_OPTUI Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_OPTUI());
		}

		public static GC_OPTUI Deserialize(byte[] buffer, GC_OPTUI instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_OPTUI Deserialize(Stream stream, GC_OPTUI instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_OPTUI DeserializeLengthDelimited(Stream stream, GC_OPTUI instance)
		{
			// The varint prefix fixes the end. With a prefix of 7 read at position 0, the prefix
			// takes one byte and Read stops at position 8.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_OPTUI DeserializeLength(Stream stream, int length, GC_OPTUI instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_OPTUI Read(Stream stream, long limit, GC_OPTUI instance)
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
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A repeated field-1 entry overwrites nIndex, so the last one wins, and
						// the setter also raises the presence flag.
						instance.nIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.optType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.param = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// SkipKey steps over the value by its wire type. Any field number above 3 lands
				// here.
				ProtocolParser.SkipKey(stream, key);
			}
			// The loop ends only once Position reaches the limit, so Position can never be short
			// here. A mismatch means a field's value ran past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_OPTUI instance)
		{
			if (instance.has_nIndex)
			{
				// Keys 8, 16 and 24 are fields 1 to 3 with varint wire type (field << 3 | 0). A
				// negative value is sign-extended to ten varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nIndex);
			}
			if (instance.has_optType)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.optType);
			}
			if (instance.has_param)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.param);
			}
		}

		public static byte[] SerializeToBytes(GC_OPTUI instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_OPTUI instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_nIndex { get { return m_isHave_nIndex; } }
		public int nIndex { get { return m_nIndex; } set { m_nIndex = value; m_isHave_nIndex = true; } }
		public bool has_optType { get { return m_isHave_optType; } }
		public int optType { get { return m_optType; } set { m_optType = value; m_isHave_optType = true; } }
		public bool has_param { get { return m_isHave_param; } }
		public int param { get { return m_param; } set { m_param = value; m_isHave_param = true; } }
	}
}
