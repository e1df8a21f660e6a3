/*
 * Holds a client message of two integers and converts it to and from protocol buffers wire bytes.
 * Every Deserialize overload differs only in where the bytes come from and where reading must
 * stop, and each one ends in Read, which walks field keys and fills the properties through their
 * setters. Serialize writes only the fields whose has_ flag is set. SerializeToBytes buffers that
 * output in a MemoryStream, and SerializeLengthDelimited puts a varint length in front of the
 * buffer.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MISSION_STATE_PAK carries it to the server. Fields as used by MissionManager.
	/// </summary>
	[Serializable]
	public class CG_MISSION_STATE
	{
		/// <summary>
		/// Each value is paired with a presence flag. The flag decides whether Serialize writes the
		/// field, not whether the value is nonzero, so an explicit 0 is still sent.
		/// </summary>
		private bool m_isHave_nMisID;
		private int m_nMisID;
		private bool m_isHave_State;
		private int m_State;

		public static CG_MISSION_STATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MISSION_STATE());
		}

		public static CG_MISSION_STATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MISSION_STATE());
		}

		public static CG_MISSION_STATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_MISSION_STATE());
		}

		public static CG_MISSION_STATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MISSION_STATE());
		}

		public static CG_MISSION_STATE Deserialize(byte[] buffer, CG_MISSION_STATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MISSION_STATE Deserialize(Stream stream, CG_MISSION_STATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MISSION_STATE DeserializeLengthDelimited(Stream stream, CG_MISSION_STATE instance)
		{
			// The prefix is read as a varint before the limit is taken. So for a prefix of 4 read
			// at position 0, the position becomes 1 and reading must end exactly at 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MISSION_STATE DeserializeLength(Stream stream, int length, CG_MISSION_STATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MISSION_STATE Read(Stream stream, long limit, CG_MISSION_STATE instance)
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
						// The varint is narrowed to int. A negative value written as a
						// sign-extended ten-byte varint comes back as the same int. If field 1
						// appears twice, the later value overwrites the earlier one.
						instance.nMisID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.State = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last field read ran past the limit, for example when the limit
			// falls in the middle of a varint.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MISSION_STATE instance)
		{
			// Key byte 8 is field 1 with wire type 0 (varint), and 16 below is field 2 with wire
			// type 0. nMisID 3 with State 1 gives the bytes 08 03 10 01.
			if (instance.has_nMisID)
			{
				stream.WriteByte(8);
				// In an unchecked context a negative int sign-extends through the ulong cast and
				// takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nMisID);
			}
			if (instance.has_State)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
			}
		}

		public static byte[] SerializeToBytes(CG_MISSION_STATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MISSION_STATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_nMisID { get { return m_isHave_nMisID; } }
		public int nMisID { get { return m_nMisID; } set { m_nMisID = value; m_isHave_nMisID = true; } }
		public bool has_State { get { return m_isHave_State; } }
		public int State { get { return m_State; } set { m_State = value; m_isHave_State = true; } }
	}
}
