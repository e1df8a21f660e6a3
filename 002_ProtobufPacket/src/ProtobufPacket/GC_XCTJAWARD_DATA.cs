/*
 * Carries two optional integer fields, Index (field 1) and State (field 2), in protocol buffer
 * wire format. Each field pairs a value with a presence flag that the property setter raises.
 * Serialize writes only flagged fields, and Read sets them through the same setters, so a decoded
 * message reports which fields the sender actually included. All Deserialize overloads end in
 * Read, and the byte-array and length-delimited forms of Serialize build on the plain one.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_XCTJAWARD_DATA_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_XCTJAWARD_DATA
	{
		/// <summary>
		/// Presence flag for Index; it becomes true on the first assignment, and no member ever
		/// lowers it.
		/// </summary>
		private bool m_isHave_Index;
		private int m_Index;
		private bool m_isHave_State;
		private int m_State;

		public static GC_XCTJAWARD_DATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_XCTJAWARD_DATA());
		}

		public static GC_XCTJAWARD_DATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_XCTJAWARD_DATA());
		}

		public static GC_XCTJAWARD_DATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_XCTJAWARD_DATA());
		}

		public static GC_XCTJAWARD_DATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_XCTJAWARD_DATA());
		}

		public static GC_XCTJAWARD_DATA Deserialize(byte[] buffer, GC_XCTJAWARD_DATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_XCTJAWARD_DATA Deserialize(Stream stream, GC_XCTJAWARD_DATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_XCTJAWARD_DATA DeserializeLengthDelimited(Stream stream, GC_XCTJAWARD_DATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_XCTJAWARD_DATA DeserializeLength(Stream stream, int length, GC_XCTJAWARD_DATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_XCTJAWARD_DATA Read(Stream stream, long limit, GC_XCTJAWARD_DATA instance)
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
						// The varint is read as 64 bits and truncated to int, so a negative value
						// written in its sign-extended form comes back intact: -1 is sent as ten
						// bytes and reads back as -1.
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.State = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_XCTJAWARD_DATA instance)
		{
			if (instance.has_Index)
			{
				// Key byte 8 is (1 << 3) | 0, field 1 with wire type 0 (varint). A value of 0 is
				// still written, as bytes 08 00, whenever has_Index is set.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
			}
			if (instance.has_State)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
			}
		}

		public static byte[] SerializeToBytes(GC_XCTJAWARD_DATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_XCTJAWARD_DATA instance)
		{
			// The body is built in memory first because its length must be written before it.
			// Example: Index = 1 and State = 2 give the body 08 01 10 02, so the stream receives
			// 04 08 01 10 02.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Index { get { return m_isHave_Index; } }
		public int Index { get { return m_Index; } set { m_Index = value; m_isHave_Index = true; } }
		public bool has_State { get { return m_isHave_State; } }
		public int State { get { return m_State; } set { m_State = value; m_isHave_State = true; } }
	}
}
