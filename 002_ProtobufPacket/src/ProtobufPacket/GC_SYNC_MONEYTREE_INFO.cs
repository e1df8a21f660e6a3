/*
 * Wraps one optional integer, CanShakeTime, sent as protobuf field 1, with matching read and write
 * paths built on ProtocolParser. Incoming bytes pass through a Deserialize overload into Read.
 * Read assigns through the property setter, so has_CanShakeTime becomes true only when field 1 is
 * actually present. Outgoing data goes through Serialize, and SerializeToBytes and
 * SerializeLengthDelimited add an in-memory buffer and a varint size prefix on top of it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_MONEYTREE_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_MONEYTREE_INFO
	{
		private bool m_isHave_CanShakeTime;
		/// <summary>
		/// Stays 0 when the message has no field 1. Check has_CanShakeTime to tell that case apart
		/// from a received 0.
		/// </summary>
		private int m_CanShakeTime;

		public static GC_SYNC_MONEYTREE_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_MONEYTREE_INFO());
		}

		public static GC_SYNC_MONEYTREE_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_MONEYTREE_INFO());
		}

		public static GC_SYNC_MONEYTREE_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_MONEYTREE_INFO());
		}

		public static GC_SYNC_MONEYTREE_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_MONEYTREE_INFO());
		}

		public static GC_SYNC_MONEYTREE_INFO Deserialize(byte[] buffer, GC_SYNC_MONEYTREE_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_MONEYTREE_INFO Deserialize(Stream stream, GC_SYNC_MONEYTREE_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_MONEYTREE_INFO DeserializeLengthDelimited(Stream stream, GC_SYNC_MONEYTREE_INFO instance)
		{
			// The prefix is a varint. For a prefix of 02 followed by 08 05, Read stops just after
			// the 05 and CanShakeTime becomes 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_MONEYTREE_INFO DeserializeLength(Stream stream, int length, GC_SYNC_MONEYTREE_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_MONEYTREE_INFO Read(Stream stream, long limit, GC_SYNC_MONEYTREE_INFO instance)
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
						instance.CanShakeTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped according to their wire type, so a message that
				// carries extra fields still parses, and CanShakeTime keeps the last field 1 seen.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_MONEYTREE_INFO instance)
		{
			if (instance.has_CanShakeTime)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CanShakeTime);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_MONEYTREE_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_MONEYTREE_INFO instance)
		{
			// Serializing into a buffer first makes the length known before any byte reaches the
			// target stream. CanShakeTime = 5 gives 02 08 05, and an instance where it was never
			// set gives just 00.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_CanShakeTime { get { return m_isHave_CanShakeTime; } }
		public int CanShakeTime { get { return m_CanShakeTime; } set { m_CanShakeTime = value; m_isHave_CanShakeTime = true; } }
	}
}
