/*
 * Carries one optional unsigned 64-bit value, Guid, as protobuf field 1 in varint form. The Guid
 * setter raises the presence flag; Read assigns through it and Serialize writes the field only
 * when the flag is up. Each deserializing overload ends in Read and differs only in byte source
 * and limit, and the length-delimited writer puts the body's byte count in front.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_DELRECENTCONTACTLIST_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_DELRECENTCONTACTLIST
	{
		private bool m_isHave_Guid;
		private ulong m_Guid;

		public static CG_DELRECENTCONTACTLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_DELRECENTCONTACTLIST());
		}

		public static CG_DELRECENTCONTACTLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_DELRECENTCONTACTLIST());
		}

		public static CG_DELRECENTCONTACTLIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_DELRECENTCONTACTLIST());
		}

		public static CG_DELRECENTCONTACTLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_DELRECENTCONTACTLIST());
		}

		public static CG_DELRECENTCONTACTLIST Deserialize(byte[] buffer, CG_DELRECENTCONTACTLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_DELRECENTCONTACTLIST Deserialize(Stream stream, CG_DELRECENTCONTACTLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_DELRECENTCONTACTLIST DeserializeLengthDelimited(Stream stream, CG_DELRECENTCONTACTLIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// Position is read after the prefix, so the stream must support Position; the limit
			// marks the end of this message inside a larger stream, leaving later bytes unread.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_DELRECENTCONTACTLIST DeserializeLength(Stream stream, int length, CG_DELRECENTCONTACTLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_DELRECENTCONTACTLIST Read(Stream stream, long limit, CG_DELRECENTCONTACTLIST instance)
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
						// Kept as a full ulong with no narrowing; a repeated field 1 replaces the
						// earlier Guid.
						instance.Guid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_DELRECENTCONTACTLIST instance)
		{
			if (instance.has_Guid)
			{
				stream.WriteByte(8);
				// Tag 8 is field 1 with varint wire type; Guid 1 serializes to the two bytes 8, 1.
				ProtocolParser.WriteUInt64(stream, instance.Guid);
			}
		}

		public static byte[] SerializeToBytes(CG_DELRECENTCONTACTLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_DELRECENTCONTACTLIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Guid { get { return m_isHave_Guid; } }
		/// <summary>
		/// The setter is the only place has_Guid becomes true, so a freshly built instance
		/// serializes to nothing until Guid is assigned.
		/// </summary>
		public ulong Guid { get { return m_Guid; } set { m_Guid = value; m_isHave_Guid = true; } }
	}
}
