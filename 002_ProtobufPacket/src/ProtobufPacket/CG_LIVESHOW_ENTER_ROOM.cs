/*
 * Maps an int roomId to field 1 of a protocol buffer message and back. Each public Deserialize
 * overload supplies a stream, an instance and a stop position to Read. The length-prefixed variant
 * first consumes a varint byte count and stops exactly that many bytes later. On the writing side,
 * SerializeToBytes and SerializeLengthDelimited both build on Serialize, which emits roomId only
 * after it has been assigned.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LIVESHOW_ENTER_ROOM_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Guild.
	/// </summary>
	[Serializable]
	public class CG_LIVESHOW_ENTER_ROOM
	{
		private bool m_isHave_roomId;
		private int m_roomId;

		public static CG_LIVESHOW_ENTER_ROOM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_LIVESHOW_ENTER_ROOM());
		}

		public static CG_LIVESHOW_ENTER_ROOM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LIVESHOW_ENTER_ROOM());
		}

		public static CG_LIVESHOW_ENTER_ROOM DeserializeLength(Stream stream, int length)
		{
			// Assumes the caller has already consumed any length prefix. The read must end exactly
			// length bytes later, or Read throws.
			return Read(stream, stream.Position + length, new CG_LIVESHOW_ENTER_ROOM());
		}

		public static CG_LIVESHOW_ENTER_ROOM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LIVESHOW_ENTER_ROOM());
		}

		public static CG_LIVESHOW_ENTER_ROOM Deserialize(byte[] buffer, CG_LIVESHOW_ENTER_ROOM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LIVESHOW_ENTER_ROOM Deserialize(Stream stream, CG_LIVESHOW_ENTER_ROOM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LIVESHOW_ENTER_ROOM DeserializeLengthDelimited(Stream stream, CG_LIVESHOW_ENTER_ROOM instance)
		{
			// The count is read as an unsigned 32-bit varint and widened to long before it is
			// added to the position.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LIVESHOW_ENTER_ROOM DeserializeLength(Stream stream, int length, CG_LIVESHOW_ENTER_ROOM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LIVESHOW_ENTER_ROOM Read(Stream stream, long limit, CG_LIVESHOW_ENTER_ROOM instance)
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
						// The wire value is 64 bits, and the cast keeps only its low 32 bits, so a
						// value sent from a negative int comes back as that same int.
						instance.roomId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LIVESHOW_ENTER_ROOM instance)
		{
			if (instance.has_roomId)
			{
				stream.WriteByte(8);
				// Negative room ids are written as ten-byte varints, because the int is
				// sign-extended to 64 bits first.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.roomId);
			}
		}

		public static byte[] SerializeToBytes(CG_LIVESHOW_ENTER_ROOM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LIVESHOW_ENTER_ROOM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_roomId { get { return m_isHave_roomId; } }
		public int roomId { get { return m_roomId; } set { m_roomId = value; m_isHave_roomId = true; } }
	}
}
