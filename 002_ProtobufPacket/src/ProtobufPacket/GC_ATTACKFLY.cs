/*
 * Carries one message with four optional scalar fields and converts it between objects and
 * protobuf wire bytes using SilentOrbit's ProtocolParser. Every Deserialize overload ends in Read,
 * differing only in where the bytes come from and which end position is passed as limit; every
 * serialize path ends in Serialize. A property setter stores the value and raises a presence flag
 * that Serialize checks, so only assigned fields reach the wire.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ATTACKFLY_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_ATTACKFLY
	{
		/// <summary>
		/// Presence flags are raised only by the matching setter and never cleared, so an instance
		/// reused for another read keeps flags from earlier data.
		/// </summary>
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_isXp;
		private bool m_isXp;
		private bool m_isHave_Dis;
		private int m_Dis;
		private bool m_isHave_FlyTime;
		private int m_FlyTime;

		public static GC_ATTACKFLY Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ATTACKFLY());
		}

		public static GC_ATTACKFLY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ATTACKFLY());
		}

		/// <summary>
		/// The limit is an absolute position, Position plus length, so the stream must report
		/// Position and Read must end exactly there.
		/// </summary>
		public static GC_ATTACKFLY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ATTACKFLY());
		}

		public static GC_ATTACKFLY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ATTACKFLY());
		}

		public static GC_ATTACKFLY Deserialize(byte[] buffer, GC_ATTACKFLY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ATTACKFLY Deserialize(Stream stream, GC_ATTACKFLY instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ATTACKFLY DeserializeLengthDelimited(Stream stream, GC_ATTACKFLY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ATTACKFLY DeserializeLength(Stream stream, int length, GC_ATTACKFLY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ATTACKFLY Read(Stream stream, long limit, GC_ATTACKFLY instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Reading the first key byte alone lets a clean end of stream between fields be
				// told apart from a key cut short.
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
						// The int cast keeps the low 32 bits of the varint, so -1 written as ten
						// bytes reads back as -1, while 4294967297 would read as 1.
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.isXp = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						instance.Dis = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.FlyTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only field numbers with no case reach here; SkipKey consumes the value by its
				// wire type so the next key stays aligned.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ATTACKFLY instance)
		{
			if (instance.has_objId)
			{
				// Tag 8 is field 1 shifted left three with wire type 0 (varint); 16, 24 and 32 are
				// fields 2 to 4, so objId 300 writes as 08 AC 02.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_isXp)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.isXp);
			}
			if (instance.has_Dis)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Dis);
			}
			if (instance.has_FlyTime)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FlyTime);
			}
		}

		public static byte[] SerializeToBytes(GC_ATTACKFLY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ATTACKFLY instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_isXp { get { return m_isHave_isXp; } }
		public bool isXp { get { return m_isXp; } set { m_isXp = value; m_isHave_isXp = true; } }
		public bool has_Dis { get { return m_isHave_Dis; } }
		public int Dis { get { return m_Dis; } set { m_Dis = value; m_isHave_Dis = true; } }
		public bool has_FlyTime { get { return m_isHave_FlyTime; } }
		public int FlyTime { get { return m_FlyTime; } set { m_FlyTime = value; m_isHave_FlyTime = true; } }
	}
}
