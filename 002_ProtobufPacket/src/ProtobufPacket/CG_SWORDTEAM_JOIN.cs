/*
 * Converts between bytes and a protobuf message carrying one unsigned 64-bit team id, stored in
 * field 1 as a varint. Stream, byte-array and length-based deserializers all delegate to Read,
 * optionally filling an existing instance. Serialize writes the tag and varint only when the id's
 * presence flag is set, and the length-delimited form prefixes that output with its byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SWORDTEAM_JOIN_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_SWORDTEAM_JOIN
	{
		/// <summary>
		/// Becomes true the first time swordteamGuid is assigned, whether by caller code or by
		/// Read, and nothing resets it.
		/// </summary>
		private bool m_isHave_swordteamGuid;
		private ulong m_swordteamGuid;

		public static CG_SWORDTEAM_JOIN Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SWORDTEAM_JOIN());
		}

		public static CG_SWORDTEAM_JOIN DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SWORDTEAM_JOIN());
		}

		public static CG_SWORDTEAM_JOIN DeserializeLength(Stream stream, int length)
		{
			// The limit is Position plus length. A length of 0 returns an empty instance without
			// reading, because the loop condition fails at once.
			return Read(stream, stream.Position + length, new CG_SWORDTEAM_JOIN());
		}

		public static CG_SWORDTEAM_JOIN Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SWORDTEAM_JOIN());
		}

		public static CG_SWORDTEAM_JOIN Deserialize(byte[] buffer, CG_SWORDTEAM_JOIN instance)
		{
			// The stream is disposed as soon as Read returns, so nothing later depends on it.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SWORDTEAM_JOIN Deserialize(Stream stream, CG_SWORDTEAM_JOIN instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SWORDTEAM_JOIN DeserializeLengthDelimited(Stream stream, CG_SWORDTEAM_JOIN instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SWORDTEAM_JOIN DeserializeLength(Stream stream, int length, CG_SWORDTEAM_JOIN instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SWORDTEAM_JOIN Read(Stream stream, long limit, CG_SWORDTEAM_JOIN instance)
		{
			// Position is consulted only when a limit is given, so unbounded reads also work on
			// streams that cannot report it.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Running dry before a positive limit means fewer bytes arrived than the
					// length promised.
					throw new EndOfStreamException();
				}
				// ReadKey is given the byte already consumed so it can continue a multi-byte key
				// from the stream.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A later field 1 overwrites an earlier one.
						instance.swordteamGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field is skipped by wire type instead of failing.
				ProtocolParser.SkipKey(stream, key);
			}
			// Rejects a read that overshot the limit because a value spanned it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SWORDTEAM_JOIN instance)
		{
			if (instance.has_swordteamGuid)
			{
				// 8 marks field 1 as a varint, so a guid of 1 serializes as 08 01.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.swordteamGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_SWORDTEAM_JOIN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SWORDTEAM_JOIN instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The buffer is built before writing so that its length can lead; 08 01 is sent as 02
			// 08 01.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_swordteamGuid { get { return m_isHave_swordteamGuid; } }
		public ulong swordteamGuid { get { return m_swordteamGuid; } set { m_swordteamGuid = value; m_isHave_swordteamGuid = true; } }
	}
}
