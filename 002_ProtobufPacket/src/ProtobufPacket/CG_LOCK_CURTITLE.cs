/*
 * Carries one optional integer, IsLock, as protobuf varint field 1, converting it to and from
 * bytes with SilentOrbit's ProtocolParser. A presence flag set by the property setter decides
 * whether Serialize writes the field. Each Deserialize overload ends in Read, and each serializer
 * builds on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LOCK_CURTITLE_PAK carries it to the server. Fields as used by TitleWindow.
	/// </summary>
	[Serializable]
	public class CG_LOCK_CURTITLE
	{
		/// <summary>
		/// False until IsLock is assigned, after which it stays true; assigning 0 still causes
		/// field 1 to be written.
		/// </summary>
		private bool m_isHave_IsLock;
		private int m_IsLock;

		public static CG_LOCK_CURTITLE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_LOCK_CURTITLE());
		}

		public static CG_LOCK_CURTITLE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LOCK_CURTITLE());
		}

		public static CG_LOCK_CURTITLE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_LOCK_CURTITLE());
		}

		public static CG_LOCK_CURTITLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LOCK_CURTITLE());
		}

		public static CG_LOCK_CURTITLE Deserialize(byte[] buffer, CG_LOCK_CURTITLE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LOCK_CURTITLE Deserialize(Stream stream, CG_LOCK_CURTITLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LOCK_CURTITLE DeserializeLengthDelimited(Stream stream, CG_LOCK_CURTITLE instance)
		{
			// The length is read as a varint prefix. Read must then finish exactly at Position
			// plus that length, or it throws.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LOCK_CURTITLE DeserializeLength(Stream stream, int length, CG_LOCK_CURTITLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LOCK_CURTITLE Read(Stream stream, long limit, CG_LOCK_CURTITLE instance)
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
						// The varint is read as 64 bits and truncated to int, so the ten-byte form
						// of a negative value comes back unchanged.
						instance.IsLock = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LOCK_CURTITLE instance)
		{
			if (instance.has_IsLock)
			{
				// Tag 8 means field 1 as a varint: IsLock 1 serializes to the bytes 8 1, and
				// IsLock 0 to 8 0.
				stream.WriteByte(8);
				// A negative IsLock cast to ulong has all its high bits set, so it takes ten
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.IsLock);
			}
		}

		public static byte[] SerializeToBytes(CG_LOCK_CURTITLE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LOCK_CURTITLE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_IsLock { get { return m_isHave_IsLock; } }
		public int IsLock { get { return m_IsLock; } set { m_IsLock = value; m_isHave_IsLock = true; } }
	}
}
