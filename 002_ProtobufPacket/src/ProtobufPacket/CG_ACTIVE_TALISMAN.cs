/*
 * A protobuf message with two optional varint fields: field 1 is talismanId and field 2 is
 * takerGuid. Every Deserialize overload ends in Read and differs only in where reading stops: at
 * the end of the stream, after a given byte count, or after a varint length prefix read first.
 * Serialize writes only the fields whose setter has run, as tracked by the m_isHave flags;
 * SerializeToBytes and SerializeLengthDelimited both build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ACTIVE_TALISMAN_PAK carries it to the server. Fields as used by
	/// EquipTipsButton.
	/// </summary>
	[Serializable]
	public class CG_ACTIVE_TALISMAN
	{
		/// <summary>
		/// Set only by the property setter and never cleared, so once a field is set it is always
		/// written.
		/// </summary>
		private bool m_isHave_talismanId;
		private int m_talismanId;
		private bool m_isHave_takerGuid;
		private ulong m_takerGuid;

		public static CG_ACTIVE_TALISMAN Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ACTIVE_TALISMAN());
		}

		public static CG_ACTIVE_TALISMAN DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ACTIVE_TALISMAN());
		}

		public static CG_ACTIVE_TALISMAN DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ACTIVE_TALISMAN());
		}

		public static CG_ACTIVE_TALISMAN Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ACTIVE_TALISMAN());
		}

		public static CG_ACTIVE_TALISMAN Deserialize(byte[] buffer, CG_ACTIVE_TALISMAN instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ACTIVE_TALISMAN Deserialize(Stream stream, CG_ACTIVE_TALISMAN instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ACTIVE_TALISMAN DeserializeLengthDelimited(Stream stream, CG_ACTIVE_TALISMAN instance)
		{
			// The length prefix is an unsigned varint, and the limit is counted from the position
			// just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ACTIVE_TALISMAN DeserializeLength(Stream stream, int length, CG_ACTIVE_TALISMAN instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ACTIVE_TALISMAN Read(Stream stream, long limit, CG_ACTIVE_TALISMAN instance)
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
				// The first key byte is already read; ReadKey completes the key, giving the field
				// number and wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					// A field that appears twice keeps the last value read.
					case 1:
						// Read as a 64-bit varint and cast to int, so a negative id that Serialize
						// sign-extended reads back as the same value.
						instance.talismanId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.takerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field number is skipped according to its wire type, so unknown fields
				// do not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit, a read that ends anywhere but exactly on it throws, for example when a
			// skipped field runs past it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ACTIVE_TALISMAN instance)
		{
			if (instance.has_talismanId)
			{
				// Tag 8 is field 1 shifted left by 3 with wire type 0 (varint); tag 16 below is
				// field 2.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.talismanId);
			}
			if (instance.has_takerGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.takerGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_ACTIVE_TALISMAN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ACTIVE_TALISMAN instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_talismanId { get { return m_isHave_talismanId; } }
		/// <summary>
		/// Any set value, even 0, marks the field present, so Serialize writes it.
		/// </summary>
		public int talismanId { get { return m_talismanId; } set { m_talismanId = value; m_isHave_talismanId = true; } }
		public bool has_takerGuid { get { return m_isHave_takerGuid; } }
		public ulong takerGuid { get { return m_takerGuid; } set { m_takerGuid = value; m_isHave_takerGuid = true; } }
	}
}
