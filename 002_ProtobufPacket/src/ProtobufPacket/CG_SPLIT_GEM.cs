/*
 * Encodes a gem split request holding a ulong gemguid in field 1 and an int num in field 2, both
 * as protobuf varints with per-field presence flags. Read loops over keys, assigns known fields
 * through their setters and skips the others. Serialize writes the present fields in field order.
 * The length-delimited pair adds a varint byte count in front of the body on write and consumes it
 * on read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPLIT_GEM_PAK carries it to the server. Fields as used by ItemTipsButton.
	/// </summary>
	[Serializable]
	public class CG_SPLIT_GEM
	{
		private bool m_isHave_gemguid;
		/// <summary>
		/// A full 64-bit value, read and written as a ulong with no narrowing.
		/// </summary>
		private ulong m_gemguid;
		private bool m_isHave_num;
		private int m_num;

		public static CG_SPLIT_GEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPLIT_GEM());
		}

		public static CG_SPLIT_GEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPLIT_GEM());
		}

		public static CG_SPLIT_GEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPLIT_GEM());
		}

		public static CG_SPLIT_GEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPLIT_GEM());
		}

		public static CG_SPLIT_GEM Deserialize(byte[] buffer, CG_SPLIT_GEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SPLIT_GEM Deserialize(Stream stream, CG_SPLIT_GEM instance)
		{
			return Read(stream, -1, instance);
		}

		/// <summary>
		/// The limit is computed after the prefix is consumed, so it counts only body bytes: a
		/// prefix of 4 read at position 0 leaves Position at 1 and the limit at 5.
		/// </summary>
		public static CG_SPLIT_GEM DeserializeLengthDelimited(Stream stream, CG_SPLIT_GEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPLIT_GEM DeserializeLength(Stream stream, int length, CG_SPLIT_GEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPLIT_GEM Read(Stream stream, long limit, CG_SPLIT_GEM instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// An unbounded read treats end of stream as the normal finish, while a bounded
					// read that runs out early throws.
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
						instance.gemguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// num comes back through a 64-bit read that is truncated to int.
						instance.num = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPLIT_GEM instance)
		{
			if (instance.has_gemguid)
			{
				// 8 encodes field 1 with the varint wire type.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.gemguid);
			}
			if (instance.has_num)
			{
				stream.WriteByte(16);
				// The cast to ulong sign-extends negative values, which matches the int truncation
				// in Read.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.num);
			}
		}

		public static byte[] SerializeToBytes(CG_SPLIT_GEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPLIT_GEM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_gemguid { get { return m_isHave_gemguid; } }
		public ulong gemguid { get { return m_gemguid; } set { m_gemguid = value; m_isHave_gemguid = true; } }
		public bool has_num { get { return m_isHave_num; } }
		/// <summary>
		/// Assigning num marks it present, and no member of this class unmarks it.
		/// </summary>
		public int num { get { return m_num; } set { m_num = value; m_isHave_num = true; } }
	}
}
