/*
 * Encodes and decodes a one-field protobuf message that holds a team name string in field 1, using
 * the length-delimited wire type. Every Deserialize overload ends in Read, which either consumes
 * the whole stream or stops at a byte limit measured from the current Position. Serialize writes
 * the same tag and UTF-8 bytes that Read expects. The property setter records presence, so an
 * instance reused across reads keeps any value the new bytes do not mention.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SWORDTEAM_CREATE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_SWORDTEAM_CREATE
	{
		/// <summary>
		/// Set only by the swordteamName setter and never cleared, so it stays true even after null
		/// is assigned.
		/// </summary>
		private bool m_isHave_swordteamName;
		private string m_swordteamName;

		public static CG_SWORDTEAM_CREATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SWORDTEAM_CREATE());
		}

		public static CG_SWORDTEAM_CREATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SWORDTEAM_CREATE());
		}

		public static CG_SWORDTEAM_CREATE DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute offset: with Position 10 and length 3, Read must finish
			// exactly at 13.
			return Read(stream, stream.Position + length, new CG_SWORDTEAM_CREATE());
		}

		public static CG_SWORDTEAM_CREATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SWORDTEAM_CREATE());
		}

		public static CG_SWORDTEAM_CREATE Deserialize(byte[] buffer, CG_SWORDTEAM_CREATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SWORDTEAM_CREATE Deserialize(Stream stream, CG_SWORDTEAM_CREATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SWORDTEAM_CREATE DeserializeLengthDelimited(Stream stream, CG_SWORDTEAM_CREATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SWORDTEAM_CREATE DeserializeLength(Stream stream, int length, CG_SWORDTEAM_CREATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SWORDTEAM_CREATE Read(Stream stream, long limit, CG_SWORDTEAM_CREATE instance)
		{
			// With a negative limit neither Position check runs, so streams that cannot report
			// Position can still be read on this path.
			while (limit < 0 || stream.Position < limit)
			{
				// The first key byte is read on its own so that a clean end of stream can be told
				// apart from a cut-off field, and is then handed to ReadKey.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// In a bounded read, running out of bytes before the limit means the message
					// was truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.swordteamName = ProtocolParser.ReadString(stream);
						continue;
				}
				// Any field other than 1 is skipped rather than rejected, so a sender with extra
				// fields still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a value that ran across the limit: a string starting at 12 and ending at 15
			// with a limit of 13 leaves Position at 15.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SWORDTEAM_CREATE instance)
		{
			// Presence is decided by null here, not by has_swordteamName, and an empty string is
			// still written as the tag plus a zero length.
			if (instance.swordteamName != null)
			{
				// 10 is field 1 with wire type 2 (1 << 3 | 2).
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.swordteamName));
			}
		}

		public static byte[] SerializeToBytes(CG_SWORDTEAM_CREATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SWORDTEAM_CREATE instance)
		{
			// The message is serialized first so that its length is known before the prefix is
			// written. The name "ab" gives 10, 2, 'a', 'b', so the prefix is 4 and the output is
			// five bytes in all.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_swordteamName { get { return m_isHave_swordteamName; } }
		public string swordteamName { get { return m_swordteamName; } set { m_swordteamName = value; m_isHave_swordteamName = true; } }
	}
}
