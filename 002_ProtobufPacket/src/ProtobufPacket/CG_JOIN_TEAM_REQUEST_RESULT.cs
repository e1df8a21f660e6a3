/*
 * Reads and writes a two-field message: an unsigned 64-bit requesterGuid as field 1 and an int
 * result as field 2, each as a varint. Read walks key/value pairs until the stream ends or a byte
 * limit is reached. It assigns through the public setters, so each decoded field also marks itself
 * present. Serialize emits only present fields, in field-number order. The length-delimited writer
 * serializes to a buffer first so it can write the byte count before the body.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_JOIN_TEAM_REQUEST_RESULT_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_JOIN_TEAM_REQUEST_RESULT
	{
		/// <summary>
		/// Presence flag for requesterGuid. A guid of 0 that was assigned is still sent, while one
		/// that was never assigned is omitted.
		/// </summary>
		private bool m_isHave_requesterGuid;
		private ulong m_requesterGuid;
		private bool m_isHave_result;
		private int m_result;

		public static CG_JOIN_TEAM_REQUEST_RESULT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_JOIN_TEAM_REQUEST_RESULT());
		}

		public static CG_JOIN_TEAM_REQUEST_RESULT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_JOIN_TEAM_REQUEST_RESULT());
		}

		public static CG_JOIN_TEAM_REQUEST_RESULT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_JOIN_TEAM_REQUEST_RESULT());
		}

		public static CG_JOIN_TEAM_REQUEST_RESULT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_JOIN_TEAM_REQUEST_RESULT());
		}

		/// <summary>
		/// Deserializing into a given instance merges: fields absent from the buffer keep whatever
		/// value and presence flag the instance already had.
		/// </summary>
		public static CG_JOIN_TEAM_REQUEST_RESULT Deserialize(byte[] buffer, CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_JOIN_TEAM_REQUEST_RESULT Deserialize(Stream stream, CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_JOIN_TEAM_REQUEST_RESULT DeserializeLengthDelimited(Stream stream, CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_JOIN_TEAM_REQUEST_RESULT DeserializeLength(Stream stream, int length, CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_JOIN_TEAM_REQUEST_RESULT Read(Stream stream, long limit, CG_JOIN_TEAM_REQUEST_RESULT instance)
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
						// The guid is stored exactly as read, with no cast, so all 64 bits
						// survive.
						instance.requesterGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			if (instance.has_requesterGuid)
			{
				stream.WriteByte(8);
				// A full-range guid such as ulong.MaxValue takes ten varint bytes after the key,
				// since each byte carries seven bits.
				ProtocolParser.WriteUInt64(stream, instance.requesterGuid);
			}
			if (instance.has_result)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.result);
			}
		}

		public static byte[] SerializeToBytes(CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_JOIN_TEAM_REQUEST_RESULT instance)
		{
			// Serializing first is what makes the length known. For example, guid 1 and result 0
			// encode as 08 01 10 00, so the stream gets 04 followed by those four bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_requesterGuid { get { return m_isHave_requesterGuid; } }
		public ulong requesterGuid { get { return m_requesterGuid; } set { m_requesterGuid = value; m_isHave_requesterGuid = true; } }
		public bool has_result { get { return m_isHave_result; } }
		public int result { get { return m_result; } set { m_result = value; m_isHave_result = true; } }
	}
}
