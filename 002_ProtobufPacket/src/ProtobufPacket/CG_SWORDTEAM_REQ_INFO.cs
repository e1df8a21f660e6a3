/*
 * Encodes and decodes a protobuf message with one unsigned 64-bit requester id in field 1, written
 * as a varint. Every stream, byte-array and length-based Deserialize method delegates to Read, and
 * the has-flag tracks whether the setter ever ran. Serialize and its byte-array and
 * length-prefixed wrappers all produce the same tag-plus-varint layout that Read consumes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SWORDTEAM_REQ_INFO_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_SWORDTEAM_REQ_INFO
	{
		/// <summary>
		/// Presence flag raised by the requester setter; no code here lowers it again.
		/// </summary>
		private bool m_isHave_requester;
		private ulong m_requester;

		public static CG_SWORDTEAM_REQ_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SWORDTEAM_REQ_INFO());
		}

		public static CG_SWORDTEAM_REQ_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SWORDTEAM_REQ_INFO());
		}

		public static CG_SWORDTEAM_REQ_INFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute, so with Position 4 and length 2 the read must end at exactly
			// 6.
			return Read(stream, stream.Position + length, new CG_SWORDTEAM_REQ_INFO());
		}

		public static CG_SWORDTEAM_REQ_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SWORDTEAM_REQ_INFO());
		}

		public static CG_SWORDTEAM_REQ_INFO Deserialize(byte[] buffer, CG_SWORDTEAM_REQ_INFO instance)
		{
			// An empty array reaches end of stream at once and returns an instance with
			// has_requester false.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SWORDTEAM_REQ_INFO Deserialize(Stream stream, CG_SWORDTEAM_REQ_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SWORDTEAM_REQ_INFO DeserializeLengthDelimited(Stream stream, CG_SWORDTEAM_REQ_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// Reads the length varint first; the message bytes start right after it.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SWORDTEAM_REQ_INFO DeserializeLength(Stream stream, int length, CG_SWORDTEAM_REQ_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SWORDTEAM_REQ_INFO Read(Stream stream, long limit, CG_SWORDTEAM_REQ_INFO instance)
		{
			// A negative limit keeps reading until ReadByte returns -1; a positive limit stops at
			// the offset.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Ending early inside a bounded read means the data was truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field 0 never appears in valid protobuf, so the input is treated as
						// corrupt.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// If field 1 occurs twice, the second value replaces the first.
						instance.requester = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unrecognised fields are skipped by their wire type so that parsing continues.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that ran beyond the limit leaves Position past it and fails here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SWORDTEAM_REQ_INFO instance)
		{
			if (instance.has_requester)
			{
				// 8 tags field 1 as a varint; a requester of 2 becomes 08 02.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.requester);
			}
		}

		public static byte[] SerializeToBytes(CG_SWORDTEAM_REQ_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SWORDTEAM_REQ_INFO instance)
		{
			// The prefix is the payload's byte count, so 08 02 is written as 02 08 02.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_requester { get { return m_isHave_requester; } }
		public ulong requester { get { return m_requester; } set { m_requester = value; m_isHave_requester = true; } }
	}
}
