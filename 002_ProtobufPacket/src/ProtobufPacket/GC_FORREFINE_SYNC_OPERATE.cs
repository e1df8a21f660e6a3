/*
 * Holds six optional fields of one message and converts it to and from the protocol buffer wire
 * format through ProtocolParser. Every Deserialize overload ends in Read and differs only in where
 * reading stops: at the stream end, after a caller-given length, or after a varint length prefix.
 * Serialize writes the fields in field-number order, and SerializeToBytes and
 * SerializeLengthDelimited build on it. Each field pairs a value with a presence flag that its
 * setter raises and Serialize checks, so only assigned fields reach the wire.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FORREFINE_SYNC_OPERATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FORREFINE_SYNC_OPERATE
	{
		/// <summary>
		/// Presence flag for field 1. It stays false until the equipguid setter or Read assigns the
		/// field, and nothing here resets it to false.
		/// </summary>
		private bool m_isHave_equipguid;
		private ulong m_equipguid;
		private bool m_isHave_isstart;
		private bool m_isstart;
		private bool m_isHave_iscancel;
		private bool m_iscancel;
		private bool m_isHave_silverneed;
		private int m_silverneed;
		private bool m_isHave_toolneed;
		private int m_toolneed;
		private bool m_isHave_blessneed;
		private int m_blessneed;

		public static GC_FORREFINE_SYNC_OPERATE Deserialize(Stream stream)
		{
			// A limit of -1 makes Read consume everything up to the end of the stream, so the
			// stream must hold exactly this one message.
			return Read(stream, -1, new GC_FORREFINE_SYNC_OPERATE());
		}

		public static GC_FORREFINE_SYNC_OPERATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FORREFINE_SYNC_OPERATE());
		}

		public static GC_FORREFINE_SYNC_OPERATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FORREFINE_SYNC_OPERATE());
		}

		public static GC_FORREFINE_SYNC_OPERATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FORREFINE_SYNC_OPERATE());
		}

		/// <summary>
		/// Reading into a caller's instance overlays it: fields absent from the buffer keep
		/// whatever value and presence flag they had before.
		/// </summary>
		public static GC_FORREFINE_SYNC_OPERATE Deserialize(byte[] buffer, GC_FORREFINE_SYNC_OPERATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FORREFINE_SYNC_OPERATE Deserialize(Stream stream, GC_FORREFINE_SYNC_OPERATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FORREFINE_SYNC_OPERATE DeserializeLengthDelimited(Stream stream, GC_FORREFINE_SYNC_OPERATE instance)
		{
			// The prefix is a varint. If it decodes to 5 and leaves the position at 1, Read stops
			// at position 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FORREFINE_SYNC_OPERATE DeserializeLength(Stream stream, int length, GC_FORREFINE_SYNC_OPERATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FORREFINE_SYNC_OPERATE Read(Stream stream, long limit, GC_FORREFINE_SYNC_OPERATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// ReadByte gives -1 at the end of the stream. That ends an unbounded read
				// normally, but with a limit set it means the message was cut short.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first byte is passed in so ReadKey can split it into field number and wire
				// type, reading more bytes only for multi-byte keys.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.equipguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.isstart = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						instance.iscancel = ProtocolParser.ReadBool(stream);
						continue;
					case 4:
						// The value arrives as a 64-bit varint and the cast keeps its low 32 bits,
						// so a negative int written by Serialize comes back unchanged.
						instance.silverneed = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.toolneed = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.blessneed = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers not handled above are skipped according to their wire type, so
				// messages carrying extra fields still parse.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that began before the limit but ran past it leaves the position beyond the
			// limit, and this check rejects that.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FORREFINE_SYNC_OPERATE instance)
		{
			if (instance.has_equipguid)
			{
				// A key byte is the field number shifted left three bits plus the wire type, so 8
				// is field 1 with wire type 0 (varint).
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.equipguid);
			}
			if (instance.has_isstart)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.isstart);
			}
			if (instance.has_iscancel)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteBool(stream, instance.iscancel);
			}
			if (instance.has_silverneed)
			{
				stream.WriteByte(32);
				// A negative amount is sign-extended to 64 bits. For example, -1 becomes
				// 0xFFFFFFFFFFFFFFFF and takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.silverneed);
			}
			if (instance.has_toolneed)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.toolneed);
			}
			if (instance.has_blessneed)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.blessneed);
			}
		}

		public static byte[] SerializeToBytes(GC_FORREFINE_SYNC_OPERATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FORREFINE_SYNC_OPERATE instance)
		{
			// The message is serialized into a buffer first because its byte length has to be
			// written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_equipguid { get { return m_isHave_equipguid; } }
		/// <summary>
		/// Assigning any value, including 0, raises the flag, so an explicit zero is still written
		/// by Serialize as key 8 followed by one zero byte.
		/// </summary>
		public ulong equipguid { get { return m_equipguid; } set { m_equipguid = value; m_isHave_equipguid = true; } }
		public bool has_isstart { get { return m_isHave_isstart; } }
		public bool isstart { get { return m_isstart; } set { m_isstart = value; m_isHave_isstart = true; } }
		public bool has_iscancel { get { return m_isHave_iscancel; } }
		public bool iscancel { get { return m_iscancel; } set { m_iscancel = value; m_isHave_iscancel = true; } }
		public bool has_silverneed { get { return m_isHave_silverneed; } }
		public int silverneed { get { return m_silverneed; } set { m_silverneed = value; m_isHave_silverneed = true; } }
		public bool has_toolneed { get { return m_isHave_toolneed; } }
		public int toolneed { get { return m_toolneed; } set { m_toolneed = value; m_isHave_toolneed = true; } }
		public bool has_blessneed { get { return m_isHave_blessneed; } }
		public int blessneed { get { return m_blessneed; } set { m_blessneed = value; m_isHave_blessneed = true; } }
	}
}
