/*
 * Converts a server update with four optional fields, one boolean and three integers, to and from
 * protocol-buffer wire bytes. All Deserialize overloads run through Read, which dispatches on
 * field numbers 1 to 4 and skips any other field. Serialize writes the set fields in field-number
 * order, and the byte-array and length-prefixed helpers wrap it. Every field carries a presence
 * flag that its setter turns on.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_NEEDIMPACTINFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_NEEDIMPACTINFO
	{
		/// <summary>
		/// Paired with isClean so an explicit false can be sent, since the bool alone cannot mark
		/// absence.
		/// </summary>
		private bool m_isHave_isClean;
		private bool m_isClean;
		private bool m_isHave_impactId;
		private int m_impactId;
		private bool m_isHave_remainTime;
		private int m_remainTime;
		private bool m_isHave_continueTime;
		private int m_continueTime;

		public static GC_UPDATE_NEEDIMPACTINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_NEEDIMPACTINFO());
		}

		public static GC_UPDATE_NEEDIMPACTINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_NEEDIMPACTINFO());
		}

		public static GC_UPDATE_NEEDIMPACTINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATE_NEEDIMPACTINFO());
		}

		public static GC_UPDATE_NEEDIMPACTINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_NEEDIMPACTINFO());
		}

		public static GC_UPDATE_NEEDIMPACTINFO Deserialize(byte[] buffer, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			// The MemoryStream covers the whole buffer, so Read uses unbounded mode and stops when
			// the array ends.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_NEEDIMPACTINFO Deserialize(Stream stream, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_NEEDIMPACTINFO DeserializeLengthDelimited(Stream stream, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_NEEDIMPACTINFO DeserializeLength(Stream stream, int length, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_NEEDIMPACTINFO Read(Stream stream, long limit, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// A -1 in bounded mode means the data ended before the declared length, which is
				// reported as EndOfStreamException.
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
						// Field 1 is decoded by ProtocolParser.ReadBool; a later occurrence
						// replaces the earlier one.
						instance.isClean = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.impactId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Like the other integers it is read as a 64-bit varint and cut to int.
						instance.remainTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.continueTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers, such as a field 5, are passed over according to their
				// wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			// isClean set to false is still written, as key 8 followed by its encoded value,
			// because the flag is on.
			if (instance.has_isClean)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isClean);
			}
			if (instance.has_impactId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.impactId);
			}
			if (instance.has_remainTime)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.remainTime);
			}
			if (instance.has_continueTime)
			{
				// 32 is (4 << 3) | 0. For example, continueTime 300 becomes 20 AC 02.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.continueTime);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_NEEDIMPACTINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_NEEDIMPACTINFO instance)
		{
			// With nothing set the body is empty, and only the single prefix byte 00 is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isClean { get { return m_isHave_isClean; } }
		public bool isClean { get { return m_isClean; } set { m_isClean = value; m_isHave_isClean = true; } }
		public bool has_impactId { get { return m_isHave_impactId; } }
		public int impactId { get { return m_impactId; } set { m_impactId = value; m_isHave_impactId = true; } }

		public bool has_remainTime { get { return m_isHave_remainTime; } }
		/// <summary>
		/// Any assignment, even 0, marks the field present; there is no way to clear the flag.
		/// </summary>
		public int remainTime { get { return m_remainTime; } set { m_remainTime = value; m_isHave_remainTime = true; } }
		public bool has_continueTime { get { return m_isHave_continueTime; } }
		public int continueTime { get { return m_continueTime; } set { m_continueTime = value; m_isHave_continueTime = true; } }
	}
}
