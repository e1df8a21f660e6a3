/*
 * Decodes and encodes a four-field message of optional integers, each guarded by a presence flag
 * that its setter raises. Deserialize overloads pick a source (stream or byte array) and an end
 * rule, then delegate to Read. Read dispatches on the field number and stores values through the
 * setters. Serialize emits flagged fields as varints with key bytes 8, 16, 24 and 32, which are
 * fields 1 to 4 with wire type 0.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHALLENGE_REWARD_Handler.ReceivePacket. Fields as used by
	/// PVEData.
	/// </summary>
	[Serializable]
	public class GC_CHALLENGE_REWARD
	{
		/// <summary>
		/// The flag and value pairs are written only by the property setters, so direct field
		/// writes inside the class would bypass presence tracking.
		/// </summary>
		private bool m_isHave_isLose;
		private int m_isLose;
		private bool m_isHave_fairyVal;
		private int m_fairyVal;
		private bool m_isHave_newPos;
		private int m_newPos;
		private bool m_isHave_upPos;
		private int m_upPos;

		public static GC_CHALLENGE_REWARD Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHALLENGE_REWARD());
		}

		public static GC_CHALLENGE_REWARD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHALLENGE_REWARD());
		}

		public static GC_CHALLENGE_REWARD DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHALLENGE_REWARD());
		}

		public static GC_CHALLENGE_REWARD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHALLENGE_REWARD());
		}

		/// <summary>
		/// The MemoryStream spans the whole buffer, so the message must occupy all of it; trailing
		/// bytes would be parsed as further fields.
		/// </summary>
		public static GC_CHALLENGE_REWARD Deserialize(byte[] buffer, GC_CHALLENGE_REWARD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHALLENGE_REWARD Deserialize(Stream stream, GC_CHALLENGE_REWARD instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHALLENGE_REWARD DeserializeLengthDelimited(Stream stream, GC_CHALLENGE_REWARD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHALLENGE_REWARD DeserializeLength(Stream stream, int length, GC_CHALLENGE_REWARD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHALLENGE_REWARD Read(Stream stream, long limit, GC_CHALLENGE_REWARD instance)
		{
			// With limit -1 the condition stays true and the loop ends only on end of stream.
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
						// Values are read as unsigned 64-bit varints and narrowed. A varint of 300
						// becomes 300, while 0xFFFFFFFFFFFFFFFF becomes -1.
						instance.isLose = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.fairyVal = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.newPos = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.upPos = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields outside 1 to 4 are skipped, so a sender adding fields does not break this
				// reader.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHALLENGE_REWARD instance)
		{
			// Absent fields produce no bytes, so an instance with no setters called serializes to
			// an empty array.
			if (instance.has_isLose)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isLose);
			}
			if (instance.has_fairyVal)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.fairyVal);
			}
			if (instance.has_newPos)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.newPos);
			}
			if (instance.has_upPos)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.upPos);
			}
		}

		public static byte[] SerializeToBytes(GC_CHALLENGE_REWARD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the written bytes, not the stream's whole internal buffer.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHALLENGE_REWARD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The presence flag stays false until the setter runs, and then it cannot be reset.
		/// </summary>
		public bool has_isLose { get { return m_isHave_isLose; } }
		public int isLose { get { return m_isLose; } set { m_isLose = value; m_isHave_isLose = true; } }
		public bool has_fairyVal { get { return m_isHave_fairyVal; } }
		public int fairyVal { get { return m_fairyVal; } set { m_fairyVal = value; m_isHave_fairyVal = true; } }
		public bool has_newPos { get { return m_isHave_newPos; } }
		public int newPos { get { return m_newPos; } set { m_newPos = value; m_isHave_newPos = true; } }
		public bool has_upPos { get { return m_isHave_upPos; } }
		public int upPos { get { return m_upPos; } set { m_upPos = value; m_isHave_upPos = true; } }
	}
}
