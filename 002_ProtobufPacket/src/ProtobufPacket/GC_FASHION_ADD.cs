/*
 * Carries up to four integer values, each paired with a presence flag so that an absent field is
 * distinct from zero. Read decodes varint fields 1 to 4 into the matching properties and skips any
 * other field number. Serialize writes only the fields whose flag is set, in field order. Both
 * directions go through the same public properties, so the setters' flag marking is what decides
 * what gets written.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FASHION_ADD_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FASHION_ADD
	{
		/// <summary>
		/// Each value has its own has-flag. The flag only ever becomes true, through the setter;
		/// nothing here clears it.
		/// </summary>
		private bool m_isHave_FashionId;
		private int m_FashionId;
		private bool m_isHave_Deadline;
		private int m_Deadline;
		private bool m_isHave_CurColor;
		private int m_CurColor;
		private bool m_isHave_ColorCollect;
		private int m_ColorCollect;

		public static GC_FASHION_ADD Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FASHION_ADD());
		}

		public static GC_FASHION_ADD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FASHION_ADD());
		}

		public static GC_FASHION_ADD DeserializeLength(Stream stream, int length)
		{
			// Reading stops at an absolute limit of Position + length, so the stream must report
			// Position.
			return Read(stream, stream.Position + length, new GC_FASHION_ADD());
		}

		public static GC_FASHION_ADD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FASHION_ADD());
		}

		public static GC_FASHION_ADD Deserialize(byte[] buffer, GC_FASHION_ADD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FASHION_ADD Deserialize(Stream stream, GC_FASHION_ADD instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FASHION_ADD DeserializeLengthDelimited(Stream stream, GC_FASHION_ADD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FASHION_ADD DeserializeLength(Stream stream, int length, GC_FASHION_ADD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FASHION_ADD Read(Stream stream, long limit, GC_FASHION_ADD instance)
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
						// The 64-bit varint is truncated to its low 32 bits. A value written from
						// -1 comes back as -1, because (ulong)-1 is all ones and the low half of
						// that is still -1.
						instance.FashionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Deadline = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.CurColor = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.ColorCollect = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any field number above 4, or any unknown one, is skipped by wire type, so extra
				// fields from a newer sender do not break parsing.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FASHION_ADD instance)
		{
			if (instance.has_FashionId)
			{
				// The key byte is (field << 3) | wire type, so 8 means field 1 encoded as a
				// varint.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionId);
			}
			if (instance.has_Deadline)
			{
				// 16 = 2 << 3 | 0, the varint key for field 2. Keys 24 and 32 below follow the
				// same rule for fields 3 and 4.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Deadline);
			}
			if (instance.has_CurColor)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurColor);
			}
			if (instance.has_ColorCollect)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ColorCollect);
			}
		}

		public static byte[] SerializeToBytes(GC_FASHION_ADD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FASHION_ADD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_FashionId { get { return m_isHave_FashionId; } }
		/// <summary>
		/// Assigning any value, even 0, marks the field present. For example, FashionId = 0 makes
		/// Serialize emit the bytes 8, 0.
		/// </summary>
		public int FashionId { get { return m_FashionId; } set { m_FashionId = value; m_isHave_FashionId = true; } }
		public bool has_Deadline { get { return m_isHave_Deadline; } }
		public int Deadline { get { return m_Deadline; } set { m_Deadline = value; m_isHave_Deadline = true; } }
		public bool has_CurColor { get { return m_isHave_CurColor; } }
		public int CurColor { get { return m_CurColor; } set { m_CurColor = value; m_isHave_CurColor = true; } }
		public bool has_ColorCollect { get { return m_isHave_ColorCollect; } }
		public int ColorCollect { get { return m_ColorCollect; } set { m_ColorCollect = value; m_isHave_ColorCollect = true; } }
	}
}
