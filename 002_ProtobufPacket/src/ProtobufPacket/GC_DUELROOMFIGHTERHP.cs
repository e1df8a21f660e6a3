/*
 * Decodes and encodes a message of three optional int fields, numbered 1 to 3, all carried as
 * varints. The Deserialize overloads choose between reading to the end of the stream and reading
 * exactly a known byte count. All of them hand the work to Read, which sets each field through its
 * property so that its presence flag is raised. Serialize writes fields 1, 2 and 3 in that order,
 * skipping any whose flag is unset, and the two wrapper methods add buffering and a length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_DUELROOMFIGHTERHP_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_DUELROOMFIGHTERHP
	{
		/// <summary>
		/// The presence flags tell a field that was never sent apart from one sent as 0; both read
		/// back as 0 through the value property.
		/// </summary>
		private bool m_isHave_roleType;
		private int m_roleType;
		private bool m_isHave_FightPlayerMaxHp;
		private int m_FightPlayerMaxHp;
		private bool m_isHave_FightPlayerHp;
		private int m_FightPlayerHp;

		public static GC_DUELROOMFIGHTERHP Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_DUELROOMFIGHTERHP());
		}

		public static GC_DUELROOMFIGHTERHP DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_DUELROOMFIGHTERHP());
		}

		public static GC_DUELROOMFIGHTERHP DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_DUELROOMFIGHTERHP());
		}

		public static GC_DUELROOMFIGHTERHP Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_DUELROOMFIGHTERHP());
		}

		public static GC_DUELROOMFIGHTERHP Deserialize(byte[] buffer, GC_DUELROOMFIGHTERHP instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_DUELROOMFIGHTERHP Deserialize(Stream stream, GC_DUELROOMFIGHTERHP instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_DUELROOMFIGHTERHP DeserializeLengthDelimited(Stream stream, GC_DUELROOMFIGHTERHP instance)
		{
			// A message holding only FightPlayerHp 300 is 3 bytes (18 AC 02). Its prefix is
			// therefore 3, and the limit lands right after the 02.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_DUELROOMFIGHTERHP DeserializeLength(Stream stream, int length, GC_DUELROOMFIGHTERHP instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_DUELROOMFIGHTERHP Read(Stream stream, long limit, GC_DUELROOMFIGHTERHP instance)
		{
			// When limit is negative, this condition never looks at Position.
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
						// The varint is read as 64 bits and cast to int, which keeps the low 32
						// bits and undoes the sign extension that Serialize applies to negative
						// values.
						instance.roleType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.FightPlayerMaxHp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.FightPlayerHp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// This is reached only for field numbers with no case above. SkipKey uses the key
				// to step over the value, so fields this class does not know do not stop decoding.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_DUELROOMFIGHTERHP instance)
		{
			if (instance.has_roleType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.roleType);
			}
			if (instance.has_FightPlayerMaxHp)
			{
				// 16 and 24 are the varint keys for fields 2 and 3: (2 << 3) and (3 << 3).
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FightPlayerMaxHp);
			}
			if (instance.has_FightPlayerHp)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FightPlayerHp);
			}
		}

		public static byte[] SerializeToBytes(GC_DUELROOMFIGHTERHP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_DUELROOMFIGHTERHP instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_roleType { get { return m_isHave_roleType; } }
		public int roleType { get { return m_roleType; } set { m_roleType = value; m_isHave_roleType = true; } }
		public bool has_FightPlayerMaxHp { get { return m_isHave_FightPlayerMaxHp; } }
		public int FightPlayerMaxHp { get { return m_FightPlayerMaxHp; } set { m_FightPlayerMaxHp = value; m_isHave_FightPlayerMaxHp = true; } }
		public bool has_FightPlayerHp { get { return m_isHave_FightPlayerHp; } }
		public int FightPlayerHp { get { return m_FightPlayerHp; } set { m_FightPlayerHp = value; m_isHave_FightPlayerHp = true; } }
	}
}
