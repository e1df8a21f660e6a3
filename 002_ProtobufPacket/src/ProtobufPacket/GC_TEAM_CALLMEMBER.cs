/*
 * Converts a message with a scene id and an inviter name between this object and protocol buffer
 * bytes. The Deserialize overloads choose the byte source and stopping point, and then Read
 * decodes field 1 as a varint and field 2 as a string. Serialize writes them back: the scene id
 * only once its setter has run, the name whenever it is non-null.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TEAM_CALLMEMBER_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TEAM_CALLMEMBER
	{
		private bool m_isHave_sceneID;
		private int m_sceneID;
		/// <summary>
		/// Set by the inviterName setter even when null is assigned. Serialize ignores this flag
		/// and tests the string itself.
		/// </summary>
		private bool m_isHave_inviterName;
		private string m_inviterName;

		public static GC_TEAM_CALLMEMBER Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TEAM_CALLMEMBER());
		}

		public static GC_TEAM_CALLMEMBER DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TEAM_CALLMEMBER());
		}

		public static GC_TEAM_CALLMEMBER DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TEAM_CALLMEMBER());
		}

		public static GC_TEAM_CALLMEMBER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TEAM_CALLMEMBER());
		}

		public static GC_TEAM_CALLMEMBER Deserialize(byte[] buffer, GC_TEAM_CALLMEMBER instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TEAM_CALLMEMBER Deserialize(Stream stream, GC_TEAM_CALLMEMBER instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TEAM_CALLMEMBER DeserializeLengthDelimited(Stream stream, GC_TEAM_CALLMEMBER instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TEAM_CALLMEMBER DeserializeLength(Stream stream, int length, GC_TEAM_CALLMEMBER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TEAM_CALLMEMBER Read(Stream stream, long limit, GC_TEAM_CALLMEMBER instance)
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
						instance.sceneID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Assigning through the property marks the name present. A second field 2
						// in the same stream replaces the first, and a repeated field 1 does the
						// same to the scene id.
						instance.inviterName = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TEAM_CALLMEMBER instance)
		{
			if (instance.has_sceneID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneID);
			}
			// A null name is skipped entirely, while an empty string is written as key 18 followed
			// by a zero length.
			if (instance.inviterName != null)
			{
				// 18 is field 2 with wire type 2 (length-delimited), matching the ReadString call
				// in Read.
				stream.WriteByte(18);
				// The name is encoded as UTF-8, so the length prefix counts bytes, not characters;
				// a two-character name of non-ASCII letters can take up to six bytes.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.inviterName));
			}
		}

		public static byte[] SerializeToBytes(GC_TEAM_CALLMEMBER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TEAM_CALLMEMBER instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_sceneID { get { return m_isHave_sceneID; } }
		public int sceneID { get { return m_sceneID; } set { m_sceneID = value; m_isHave_sceneID = true; } }
		public bool has_inviterName { get { return m_isHave_inviterName; } }
		public string inviterName { get { return m_inviterName; } set { m_inviterName = value; m_isHave_inviterName = true; } }
	}
}
