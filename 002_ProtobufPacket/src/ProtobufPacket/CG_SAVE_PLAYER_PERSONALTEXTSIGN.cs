/*
 * Converts one optional string field between an object and protobuf wire bytes. Every Deserialize
 * overload funnels into Read, either with no bound (-1, read until the stream ends) or with a byte
 * limit computed from the stream's current position. The Serialize methods go the other way and
 * write field 1 whenever the string is non-null. The property setter is the only place the
 * presence flag turns on, so Read marks the field present just by assigning through it.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SAVE_PLAYER_PERSONALTEXTSIGN_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_SAVE_PLAYER_PERSONALTEXTSIGN
	{
		/// <summary>
		/// Set by the newTextSign setter and never cleared. Serialize tests the string for null
		/// rather than testing this flag.
		/// </summary>
		private bool m_isHave_newTextSign;
		private string m_newTextSign;

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SAVE_PLAYER_PERSONALTEXTSIGN());
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SAVE_PLAYER_PERSONALTEXTSIGN());
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute stream position, not a count. At position 10 with length 4,
			// Read stops at 14.
			return Read(stream, stream.Position + length, new CG_SAVE_PLAYER_PERSONALTEXTSIGN());
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SAVE_PLAYER_PERSONALTEXTSIGN());
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN Deserialize(byte[] buffer, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			// Reading into a passed-in instance overwrites only the fields found in the buffer. A
			// field absent from the bytes keeps the value and presence flag it already had.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN Deserialize(Stream stream, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN DeserializeLengthDelimited(Stream stream, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			// The varint length prefix is consumed first, so the limit counts from the first byte
			// after it. A prefix of 3 read from position 0 leaves the stream at 1 and sets the
			// limit to 4.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SAVE_PLAYER_PERSONALTEXTSIGN DeserializeLength(Stream stream, int length, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SAVE_PLAYER_PERSONALTEXTSIGN Read(Stream stream, long limit, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// The first key byte is read by hand so that a clean end of stream shows up here
				// as -1, rather than inside a half-read field.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// End of stream is a normal stop only in unbounded mode. In bounded mode it
					// means the bytes ended before the promised length.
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
						instance.newTextSign = ProtocolParser.ReadString(stream);
						continue;
				}
				// Fields other than 1 are skipped according to their wire type, so bytes carrying
				// extra fields still parse.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that starts before the limit but ends past it leaves the position beyond the
			// limit and is rejected here. For example, with limit 5, a string ending at 7 throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			if (instance.newTextSign != null)
			{
				// 10 is the key for field 1 with wire type 2 (length-delimited), computed as (1 <<
				// 3) | 2.
				stream.WriteByte(10);
				// The length written before the bytes counts UTF-8 bytes, not characters, so "é"
				// is sent with a length of 2.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.newTextSign));
			}
		}

		public static byte[] SerializeToBytes(CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SAVE_PLAYER_PERSONALTEXTSIGN instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix holds the byte count of the body written just after it, which is what
			// DeserializeLengthDelimited reads back.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_newTextSign { get { return m_isHave_newTextSign; } }
		public string newTextSign { get { return m_newTextSign; } set { m_newTextSign = value; m_isHave_newTextSign = true; } }
	}
}
