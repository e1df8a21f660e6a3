/*
 * Encodes an item request with two optional fields, both protobuf varints: a ulong itemGuid as
 * field 1 and an int itemCount as field 2. Each setter stores its value and marks it present. Read
 * assigns through those setters and Serialize emits only the marked fields, so a round trip keeps
 * track of which fields were set. The deserialize overloads differ only in the stream they build
 * and the end limit they hand to Read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITS_CONVITEM_PAK carries it to the server. Fields as used by
	/// ItemTipsButton.
	/// </summary>
	[Serializable]
	public class CG_SPIRITS_CONVITEM
	{
		private bool m_isHave_itemGuid;
		/// <summary>
		/// Stored as a ulong and read without a cast, so all 64 bits survive a round trip.
		/// </summary>
		private ulong m_itemGuid;
		private bool m_isHave_itemCount;
		private int m_itemCount;

		public static CG_SPIRITS_CONVITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITS_CONVITEM());
		}

		public static CG_SPIRITS_CONVITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITS_CONVITEM());
		}

		public static CG_SPIRITS_CONVITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPIRITS_CONVITEM());
		}

		public static CG_SPIRITS_CONVITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITS_CONVITEM());
		}

		/// <summary>
		/// The MemoryStream wraps the caller's array and is disposed after Read, which ends when
		/// the buffer runs out.
		/// </summary>
		public static CG_SPIRITS_CONVITEM Deserialize(byte[] buffer, CG_SPIRITS_CONVITEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SPIRITS_CONVITEM Deserialize(Stream stream, CG_SPIRITS_CONVITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITS_CONVITEM DeserializeLengthDelimited(Stream stream, CG_SPIRITS_CONVITEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITS_CONVITEM DeserializeLength(Stream stream, int length, CG_SPIRITS_CONVITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITS_CONVITEM Read(Stream stream, long limit, CG_SPIRITS_CONVITEM instance)
		{
			// With a negative limit the loop keeps going until ReadByte reports end of stream.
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
						instance.itemGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Truncating to int lets a negative count, written as a ten-byte varint,
						// read back as the same value.
						instance.itemCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITS_CONVITEM instance)
		{
			if (instance.has_itemGuid)
			{
				// Key byte 8 means field 1 with the varint type; a guid of 300 then follows as the
				// two bytes AC 02.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.itemGuid);
			}
			if (instance.has_itemCount)
			{
				stream.WriteByte(16);
				// The cast to ulong sign-extends a negative itemCount, so it takes ten bytes on
				// the wire.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemCount);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITS_CONVITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITS_CONVITEM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Reports whether itemGuid was assigned. An unset guid reads as 0 but is left out by
		/// Serialize.
		/// </summary>
		public bool has_itemGuid { get { return m_isHave_itemGuid; } }
		public ulong itemGuid { get { return m_itemGuid; } set { m_itemGuid = value; m_isHave_itemGuid = true; } }
		public bool has_itemCount { get { return m_isHave_itemCount; } }
		public int itemCount { get { return m_itemCount; } set { m_itemCount = value; m_isHave_itemCount = true; } }
	}
}
