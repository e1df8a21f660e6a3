/*
 * Encodes and decodes a message made only of seven repeated fields, six int lists and one long
 * list, each written as one tagged varint per element. Read appends whatever it finds to the
 * matching list, so decoding into a reused instance extends its lists rather than replacing them.
 * Serialize emits the lists one field after another in field-number order. With no presence flags,
 * an empty list and a missing field look the same on the wire, and nothing compares the lists'
 * lengths, so any pairing by index depends on the sender.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by MissionManager.
	/// </summary>
	[Serializable]
	public class GC_MISSION_SYNC_LIST
	{
		/// <summary>
		/// Every field is a list that starts empty. The public setters can still replace any of
		/// them with null.
		/// </summary>
		private List<int> m_nMisID = new List<int>();
		private List<int> m_yState = new List<int>();
		private List<int> m_yQuality = new List<int>();
		private List<int> m_yFlag = new List<int>();
		private List<long> m_tAcptTime = new List<long>();
		private List<int> m_nParam = new List<int>();
		private List<int> m_DoneFlag = new List<int>();

		/// <summary>
		/// With no limit, Read consumes the stream to its end, so anything after this message in
		/// the same stream is taken as part of it.
		/// </summary>
		public static GC_MISSION_SYNC_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MISSION_SYNC_LIST());
		}

		public static GC_MISSION_SYNC_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MISSION_SYNC_LIST());
		}

		public static GC_MISSION_SYNC_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MISSION_SYNC_LIST());
		}

		public static GC_MISSION_SYNC_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MISSION_SYNC_LIST());
		}

		public static GC_MISSION_SYNC_LIST Deserialize(byte[] buffer, GC_MISSION_SYNC_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MISSION_SYNC_LIST Deserialize(Stream stream, GC_MISSION_SYNC_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		/// <summary>
		/// The count is read as a varint. Read then stops at exactly the position after the prefix
		/// plus that count, or throws.
		/// </summary>
		public static GC_MISSION_SYNC_LIST DeserializeLengthDelimited(Stream stream, GC_MISSION_SYNC_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MISSION_SYNC_LIST DeserializeLength(Stream stream, int length, GC_MISSION_SYNC_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MISSION_SYNC_LIST Read(Stream stream, long limit, GC_MISSION_SYNC_LIST instance)
		{
			// Any list a caller set to null is replaced with an empty one before appending starts,
			// so every case below can call Add safely.
			if (instance.nMisID == null)
				instance.nMisID = new List<int>();
			if (instance.yState == null)
				instance.yState = new List<int>();
			if (instance.yQuality == null)
				instance.yQuality = new List<int>();
			if (instance.yFlag == null)
				instance.yFlag = new List<int>();
			if (instance.tAcptTime == null)
				instance.tAcptTime = new List<long>();
			if (instance.nParam == null)
				instance.nParam = new List<int>();
			if (instance.DoneFlag == null)
				instance.DoneFlag = new List<int>();
			// When the limit is negative, the short-circuit keeps stream.Position from being read
			// in this loop.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Under a limit, the end of the stream arriving first means the body was cut
					// short.
					throw new EndOfStreamException();
				}
				// The first key byte is handed to ReadKey, which splits the key into the field
				// number used below and the wire type used by SkipKey.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field 0 cannot be produced by a valid encoder, so this stops decoding
						// instead of guessing.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The cast keeps the low 32 bits of the varint, so 4294967296 (2^32)
						// becomes 0 and -1 written as 2^64 - 1 becomes -1 again.
						instance.nMisID.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.yState.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.yQuality.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.yFlag.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						// tAcptTime entries keep all 64 bits. Casting back to long restores
						// negative values.
						instance.tAcptTime.Add((long)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.nParam.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						// Field 7 is the highest field number read. Anything higher falls through
						// to the skip below.
						instance.DoneFlag.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Skipping rather than throwing lets a sender add fields this reader does not
				// know.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that straddled the limit leaves Position past it, which is reported here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MISSION_SYNC_LIST instance)
		{
			// A null list writes nothing, the same as an empty one.
			if (instance.nMisID != null)
			{
				foreach (int v in instance.nMisID)
				{
					// Key 8 is field 1 with wire type 0. A list of n IDs yields n key-and-varint
					// pairs.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.yState != null)
			{
				foreach (int v in instance.yState)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.yQuality != null)
			{
				foreach (int v in instance.yQuality)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.yFlag != null)
			{
				foreach (int v in instance.yFlag)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.tAcptTime != null)
			{
				foreach (long v in instance.tAcptTime)
				{
					stream.WriteByte(40);
					// The long is reinterpreted as ulong, so negative times take ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.nParam != null)
			{
				foreach (int v in instance.nParam)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.DoneFlag != null)
			{
				foreach (int v in instance.DoneFlag)
				{
					// Key 56 is field 7 with wire type 0.
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_MISSION_SYNC_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				// ToArray copies only the bytes written, not the stream's whole internal buffer.
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MISSION_SYNC_LIST instance)
		{
			// Buffering first is needed because the varint length has to come before the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> nMisID { get { return m_nMisID; } set { m_nMisID = value; } }
		public List<int> yState { get { return m_yState; } set { m_yState = value; } }
		public List<int> yQuality { get { return m_yQuality; } set { m_yQuality = value; } }
		public List<int> yFlag { get { return m_yFlag; } set { m_yFlag = value; } }
		public List<long> tAcptTime { get { return m_tAcptTime; } set { m_tAcptTime = value; } }
		public List<int> nParam { get { return m_nParam; } set { m_nParam = value; } }
		/// <summary>
		/// Setting null is allowed. Serialize skips the field and Read restores an empty list.
		/// </summary>
		public List<int> DoneFlag { get { return m_DoneFlag; } set { m_DoneFlag = value; } }
	}
}
