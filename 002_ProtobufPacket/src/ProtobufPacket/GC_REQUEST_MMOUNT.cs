/*
 * Encodes and decodes a mount request with two optional int fields using protobuf wire format. The
 * public Deserialize, DeserializeLength and DeserializeLengthDelimited overloads only pick a
 * source and a byte limit, then hand off to Read. Read assigns through the properties, which sets
 * the matching has_ flags. Serialize checks those flags to decide which fields to emit. A new
 * instance therefore serializes to zero bytes until something is assigned.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REQUEST_MMOUNT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REQUEST_MMOUNT
	{
		private bool m_isHave_sourceServerID;
		private int m_sourceServerID;
		private bool m_isHave_inviteType;
		private int m_inviteType;

		public static GC_REQUEST_MMOUNT Deserialize(Stream stream)
		{
			// The instance is new, so fields absent from the input keep their defaults and report
			// has_ false.
			return Read(stream, -1, new GC_REQUEST_MMOUNT());
		}

		public static GC_REQUEST_MMOUNT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REQUEST_MMOUNT());
		}

		public static GC_REQUEST_MMOUNT DeserializeLength(Stream stream, int length)
		{
			// Read must end exactly at Position + length, or it throws.
			return Read(stream, stream.Position + length, new GC_REQUEST_MMOUNT());
		}

		public static GC_REQUEST_MMOUNT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REQUEST_MMOUNT());
		}

		public static GC_REQUEST_MMOUNT Deserialize(byte[] buffer, GC_REQUEST_MMOUNT instance)
		{
			// The MemoryStream is released after Read finishes, and parsing covers the whole
			// buffer.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		/// <summary>
		/// Fills the given instance in place. Fields the stream does not carry keep their earlier
		/// values and flags.
		/// </summary>
		public static GC_REQUEST_MMOUNT Deserialize(Stream stream, GC_REQUEST_MMOUNT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REQUEST_MMOUNT DeserializeLengthDelimited(Stream stream, GC_REQUEST_MMOUNT instance)
		{
			// The varint prefix is read before the limit is computed, so the limit covers only the
			// body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REQUEST_MMOUNT DeserializeLength(Stream stream, int length, GC_REQUEST_MMOUNT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REQUEST_MMOUNT Read(Stream stream, long limit, GC_REQUEST_MMOUNT instance)
		{
			// With a limit, the loop exits once Position reaches it. Without one, only the
			// end-of-stream check inside the loop ends it.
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
						// Field number 0 cannot be encoded by protobuf, so seeing it means the
						// read is out of step with the bytes.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.sourceServerID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A later occurrence of field 2 overwrites an earlier one, so the last
						// value wins.
						instance.inviteType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This catches a field whose bytes ran past the limit, for example a varint that
			// starts one byte before the limit and is two bytes long.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REQUEST_MMOUNT instance)
		{
			if (instance.has_sourceServerID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sourceServerID);
			}
			if (instance.has_inviteType)
			{
				// 16 is (2 << 3) | 0, meaning field 2 with varint wire type.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.inviteType);
			}
		}

		public static byte[] SerializeToBytes(GC_REQUEST_MMOUNT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REQUEST_MMOUNT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_sourceServerID { get { return m_isHave_sourceServerID; } }
		/// <summary>
		/// The setter both stores the value and raises the presence flag that Serialize reads.
		/// </summary>
		public int sourceServerID { get { return m_sourceServerID; } set { m_sourceServerID = value; m_isHave_sourceServerID = true; } }
		public bool has_inviteType { get { return m_isHave_inviteType; } }
		public int inviteType { get { return m_inviteType; } set { m_inviteType = value; m_isHave_inviteType = true; } }
	}
}
