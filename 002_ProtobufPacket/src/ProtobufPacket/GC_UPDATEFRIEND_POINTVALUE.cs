/*
 * Converts a protobuf message made of a 64-bit friend id and an integer point value between object
 * form and wire bytes. Deserialize overloads differ only in whether they read to end of stream or
 * up to a byte limit and in which instance they fill; all of them call Read. Read assigns fields
 * through the setters, which sets the presence flags. Serialize writes back only the flagged
 * fields.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATEFRIEND_POINTVALUE_Handler.ReceivePacket. Fields as used
	/// by Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class GC_UPDATEFRIEND_POINTVALUE
	{
		/// <summary>
		/// Presence flags let a receiver tell a zero id or zero points apart from a field the
		/// sender left out.
		/// </summary>
		private bool m_isHave_friendGuid;
		private ulong m_friendGuid;
		private bool m_isHave_curFriendPoint;
		private int m_curFriendPoint;

		public static GC_UPDATEFRIEND_POINTVALUE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATEFRIEND_POINTVALUE());
		}

		public static GC_UPDATEFRIEND_POINTVALUE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATEFRIEND_POINTVALUE());
		}

		/// <summary>
		/// Uses stream.Position to compute the limit, so the stream must report its position.
		/// </summary>
		public static GC_UPDATEFRIEND_POINTVALUE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATEFRIEND_POINTVALUE());
		}

		public static GC_UPDATEFRIEND_POINTVALUE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATEFRIEND_POINTVALUE());
		}

		public static GC_UPDATEFRIEND_POINTVALUE Deserialize(byte[] buffer, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			// The buffer is parsed to its end; trailing bytes that don't form valid fields raise
			// errors from the parser.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATEFRIEND_POINTVALUE Deserialize(Stream stream, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATEFRIEND_POINTVALUE DeserializeLengthDelimited(Stream stream, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			// ReadUInt32 consumes the prefix, so the limit is counted from the first body byte.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATEFRIEND_POINTVALUE DeserializeLength(Stream stream, int length, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATEFRIEND_POINTVALUE Read(Stream stream, long limit, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			// A negative limit makes the loop condition always true, and only end of stream or an
			// exception ends it.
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
						// friendGuid is ulong, so the full 64-bit varint is kept.
						instance.friendGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The (int) cast keeps the low 32 bits of the varint, which is how a
						// negative int written sign-extended comes back.
						instance.curFriendPoint = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown fields are skipped.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			if (instance.has_friendGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.friendGuid);
			}
			if (instance.has_curFriendPoint)
			{
				stream.WriteByte(16);
				// 16 is (field 2 << 3) | varint. friendGuid 1 with curFriendPoint 3 serializes to
				// 08 01 10 03.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.curFriendPoint);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATEFRIEND_POINTVALUE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATEFRIEND_POINTVALUE instance)
		{
			// The body goes to a separate buffer first because its length must be written before
			// it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_friendGuid { get { return m_isHave_friendGuid; } }
		public ulong friendGuid { get { return m_friendGuid; } set { m_friendGuid = value; m_isHave_friendGuid = true; } }
		public bool has_curFriendPoint { get { return m_isHave_curFriendPoint; } }
		public int curFriendPoint { get { return m_curFriendPoint; } set { m_curFriendPoint = value; m_isHave_curFriendPoint = true; } }
	}
}
