/*
 * Converts a message holding a text field and an integer field to and from protocol buffer bytes.
 * Every Deserialize overload funnels into Read, which fills a given or new instance from a stream
 * up to an optional byte limit. Serialize writes the fields, and SerializeToBytes and
 * SerializeLengthDelimited wrap it for buffers and prefixed frames. The property setters raise the
 * has_ flags, and Serialize checks has_type, so type only goes out once it has been assigned.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BARRAGE_SEND_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_BARRAGE_SEND
	{
		/// <summary>
		/// Each presence flag pairs with a value. The setters raise it, and nothing here lowers it
		/// again.
		/// </summary>
		private bool m_isHave_content;
		private string m_content;
		private bool m_isHave_type;
		private int m_type;

		public static CG_BARRAGE_SEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_BARRAGE_SEND());
		}

		public static CG_BARRAGE_SEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_BARRAGE_SEND());
		}

		public static CG_BARRAGE_SEND DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: with Position 4 and length 6, Read stops at byte 10 and
			// throws if a field runs past it.
			return Read(stream, stream.Position + length, new CG_BARRAGE_SEND());
		}

		public static CG_BARRAGE_SEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_BARRAGE_SEND());
		}

		public static CG_BARRAGE_SEND Deserialize(byte[] buffer, CG_BARRAGE_SEND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BARRAGE_SEND Deserialize(Stream stream, CG_BARRAGE_SEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_BARRAGE_SEND DeserializeLengthDelimited(Stream stream, CG_BARRAGE_SEND instance)
		{
			// The prefix is a varint. If it holds 5 and ends at Position 1, the body must end
			// exactly at 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BARRAGE_SEND DeserializeLength(Stream stream, int length, CG_BARRAGE_SEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BARRAGE_SEND Read(Stream stream, long limit, CG_BARRAGE_SEND instance)
		{
			// With a negative limit the Position check is never reached, so end of stream is the
			// only normal exit.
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
						// A repeated field number overwrites the earlier value, so the last
						// occurrence wins.
						instance.content = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						// The varint is cast down to int. A negative type that Serialize wrote as
						// ten bytes comes back as the same value through this truncation.
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BARRAGE_SEND instance)
		{
			// This is gated on null rather than has_content, so assigning null sets the flag but
			// still omits the field.
			if (instance.content != null)
			{
				// Key 10 is field 1 with wire type 2 (length-delimited), matching the string read
				// in Read.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.content));
			}
			if (instance.has_type)
			{
				// Key 16 is field 2 with wire type 0 (varint).
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
		}

		public static byte[] SerializeToBytes(CG_BARRAGE_SEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BARRAGE_SEND instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_content { get { return m_isHave_content; } }
		public string content { get { return m_content; } set { m_content = value; m_isHave_content = true; } }
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
	}
}
