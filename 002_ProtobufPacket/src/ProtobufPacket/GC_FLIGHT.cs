/*
 * Converts a message with three optional scalars, objid, hight and time, between objects and the
 * protocol buffer wire format, encoding all three as varints. Every Deserialize overload ends in
 * Read, which either reads until the stream ends (limit -1) or stops exactly at an absolute end
 * position. Each property setter raises a has_ flag, and Serialize writes only the fields whose
 * flag is set. Read assigns through those setters, so a round trip keeps exactly the fields that
 * were present.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FLIGHT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FLIGHT
	{
		/// <summary>
		/// Each m_isHave_ flag goes true on the first assignment and is never reset, so a reused
		/// instance keeps fields from earlier reads.
		/// </summary>
		private bool m_isHave_objid;
		private int m_objid;
		private bool m_isHave_hight;
		private int m_hight;
		private bool m_isHave_time;
		private long m_time;

		public static GC_FLIGHT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FLIGHT());
		}

		public static GC_FLIGHT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FLIGHT());
		}

		public static GC_FLIGHT DeserializeLength(Stream stream, int length)
		{
			// The end position is Position plus length, so the stream must report a position.
			return Read(stream, stream.Position + length, new GC_FLIGHT());
		}

		public static GC_FLIGHT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FLIGHT());
		}

		public static GC_FLIGHT Deserialize(byte[] buffer, GC_FLIGHT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FLIGHT Deserialize(Stream stream, GC_FLIGHT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FLIGHT DeserializeLengthDelimited(Stream stream, GC_FLIGHT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FLIGHT DeserializeLength(Stream stream, int length, GC_FLIGHT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FLIGHT Read(Stream stream, long limit, GC_FLIGHT instance)
		{
			// There are no repeated fields, so Read needs no list setup before the loop.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// When a limit was given, running out of bytes before it is an error rather
					// than a normal end.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// A key byte of 0 decodes as field 0, which field numbering never uses, so
						// the bytes are out of alignment.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.objid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.hight = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// The ulong-to-long cast keeps the same 64 bits, so a negative time
						// survives the round trip with the (ulong) cast in Serialize.
						instance.time = (long)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FLIGHT instance)
		{
			if (instance.has_objid)
			{
				// 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint). Casting a negative
				// int to ulong widens it with its sign first, so -1 takes ten varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objid);
			}
			if (instance.has_hight)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.hight);
			}
			if (instance.has_time)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.time);
			}
		}

		public static byte[] SerializeToBytes(GC_FLIGHT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FLIGHT instance)
		{
			// Serializing into a separate buffer first gives the length needed for the prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objid { get { return m_isHave_objid; } }
		public int objid { get { return m_objid; } set { m_objid = value; m_isHave_objid = true; } }
		public bool has_hight { get { return m_isHave_hight; } }
		public int hight { get { return m_hight; } set { m_hight = value; m_isHave_hight = true; } }
		public bool has_time { get { return m_isHave_time; } }
		public long time { get { return m_time; } set { m_time = value; m_isHave_time = true; } }
	}
}
