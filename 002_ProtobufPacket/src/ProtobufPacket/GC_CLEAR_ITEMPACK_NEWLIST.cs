/*
 * Converts a message of three optional integer fields (PackType, ClearAll, ClearGuid) between
 * protobuf wire bytes and an object. Every Deserialize overload ends in Read and differs only in
 * where reading stops: the stream's end, a caller-given length, or a varint length prefix read
 * first. Read stores values through the property setters, which also raise the matching presence
 * flags. Serialize writes only fields whose flag is set, in field-number order.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CLEAR_ITEMPACK_NEWLIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CLEAR_ITEMPACK_NEWLIST
	{
		/// <summary>
		/// Raised only by the PackType setter and never cleared, so Serialize emits the field once
		/// it has been assigned, even when the value is 0.
		/// </summary>
		private bool m_isHave_PackType;
		private int m_PackType;
		private bool m_isHave_ClearAll;
		private int m_ClearAll;
		private bool m_isHave_ClearGuid;
		private ulong m_ClearGuid;

		public static GC_CLEAR_ITEMPACK_NEWLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CLEAR_ITEMPACK_NEWLIST());
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CLEAR_ITEMPACK_NEWLIST());
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST DeserializeLength(Stream stream, int length)
		{
			// The stream must support Position; with Position 10 and length 5, Read stops at byte
			// 15 and throws if a field runs past it.
			return Read(stream, stream.Position + length, new GC_CLEAR_ITEMPACK_NEWLIST());
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CLEAR_ITEMPACK_NEWLIST());
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST Deserialize(byte[] buffer, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST Deserialize(Stream stream, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			// Values and flags already on the instance stay unless the stream overwrites them, so
			// reusing an instance merges into it.
			return Read(stream, -1, instance);
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST DeserializeLengthDelimited(Stream stream, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CLEAR_ITEMPACK_NEWLIST DeserializeLength(Stream stream, int length, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CLEAR_ITEMPACK_NEWLIST Read(Stream stream, long limit, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// ReadByte returns -1 at end of data. With no limit that is the normal finish, but
				// inside a bounded read it means the message was cut short.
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
						// The cast keeps only the low 32 bits, so a negative value written as a
						// sign-extended 64-bit varint reads back intact: 0xFFFFFFFFFFFFFFFF
						// becomes -1.
						instance.PackType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.ClearAll = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.ClearGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			if (instance.has_PackType)
			{
				// Key byte 8 is field 1 shifted left three bits with wire type 0 (varint); 16 and
				// 24 below are fields 2 and 3 built the same way.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PackType);
			}
			if (instance.has_ClearAll)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ClearAll);
			}
			if (instance.has_ClearGuid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.ClearGuid);
			}
		}

		public static byte[] SerializeToBytes(GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CLEAR_ITEMPACK_NEWLIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_PackType { get { return m_isHave_PackType; } }
		public int PackType { get { return m_PackType; } set { m_PackType = value; m_isHave_PackType = true; } }
		public bool has_ClearAll { get { return m_isHave_ClearAll; } }
		public int ClearAll { get { return m_ClearAll; } set { m_ClearAll = value; m_isHave_ClearAll = true; } }
		public bool has_ClearGuid { get { return m_isHave_ClearGuid; } }
		public ulong ClearGuid { get { return m_ClearGuid; } set { m_ClearGuid = value; m_isHave_ClearGuid = true; } }
	}
}
