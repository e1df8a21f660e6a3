/*
 * Carries one optional integer, deviceClassfy, as protobuf field 1 in varint form. Its setter
 * raises a presence flag that Read triggers when decoding and Serialize checks before writing.
 * Each deserializing overload ends in Read and differs only in the byte source and the limit it
 * passes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_DEVICECLASSFY_PAK carries it to the server. Fields as used by GameSceneLogic.
	/// </summary>
	[Serializable]
	public class CG_DEVICECLASSFY
	{
		private bool m_isHave_deviceClassfy;
		private int m_deviceClassfy;

		public static CG_DEVICECLASSFY Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_DEVICECLASSFY());
		}

		public static CG_DEVICECLASSFY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_DEVICECLASSFY());
		}

		public static CG_DEVICECLASSFY DeserializeLength(Stream stream, int length)
		{
			// The limit is Position plus length, so the stream must already sit at the message
			// start; length 1 over the bytes 8, 2 reads both, ends past the limit and throws.
			return Read(stream, stream.Position + length, new CG_DEVICECLASSFY());
		}

		public static CG_DEVICECLASSFY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_DEVICECLASSFY());
		}

		public static CG_DEVICECLASSFY Deserialize(byte[] buffer, CG_DEVICECLASSFY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_DEVICECLASSFY Deserialize(Stream stream, CG_DEVICECLASSFY instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_DEVICECLASSFY DeserializeLengthDelimited(Stream stream, CG_DEVICECLASSFY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_DEVICECLASSFY DeserializeLength(Stream stream, int length, CG_DEVICECLASSFY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_DEVICECLASSFY Read(Stream stream, long limit, CG_DEVICECLASSFY instance)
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
						// Narrowed from a 64-bit varint by a cast keeping the low 32 bits; bytes
						// 8, 2 set deviceClassfy to 2 and raise its flag.
						instance.deviceClassfy = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_DEVICECLASSFY instance)
		{
			// An instance never assigned deviceClassfy writes no bytes, and SerializeToBytes then
			// returns an empty array.
			if (instance.has_deviceClassfy)
			{
				stream.WriteByte(8);
				// Tag 8 is (1 << 3) | 0. The int is sign-extended to ulong, so -1 takes ten bytes
				// while small non-negative values take one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.deviceClassfy);
			}
		}

		public static byte[] SerializeToBytes(CG_DEVICECLASSFY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_DEVICECLASSFY instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_deviceClassfy { get { return m_isHave_deviceClassfy; } }
		public int deviceClassfy { get { return m_deviceClassfy; } set { m_deviceClassfy = value; m_isHave_deviceClassfy = true; } }
	}
}
