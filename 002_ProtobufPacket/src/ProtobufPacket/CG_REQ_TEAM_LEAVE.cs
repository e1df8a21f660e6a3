/*
 * Converts a leave request holding one int team id, field 1, to and from protocol buffer bytes.
 * The Deserialize overloads supply a stream and an optional end position, and Read assigns the id
 * through its setter while skipping other fields. Serialize writes the id only if it was set,
 * widening the int to a 64-bit varint. The length-delimited methods wrap that body in a varint
 * byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_TEAM_LEAVE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_REQ_TEAM_LEAVE
	{
		/// <summary>
		/// False until teamID is assigned and never cleared afterwards. It lets Serialize tell an
		/// unset id apart from an id of 0.
		/// </summary>
		private bool m_isHave_teamID;
		private int m_teamID;

		public static CG_REQ_TEAM_LEAVE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_TEAM_LEAVE());
		}

		public static CG_REQ_TEAM_LEAVE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_TEAM_LEAVE());
		}

		public static CG_REQ_TEAM_LEAVE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REQ_TEAM_LEAVE());
		}

		public static CG_REQ_TEAM_LEAVE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_TEAM_LEAVE());
		}

		public static CG_REQ_TEAM_LEAVE Deserialize(byte[] buffer, CG_REQ_TEAM_LEAVE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_TEAM_LEAVE Deserialize(Stream stream, CG_REQ_TEAM_LEAVE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_TEAM_LEAVE DeserializeLengthDelimited(Stream stream, CG_REQ_TEAM_LEAVE instance)
		{
			// The prefix read here becomes the absolute end position for Read, so the stream must
			// report Position.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_TEAM_LEAVE DeserializeLength(Stream stream, int length, CG_REQ_TEAM_LEAVE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_TEAM_LEAVE Read(Stream stream, long limit, CG_REQ_TEAM_LEAVE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Hitting end of stream is fine when unbounded; under a limit it means the message
				// was cut short.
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
						// The cast keeps the low 32 bits of the varint, so a -1 that was written
						// as ten bytes reads back as -1.
						instance.teamID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped so that unknown data does not stop parsing.
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws when a skipped or read field ends beyond the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_TEAM_LEAVE instance)
		{
			if (instance.has_teamID)
			{
				stream.WriteByte(8);
				// Key 8 is field 1 as a varint. A teamID of 7 gives 08 07; -1 becomes
				// 0xFFFFFFFFFFFFFFFF and takes ten bytes after the key.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.teamID);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_TEAM_LEAVE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_TEAM_LEAVE instance)
		{
			// The body is built first to learn its size. teamID 7 gives 02 08 07.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_teamID { get { return m_isHave_teamID; } }
		/// <summary>
		/// Assigning any value marks teamID as present for Serialize.
		/// </summary>
		public int teamID { get { return m_teamID; } set { m_teamID = value; m_isHave_teamID = true; } }
	}
}
