/*
 * Parses and writes a client request with one optional signed int, npcobjid, sent as protobuf
 * field 1 in varint encoding. All Deserialize overloads end in Read, which sets npcobjid through
 * its property and so raises has_npcobjid. Serialize writes the field only when that flag is set,
 * so a fresh instance serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CATCH_NPC_PAK carries it to the server. Fields as used by Obj_MainPlayer.
	/// </summary>
	[Serializable]
	public class CG_CATCH_NPC
	{
		/// <summary>
		/// Raised by the npcobjid setter and checked by Serialize; a value set to 0 still counts as
		/// present.
		/// </summary>
		private bool m_isHave_npcobjid;
		private int m_npcobjid;

		public static CG_CATCH_NPC Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CATCH_NPC());
		}

		public static CG_CATCH_NPC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CATCH_NPC());
		}

		public static CG_CATCH_NPC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CATCH_NPC());
		}

		public static CG_CATCH_NPC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CATCH_NPC());
		}

		public static CG_CATCH_NPC Deserialize(byte[] buffer, CG_CATCH_NPC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CATCH_NPC Deserialize(Stream stream, CG_CATCH_NPC instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CATCH_NPC DeserializeLengthDelimited(Stream stream, CG_CATCH_NPC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CATCH_NPC DeserializeLength(Stream stream, int length, CG_CATCH_NPC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CATCH_NPC Read(Stream stream, long limit, CG_CATCH_NPC instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes is a normal end only when no limit was given; inside a
				// declared length it means the message was truncated.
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
						// Reading 64 bits and then casting keeps the low 32. A varint of
						// 0xFFFFFFFFFFFFFFFF comes back as -1, and a small value like 42 is
						// unchanged.
						instance.npcobjid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CATCH_NPC instance)
		{
			if (instance.has_npcobjid)
			{
				stream.WriteByte(8);
				// The int is sign-extended to 64 bits before encoding, so negative ids take 10
				// bytes, while 42 goes out as 8, 42.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.npcobjid);
			}
		}

		public static byte[] SerializeToBytes(CG_CATCH_NPC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CATCH_NPC instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_npcobjid { get { return m_isHave_npcobjid; } }
		public int npcobjid { get { return m_npcobjid; } set { m_npcobjid = value; m_isHave_npcobjid = true; } }
	}
}
