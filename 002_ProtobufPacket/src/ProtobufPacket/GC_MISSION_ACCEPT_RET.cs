/*
 * Encodes and decodes a message with five optional scalar fields, four int and one long, plus one
 * repeated integer list, nParam, in protocol buffer wire format. All Deserialize overloads run
 * Read, which assigns scalars through their setters, so each decoded field also raises its has_
 * flag. Serialize writes a scalar only when that flag is set, so a message that is decoded and
 * then re-encoded keeps the same set of present fields. nParam is written as one tagged varint per
 * element in list order and read back by appending.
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
	public class GC_MISSION_ACCEPT_RET
	{
		/// <summary>
		/// Each scalar has a paired m_isHave_ flag. Only the matching setter sets it, and nothing
		/// resets it.
		/// </summary>
		private bool m_isHave_nMisID;
		private int m_nMisID;
		private bool m_isHave_yState;
		private int m_yState;
		private bool m_isHave_yQuality;
		private int m_yQuality;
		private bool m_isHave_yFlag;
		private int m_yFlag;
		private bool m_isHave_tAcptTime;
		private long m_tAcptTime;
		/// <summary>
		/// The only repeated field. It starts empty, but a caller may replace it with null.
		/// </summary>
		private List<int> m_nParam = new List<int>();

		public static GC_MISSION_ACCEPT_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MISSION_ACCEPT_RET());
		}

		public static GC_MISSION_ACCEPT_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MISSION_ACCEPT_RET());
		}

		public static GC_MISSION_ACCEPT_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MISSION_ACCEPT_RET());
		}

		public static GC_MISSION_ACCEPT_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MISSION_ACCEPT_RET());
		}

		public static GC_MISSION_ACCEPT_RET Deserialize(byte[] buffer, GC_MISSION_ACCEPT_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MISSION_ACCEPT_RET Deserialize(Stream stream, GC_MISSION_ACCEPT_RET instance)
		{
			return Read(stream, -1, instance);
		}

		/// <summary>
		/// The prefix is a varint byte count for the body. Read then enforces that it consumes
		/// exactly that many bytes.
		/// </summary>
		public static GC_MISSION_ACCEPT_RET DeserializeLengthDelimited(Stream stream, GC_MISSION_ACCEPT_RET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MISSION_ACCEPT_RET DeserializeLength(Stream stream, int length, GC_MISSION_ACCEPT_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MISSION_ACCEPT_RET Read(Stream stream, long limit, GC_MISSION_ACCEPT_RET instance)
		{
			// This restores a list a caller set to null, so the Add for field 6 cannot hit a null
			// reference.
			if (instance.nParam == null)
				instance.nParam = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Under a limit, reaching the end of the stream means fewer bytes arrived than
					// the length promised.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field 0 is never valid in protocol buffers and means the key bytes were
						// misread.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A repeated occurrence of field 1 overwrites the earlier one. Values
						// wider than 32 bits keep only their low 32 bits.
						instance.nMisID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.yState = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.yQuality = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.yFlag = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						// tAcptTime is written as (ulong) of a long. Casting back to long restores
						// negative values exactly, so -5 round-trips as -5.
						instance.tAcptTime = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// Each field-6 entry is appended. Reading into an instance that already
						// has values leaves the old values in front.
						instance.nParam.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers above 6 are skipped according to their wire type, so newer senders
				// can add fields without breaking this reader.
				ProtocolParser.SkipKey(stream, key);
			}
			// A final value that ran past the limit leaves Position beyond it, which this check
			// reports.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MISSION_ACCEPT_RET instance)
		{
			// Key 8 is field 1 with wire type 0. Scalars are emitted in field order, and only
			// those whose has_ flag is set.
			if (instance.has_nMisID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nMisID);
			}
			if (instance.has_yState)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.yState);
			}
			if (instance.has_yQuality)
			{
				// Key 24 is field 3 with wire type 0. An explicitly assigned 0 is still written
				// because the flag, not the value, decides.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.yQuality);
			}
			if (instance.has_yFlag)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.yFlag);
			}
			if (instance.has_tAcptTime)
			{
				stream.WriteByte(40);
				// A negative tAcptTime is encoded as its 64-bit two's complement and takes ten
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.tAcptTime);
			}
			if (instance.nParam != null)
			{
				foreach (int v in instance.nParam)
				{
					// Key 48 is field 6 with wire type 0. Every element gets its own key rather
					// than one packed block.
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_MISSION_ACCEPT_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MISSION_ACCEPT_RET instance)
		{
			// The body is serialized to memory first so its length can be written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_nMisID { get { return m_isHave_nMisID; } }
		public int nMisID { get { return m_nMisID; } set { m_nMisID = value; m_isHave_nMisID = true; } }
		public bool has_yState { get { return m_isHave_yState; } }
		public int yState { get { return m_yState; } set { m_yState = value; m_isHave_yState = true; } }
		public bool has_yQuality { get { return m_isHave_yQuality; } }
		public int yQuality { get { return m_yQuality; } set { m_yQuality = value; m_isHave_yQuality = true; } }
		public bool has_yFlag { get { return m_isHave_yFlag; } }
		public int yFlag { get { return m_yFlag; } set { m_yFlag = value; m_isHave_yFlag = true; } }
		public bool has_tAcptTime { get { return m_isHave_tAcptTime; } }
		/// <summary>
		/// tAcptTime is the only 64-bit scalar. Its setter raises has_tAcptTime like the int
		/// setters do.
		/// </summary>
		public long tAcptTime { get { return m_tAcptTime; } set { m_tAcptTime = value; m_isHave_tAcptTime = true; } }
		public List<int> nParam { get { return m_nParam; } set { m_nParam = value; } }
	}
}
