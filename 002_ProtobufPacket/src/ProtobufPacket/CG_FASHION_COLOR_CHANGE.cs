/*
 * Encodes and decodes a protobuf message with two known int fields, FashionId as number 1 and
 * ColorIndex as number 2, each a varint. All Deserialize overloads reach Read, which accepts the
 * fields in any order and skips any others. Serialize writes field 1 before field 2, each only if
 * its setter has set the matching flag. A field left unset is absent from the output rather than
 * sent as zero.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FASHION_COLOR_CHANGE_PAK carries it to the server. Fields as used by
	/// FashionWindow, MessagePacket.
	/// </summary>
	[Serializable]
	public class CG_FASHION_COLOR_CHANGE
	{
		/// <summary>
		/// Presence flags: each is raised by its property setter and stays true for the life of the
		/// instance.
		/// </summary>
		private bool m_isHave_FashionId;
		private int m_FashionId;
		private bool m_isHave_ColorIndex;
		private int m_ColorIndex;

		public static CG_FASHION_COLOR_CHANGE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FASHION_COLOR_CHANGE());
		}

		public static CG_FASHION_COLOR_CHANGE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FASHION_COLOR_CHANGE());
		}

		public static CG_FASHION_COLOR_CHANGE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FASHION_COLOR_CHANGE());
		}

		public static CG_FASHION_COLOR_CHANGE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FASHION_COLOR_CHANGE());
		}

		public static CG_FASHION_COLOR_CHANGE Deserialize(byte[] buffer, CG_FASHION_COLOR_CHANGE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FASHION_COLOR_CHANGE Deserialize(Stream stream, CG_FASHION_COLOR_CHANGE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FASHION_COLOR_CHANGE DeserializeLengthDelimited(Stream stream, CG_FASHION_COLOR_CHANGE instance)
		{
			// The varint prefix counts body bytes only. FashionId 5 with ColorIndex 2 arrives as
			// 04 08 05 10 02.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FASHION_COLOR_CHANGE DeserializeLength(Stream stream, int length, CG_FASHION_COLOR_CHANGE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FASHION_COLOR_CHANGE Read(Stream stream, long limit, CG_FASHION_COLOR_CHANGE instance)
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
						instance.FashionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A second occurrence of either field replaces the earlier value, since
						// the setters just assign.
						instance.ColorIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Thrown when the last value extended beyond the declared end.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FASHION_COLOR_CHANGE instance)
		{
			if (instance.has_FashionId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionId);
			}
			if (instance.has_ColorIndex)
			{
				// Key 16 is (2 << 3) | 0, field 2 as a varint. The example above encodes as 08 05
				// 10 02.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ColorIndex);
			}
		}

		public static byte[] SerializeToBytes(CG_FASHION_COLOR_CHANGE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FASHION_COLOR_CHANGE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is encoded into a buffer first so that its length can be written ahead of
			// it.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_FashionId { get { return m_isHave_FashionId; } }
		public int FashionId { get { return m_FashionId; } set { m_FashionId = value; m_isHave_FashionId = true; } }
		public bool has_ColorIndex { get { return m_isHave_ColorIndex; } }
		/// <summary>
		/// Setting ColorIndex to 0 still marks it present, so Serialize writes 10 00.
		/// </summary>
		public int ColorIndex { get { return m_ColorIndex; } set { m_ColorIndex = value; m_isHave_ColorIndex = true; } }
	}
}
