/*
 * Converts a three-field purchase request, a 64-bit treasureGuid plus int turn and count, to and
 * from protocol buffer bytes. Read takes keys one at a time and assigns fields 1 to 3 through
 * their properties, which sets the has_ flags. Serialize checks those flags and writes keys 8, 16
 * and 24 in field order. The remaining methods choose the source, target or framing and otherwise
 * delegate to Read or Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BUY_TREASURE_PAK carries it to the server. Fields as used by MessagePacket,
	/// TreasureMenu.
	/// </summary>
	[Serializable]
	public class CG_BUY_TREASURE
	{
		/// <summary>
		/// Each has_ bool tracks its value separately, so 0 can still be sent as an explicit value.
		/// </summary>
		private bool m_isHave_treasureGuid;
		private ulong m_treasureGuid;
		private bool m_isHave_turn;
		private int m_turn;
		private bool m_isHave_count;
		private int m_count;

		public static CG_BUY_TREASURE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_BUY_TREASURE());
		}

		public static CG_BUY_TREASURE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_BUY_TREASURE());
		}

		public static CG_BUY_TREASURE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_BUY_TREASURE());
		}

		public static CG_BUY_TREASURE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_BUY_TREASURE());
		}

		public static CG_BUY_TREASURE Deserialize(byte[] buffer, CG_BUY_TREASURE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BUY_TREASURE Deserialize(Stream stream, CG_BUY_TREASURE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_BUY_TREASURE DeserializeLengthDelimited(Stream stream, CG_BUY_TREASURE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// Example: for bytes 04 08 01 10 02, the prefix 04 ends at Position 1, so the limit is
			// 5 and the body covers exactly 08 01 10 02.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BUY_TREASURE DeserializeLength(Stream stream, int length, CG_BUY_TREASURE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BUY_TREASURE Read(Stream stream, long limit, CG_BUY_TREASURE instance)
		{
			// In limit mode the loop stops as soon as Position reaches the limit, even mid-stream,
			// leaving later bytes for the caller.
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
						// treasureGuid is kept as ulong, so no cast is applied.
						instance.treasureGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.turn = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// The cast keeps the low 32 bits, which restores negative counts written
						// by Serialize.
						instance.count = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers above 3 fall through to SkipKey, which reads past their payload by
				// wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BUY_TREASURE instance)
		{
			if (instance.has_treasureGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.treasureGuid);
			}
			if (instance.has_turn)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.turn);
			}
			if (instance.has_count)
			{
				// Key 24 is field 3 with varint wire type.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.count);
			}
		}

		public static byte[] SerializeToBytes(CG_BUY_TREASURE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// Example: treasureGuid 1, turn 2 and count 3 yield 08 01 10 02 18 03.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BUY_TREASURE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_treasureGuid { get { return m_isHave_treasureGuid; } }
		public ulong treasureGuid { get { return m_treasureGuid; } set { m_treasureGuid = value; m_isHave_treasureGuid = true; } }
		public bool has_turn { get { return m_isHave_turn; } }
		public int turn { get { return m_turn; } set { m_turn = value; m_isHave_turn = true; } }
		public bool has_count { get { return m_isHave_count; } }
		public int count { get { return m_count; } set { m_count = value; m_isHave_count = true; } }
	}
}
