/*
 * Carries up to three optional values: a boolean in field 1 and two 32-bit integers in fields 2
 * and 3. Read matches each key's field number and assigns through the properties, which set the
 * presence flags. Serialize checks those flags one by one, so only assigned fields reach the
 * output. Re-reading into the same instance overwrites fields present in the new input and leaves
 * the others as they were.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CDTIME_UPDATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CDTIME_UPDATE
	{
		/// <summary>
		/// Three flag/value pairs follow; each flag backs its has_ property, is set by the matching
		/// setter and is never cleared.
		/// </summary>
		private bool m_isHave_isAskForFaBaoSkill;
		private bool m_isAskForFaBaoSkill;
		private bool m_isHave_CDTime;
		private int m_CDTime;
		private bool m_isHave_CDTimeId;
		private int m_CDTimeId;

		public static GC_CDTIME_UPDATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CDTIME_UPDATE());
		}

		public static GC_CDTIME_UPDATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CDTIME_UPDATE());
		}

		public static GC_CDTIME_UPDATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CDTIME_UPDATE());
		}

		public static GC_CDTIME_UPDATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CDTIME_UPDATE());
		}

		public static GC_CDTIME_UPDATE Deserialize(byte[] buffer, GC_CDTIME_UPDATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CDTIME_UPDATE Deserialize(Stream stream, GC_CDTIME_UPDATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CDTIME_UPDATE DeserializeLengthDelimited(Stream stream, GC_CDTIME_UPDATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// length is added to the current Position, so the caller must place the stream at the
		/// message start before calling.
		/// </summary>
		public static GC_CDTIME_UPDATE DeserializeLength(Stream stream, int length, GC_CDTIME_UPDATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CDTIME_UPDATE Read(Stream stream, long limit, GC_CDTIME_UPDATE instance)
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
						instance.isAskForFaBaoSkill = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// Values above the int range are truncated to the low 32 bits: a varint of
						// 4294967297 (2^32 + 1) becomes 1.
						instance.CDTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.CDTimeId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CDTIME_UPDATE instance)
		{
			if (instance.has_isAskForFaBaoSkill)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isAskForFaBaoSkill);
			}
			if (instance.has_CDTime)
			{
				stream.WriteByte(16);
				// Negative times are sign-extended before encoding, which costs ten bytes, and
				// Read's int cast restores them.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CDTime);
			}
			if (instance.has_CDTimeId)
			{
				// 24 is field 3 with varint wire type: 3 << 3 = 24. CDTimeId 7 therefore adds 18
				// 07 after the earlier fields.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CDTimeId);
			}
		}

		public static byte[] SerializeToBytes(GC_CDTIME_UPDATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CDTIME_UPDATE instance)
		{
			// The body is built in memory first because its byte length must be known before the
			// prefix: a message with only CDTime = 1 is 2 bytes, written as 02 10 01.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isAskForFaBaoSkill { get { return m_isHave_isAskForFaBaoSkill; } }
		public bool isAskForFaBaoSkill { get { return m_isAskForFaBaoSkill; } set { m_isAskForFaBaoSkill = value; m_isHave_isAskForFaBaoSkill = true; } }
		public bool has_CDTime { get { return m_isHave_CDTime; } }
		public int CDTime { get { return m_CDTime; } set { m_CDTime = value; m_isHave_CDTime = true; } }
		public bool has_CDTimeId { get { return m_isHave_CDTimeId; } }
		public int CDTimeId { get { return m_CDTimeId; } set { m_CDTimeId = value; m_isHave_CDTimeId = true; } }
	}
}
