/*
 * Encodes and decodes a message with one optional ulong, itemguid, on protobuf field 1 as a
 * varint. Read does all the decoding for every Deserialize overload and stores into a new or
 * supplied instance. Serialize emits key 8 plus the value only when itemguid has been assigned,
 * and the length-delimited forms add a varint byte count ahead of that body.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_THROW_ITEM_PAK carries it to the server. Fields as used by EquipTipsButton,
	/// ItemTipsButton.
	/// </summary>
	[Serializable]
	public class CG_THROW_ITEM
	{
		/// <summary>
		/// The flag tracks assignment, so an itemguid of 0 is still sent once it has been set.
		/// </summary>
		private bool m_isHave_itemguid;
		private ulong m_itemguid;

		public static CG_THROW_ITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_THROW_ITEM());
		}

		public static CG_THROW_ITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_THROW_ITEM());
		}

		public static CG_THROW_ITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_THROW_ITEM());
		}

		public static CG_THROW_ITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_THROW_ITEM());
		}

		public static CG_THROW_ITEM Deserialize(byte[] buffer, CG_THROW_ITEM instance)
		{
			// The MemoryStream over the buffer is disposed after Read, which reads until the
			// buffer is exhausted.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_THROW_ITEM Deserialize(Stream stream, CG_THROW_ITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_THROW_ITEM DeserializeLengthDelimited(Stream stream, CG_THROW_ITEM instance)
		{
			// The limit is the position after the prefix plus the declared byte count.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_THROW_ITEM DeserializeLength(Stream stream, int length, CG_THROW_ITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_THROW_ITEM Read(Stream stream, long limit, CG_THROW_ITEM instance)
		{
			// A negative limit reads to the end of the stream; otherwise the loop runs until the
			// limit is reached.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Only an unbounded read treats the end of the stream as a normal finish.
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
						// A later field 1 overwrites an earlier one in the same stream.
						instance.itemguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped by wire type so that the next key is read
				// correctly.
				ProtocolParser.SkipKey(stream, key);
			}
			// Overshooting the limit means a value crossed the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_THROW_ITEM instance)
		{
			if (instance.has_itemguid)
			{
				// 8 is the key for field 1 with the varint wire type.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.itemguid);
			}
		}

		public static byte[] SerializeToBytes(CG_THROW_ITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				// Serialize writes into the MemoryStream, and ToArray returns exactly those bytes.
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_THROW_ITEM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_itemguid { get { return m_isHave_itemguid; } }
		/// <summary>
		/// Setting itemguid also sets has_itemguid, which stays set.
		/// </summary>
		public ulong itemguid { get { return m_itemguid; } set { m_itemguid = value; m_isHave_itemguid = true; } }
	}
}
