/*
 * Holds three optional integers as protobuf fields 1, 2 and 3 and converts them in both
 * directions. Every Deserialize overload ends in Read, which stores each recognised field through
 * its property so the matching has_ flag turns on. Serialize writes back only the flagged fields,
 * in field order, and the byte-array and length-prefixed forms wrap it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REMIND_SET_OR_INPUT_SECPASSWORD_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REMIND_SET_OR_INPUT_SECPASSWORD
	{
		/// <summary>
		/// Each int is paired with a flag raised by its setter. An absent value and a received 0
		/// both read as 0, and only the flag separates them.
		/// </summary>
		private bool m_isHave_optiontype;
		private int m_optiontype;
		private bool m_isHave_pushtype;
		private int m_pushtype;
		private bool m_isHave_releastype;
		private int m_releastype;

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REMIND_SET_OR_INPUT_SECPASSWORD());
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REMIND_SET_OR_INPUT_SECPASSWORD());
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: Position plus length. Read must stop exactly there or it
			// throws.
			return Read(stream, stream.Position + length, new GC_REMIND_SET_OR_INPUT_SECPASSWORD());
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REMIND_SET_OR_INPUT_SECPASSWORD());
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD Deserialize(byte[] buffer, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD Deserialize(Stream stream, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD DeserializeLengthDelimited(Stream stream, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			// The varint length prefix comes first. The body limit is measured from just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REMIND_SET_OR_INPUT_SECPASSWORD DeserializeLength(Stream stream, int length, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REMIND_SET_OR_INPUT_SECPASSWORD Read(Stream stream, long limit, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// A -1 from ReadByte ends an unbounded read normally. A bounded read that runs out
				// early throws EndOfStreamException instead.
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
						// Values arrive as 64-bit varints and keep their low 32 bits after the
						// cast. A negative optiontype sent as ten bytes returns unchanged.
						instance.optiontype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.pushtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.releastype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only numbers other than 1 to 3 reach this point. SkipKey reads past the value
				// according to its wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position can end beyond the limit when the last value overran it. The read then
			// fails here rather than returning a partly consumed stream.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			// The flag, not the value, decides what is written. optiontype set to 0 still produces
			// bytes 8, 0.
			if (instance.has_optiontype)
			{
				// Keys 8, 16 and 24 are fields 1, 2 and 3 shifted left by three with wire type 0
				// (varint). Each fits one byte.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.optiontype);
			}
			if (instance.has_pushtype)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pushtype);
			}
			if (instance.has_releastype)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.releastype);
			}
		}

		public static byte[] SerializeToBytes(GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REMIND_SET_OR_INPUT_SECPASSWORD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// With only pushtype = 1 set, the buffer is 16, 1, so the stream receives 2, 16, 1.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// A setter raises the flag even for a repeated assignment of the same value, and nothing
		/// here clears it again.
		/// </summary>
		public bool has_optiontype { get { return m_isHave_optiontype; } }
		public int optiontype { get { return m_optiontype; } set { m_optiontype = value; m_isHave_optiontype = true; } }
		public bool has_pushtype { get { return m_isHave_pushtype; } }
		public int pushtype { get { return m_pushtype; } set { m_pushtype = value; m_isHave_pushtype = true; } }
		public bool has_releastype { get { return m_isHave_releastype; } }
		public int releastype { get { return m_releastype; } set { m_releastype = value; m_isHave_releastype = true; } }
	}
}
