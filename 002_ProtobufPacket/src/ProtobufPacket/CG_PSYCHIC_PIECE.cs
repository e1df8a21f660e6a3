/*
 * Carries two optional values: ItemGuid, a 64-bit unsigned varint in field 1, and ItemCount, an
 * int varint in field 2. Read assigns them through the property setters, which also raise the
 * presence flags. Serialize writes each only when its flag is set, ItemGuid first, and other
 * fields in the input are skipped.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_PSYCHIC_PIECE_PAK carries it to the server. Fields as used by ItemTipsButton,
	/// MessagePacket.
	/// </summary>
	[Serializable]
	public class CG_PSYCHIC_PIECE
	{
		/// <summary>
		/// Each m_isHave flag records whether its value was assigned, so a default 0 is told apart
		/// from an explicit 0.
		/// </summary>
		private bool m_isHave_ItemGuid;
		private ulong m_ItemGuid;
		private bool m_isHave_ItemCount;
		private int m_ItemCount;

		public static CG_PSYCHIC_PIECE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_PSYCHIC_PIECE());
		}

		public static CG_PSYCHIC_PIECE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_PSYCHIC_PIECE());
		}

		public static CG_PSYCHIC_PIECE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_PSYCHIC_PIECE());
		}

		public static CG_PSYCHIC_PIECE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_PSYCHIC_PIECE());
		}

		public static CG_PSYCHIC_PIECE Deserialize(byte[] buffer, CG_PSYCHIC_PIECE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_PSYCHIC_PIECE Deserialize(Stream stream, CG_PSYCHIC_PIECE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_PSYCHIC_PIECE DeserializeLengthDelimited(Stream stream, CG_PSYCHIC_PIECE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_PSYCHIC_PIECE DeserializeLength(Stream stream, int length, CG_PSYCHIC_PIECE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_PSYCHIC_PIECE Read(Stream stream, long limit, CG_PSYCHIC_PIECE instance)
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
						// ItemGuid is already unsigned 64-bit, so it is stored without a cast.
						instance.ItemGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Truncation to int keeps the low 32 bits, so a varint of 4294967297 reads
						// as 1.
						instance.ItemCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_PSYCHIC_PIECE instance)
		{
			if (instance.has_ItemGuid)
			{
				// Key 8 encodes field 1 with wire type 0; both fields use the varint type.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.ItemGuid);
			}
			if (instance.has_ItemCount)
			{
				// Key 16 is field 2 shifted left by three, again with wire type 0.
				stream.WriteByte(16);
				// A negative ItemCount is sign-extended to 64 bits, so -1 is written as ten varint
				// bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemCount);
			}
		}

		public static byte[] SerializeToBytes(CG_PSYCHIC_PIECE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_PSYCHIC_PIECE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ItemGuid { get { return m_isHave_ItemGuid; } }
		/// <summary>
		/// Assigning through the setter, including during Read, marks the value present, and there
		/// is no way to clear the flag afterwards.
		/// </summary>
		public ulong ItemGuid { get { return m_ItemGuid; } set { m_ItemGuid = value; m_isHave_ItemGuid = true; } }
		public bool has_ItemCount { get { return m_isHave_ItemCount; } }
		public int ItemCount { get { return m_ItemCount; } set { m_ItemCount = value; m_isHave_ItemCount = true; } }
	}
}
