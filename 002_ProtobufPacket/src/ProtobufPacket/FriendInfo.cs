/*
 * Converts a friend record of eight optional fields to and from the Protocol Buffers wire format.
 * Each Deserialize overload only picks a stream and a byte limit, then hands both to Read. Read
 * decodes key/value pairs onto the instance through the property setters, so each decoded field
 * also raises its has_ flag. Serialize goes the other way and writes the fields in field-number
 * order. It writes numeric fields only when their has_ flag is set and the string only when it is
 * non-null. SerializeToBytes and SerializeLengthDelimited are built on Serialize.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET,
	/// GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST. Fields as used by
	/// GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET_Handler, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST_Handler,
	/// MasterTabOfficial, MasterTabReserve.
	/// </summary>
	[Serializable]
	public class FriendInfo
	{
		/// <summary>
		/// Each value is paired with a presence flag that only its setter raises. No code here
		/// lowers a flag again, so it stays true once the field has been set or decoded.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_level;
		private int m_level;
		private bool m_isHave_name;
		private string m_name;
		private bool m_isHave_prof;
		private int m_prof;
		private bool m_isHave_TimeInfo;
		private int m_TimeInfo;
		private bool m_isHave_Viplevel;
		private int m_Viplevel;
		private bool m_isHave_Playersex;
		private int m_Playersex;
		private bool m_isHave_combat;
		private int m_combat;

		public static FriendInfo Deserialize(Stream stream)
		{
			// A limit of -1 means read until the stream reports end of data. This path never
			// touches stream.Position, so it also works on a stream that cannot report a position.
			return Read(stream, -1, new FriendInfo());
		}

		public static FriendInfo DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new FriendInfo());
		}

		public static FriendInfo DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position, so the stream must report Position. With Position
			// 10 and length 4, Read stops at 14 and throws unless it lands exactly there.
			return Read(stream, stream.Position + length, new FriendInfo());
		}

		public static FriendInfo Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new FriendInfo());
		}

		/// <summary>
		/// Fields are decoded onto the given instance. Any field absent from the buffer keeps
		/// whatever value and has_ flag the instance already had.
		/// </summary>
		public static FriendInfo Deserialize(byte[] buffer, FriendInfo instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static FriendInfo Deserialize(Stream stream, FriendInfo instance)
		{
			return Read(stream, -1, instance);
		}

		public static FriendInfo DeserializeLengthDelimited(Stream stream, FriendInfo instance)
		{
			// The prefix is a varint byte count. For the bytes 02 08 05 the count is 2, and Read
			// then decodes 08 05 (guid = 5) up to the position just after them.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static FriendInfo DeserializeLength(Stream stream, int length, FriendInfo instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static FriendInfo Read(Stream stream, long limit, FriendInfo instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Getting -1 from ReadByte is the only normal way out of an unbounded read. Inside
				// a limit it means the data was cut short.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The stream is passed along with the first byte so that a key longer than one
				// byte can be finished. The key splits into a field number and a wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is never valid in this format, so it is treated as corrupt
					// input rather than skipped.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Varints are read as 64 bits and narrowed without a check. The value -1
						// arrives as ten bytes that decode to ulong max, and the cast keeps the
						// low 32 bits, giving back -1. A second occurrence of the same field
						// replaces the earlier value.
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.name = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.prof = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.TimeInfo = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.Viplevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.Playersex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.combat = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers with no case above. SkipKey uses the wire type to
				// step over the value, so later fields still line up.
				ProtocolParser.SkipKey(stream, key);
			}
			// Also catches a value that ran past the limit, such as a string whose length crosses
			// the end of a length-delimited block.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, FriendInfo instance)
		{
			if (instance.has_guid)
			{
				// A key byte is the field number shifted left three bits plus the wire type. So 8
				// is field 1 as a varint, and 26 below is field 3 length-prefixed (3 × 8 + 2).
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_level)
			{
				stream.WriteByte(16);
				// Casting a negative int to ulong sign-extends, so a level of -1 is written as a
				// ten-byte varint that Read narrows back to -1.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
			// The name is written when it is non-null, not when has_name is true. Assigning null
			// therefore raises has_name but writes nothing.
			if (instance.name != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
			if (instance.has_prof)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.prof);
			}
			if (instance.has_TimeInfo)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeInfo);
			}
			if (instance.has_Viplevel)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Viplevel);
			}
			if (instance.has_Playersex)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Playersex);
			}
			if (instance.has_combat)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.combat);
			}
		}

		public static byte[] SerializeToBytes(FriendInfo instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, FriendInfo instance)
		{
			// The body goes to a buffer first because its byte count must be written before it. A
			// message with only guid = 5 serializes to 08 05, so the output is 02 08 05.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
		public bool has_name { get { return m_isHave_name; } }
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
		public bool has_prof { get { return m_isHave_prof; } }
		public int prof { get { return m_prof; } set { m_prof = value; m_isHave_prof = true; } }
		public bool has_TimeInfo { get { return m_isHave_TimeInfo; } }
		public int TimeInfo { get { return m_TimeInfo; } set { m_TimeInfo = value; m_isHave_TimeInfo = true; } }
		public bool has_Viplevel { get { return m_isHave_Viplevel; } }
		public int Viplevel { get { return m_Viplevel; } set { m_Viplevel = value; m_isHave_Viplevel = true; } }
		public bool has_Playersex { get { return m_isHave_Playersex; } }
		public int Playersex { get { return m_Playersex; } set { m_Playersex = value; m_isHave_Playersex = true; } }
		public bool has_combat { get { return m_isHave_combat; } }
		public int combat { get { return m_combat; } set { m_combat = value; m_isHave_combat = true; } }
	}
}
