/*
 * Round-trips a request with two integers, fields 1 and 2, through protocol buffer varint
 * encoding. The public Deserialize overloads only choose a source and an end limit before calling
 * Read. Read assigns recognized fields through the setters, so their has_ flags become true.
 * Serialize writes keys 8 and 16 for whichever flags are set, and the byte-array and
 * length-prefixed writers wrap it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_FISHING_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_ASK_FISHING
	{
		/// <summary>
		/// Without this flag, an isManual of 0 could not be told apart from an absent field.
		/// </summary>
		private bool m_isHave_isManual;
		private int m_isManual;
		private bool m_isHave_collectId;
		private int m_collectId;

		public static CG_ASK_FISHING Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_FISHING());
		}

		public static CG_ASK_FISHING DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_FISHING());
		}

		public static CG_ASK_FISHING DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ASK_FISHING());
		}

		public static CG_ASK_FISHING Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_FISHING());
		}

		public static CG_ASK_FISHING Deserialize(byte[] buffer, CG_ASK_FISHING instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_FISHING Deserialize(Stream stream, CG_ASK_FISHING instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_FISHING DeserializeLengthDelimited(Stream stream, CG_ASK_FISHING instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// Position here is past the prefix, so the limit covers only the body.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_FISHING DeserializeLength(Stream stream, int length, CG_ASK_FISHING instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_FISHING Read(Stream stream, long limit, CG_ASK_FISHING instance)
		{
			// The loop ends when the stream ends (no limit) or when Position reaches the limit.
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
						// ReadUInt64 accepts varints of up to ten bytes, and the cast keeps the
						// low 32 bits.
						instance.isManual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.collectId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for unrecognized field numbers, because the known cases continue
				// the loop.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_FISHING instance)
		{
			if (instance.has_isManual)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isManual);
			}
			if (instance.has_collectId)
			{
				// 16 = 2 << 3 is field 2 as a varint. An isManual of 1 and a collectId of 300 give
				// 8, 1, 16, then 300 as the two bytes 172, 2.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.collectId);
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_FISHING instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_FISHING instance)
		{
			// For that example the body is five bytes, so the prefix is the single byte 5.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isManual { get { return m_isHave_isManual; } }
		public int isManual { get { return m_isManual; } set { m_isManual = value; m_isHave_isManual = true; } }
		public bool has_collectId { get { return m_isHave_collectId; } }
		public int collectId { get { return m_collectId; } set { m_collectId = value; m_isHave_collectId = true; } }
	}
}
