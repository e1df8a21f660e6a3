/*
 * Decodes and encodes a message made of seven independent repeated lists, using the standard
 * protocol buffer wire format through ProtocolParser. Every Deserialize overload funnels into Read
 * with either no limit (-1, read until the stream ends) or an absolute end position. Read appends
 * one element per occurrence of a field's key. Serialize writes each list in field order, one key
 * byte plus value per element. Nothing ties the lists to each other on the wire, so their lengths
 * can differ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHALLENGE_HISTORY_Handler.ReceivePacket. Fields as used by
	/// PVEData.
	/// </summary>
	[Serializable]
	public class GC_CHALLENGE_HISTORY
	{
		/// <summary>
		/// Each list starts empty but the public setters accept null. Read replaces a null list
		/// before appending to it, and Serialize skips a null list entirely.
		/// </summary>
		private List<ulong> m_playerGuid = new List<ulong>();
		private List<int> m_rankPos = new List<int>();
		private List<uint> m_occurTime = new List<uint>();
		private List<int> m_isLose = new List<int>();
		private List<int> m_isActive = new List<int>();
		private List<string> m_name = new List<string>();
		private List<int> m_combatNum = new List<int>();

		public static GC_CHALLENGE_HISTORY Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHALLENGE_HISTORY());
		}

		public static GC_CHALLENGE_HISTORY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHALLENGE_HISTORY());
		}

		public static GC_CHALLENGE_HISTORY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHALLENGE_HISTORY());
		}

		public static GC_CHALLENGE_HISTORY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHALLENGE_HISTORY());
		}

		public static GC_CHALLENGE_HISTORY Deserialize(byte[] buffer, GC_CHALLENGE_HISTORY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHALLENGE_HISTORY Deserialize(Stream stream, GC_CHALLENGE_HISTORY instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHALLENGE_HISTORY DeserializeLengthDelimited(Stream stream, GC_CHALLENGE_HISTORY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHALLENGE_HISTORY DeserializeLength(Stream stream, int length, GC_CHALLENGE_HISTORY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHALLENGE_HISTORY Read(Stream stream, long limit, GC_CHALLENGE_HISTORY instance)
		{
			// Lists on a reused instance are not cleared, so decoding into an instance that
			// already holds data leaves the old elements in front of the new ones.
			if (instance.playerGuid == null)
				instance.playerGuid = new List<ulong>();
			if (instance.rankPos == null)
				instance.rankPos = new List<int>();
			if (instance.occurTime == null)
				instance.occurTime = new List<uint>();
			if (instance.isLose == null)
				instance.isLose = new List<int>();
			if (instance.isActive == null)
				instance.isActive = new List<int>();
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.combatNum == null)
				instance.combatNum = new List<int>();
			// A negative limit means no bound; otherwise the loop stops once Position reaches the
			// absolute end offset computed by the caller.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream is a normal finish only when unbounded. With a limit it means the
				// stream was shorter than the declared length.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is never valid in protobuf, so a zero key means the reader
					// has lost its place in the byte stream.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.playerGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Signed values travel as 64-bit varints and are truncated back. For
						// example, -1 is written as (ulong) 0xFFFFFFFFFFFFFFFF (ten varint bytes)
						// and the cast to int keeps the low 32 bits, giving -1 again.
						instance.rankPos.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.occurTime.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					case 4:
						instance.isLose.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.isActive.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						// Field 6 is length-delimited: ReadString reads a varint byte count
						// followed by that many UTF-8 bytes.
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 7:
						instance.combatNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Reached only for field numbers not handled above; the value is consumed
				// according to its wire type so the next key is read from the right position.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field value that straddles the limit leaves Position beyond it, which this check
			// turns into an error instead of a silently misread message.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHALLENGE_HISTORY instance)
		{
			if (instance.playerGuid != null)
			{
				foreach (ulong v in instance.playerGuid)
				{
					// The key byte is (field << 3) | wire type, so 8 is field 1 as a varint.
					// Likewise 16, 24, 32, 40 and 56 are fields 2, 3, 4, 5 and 7.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.rankPos != null)
			{
				foreach (int v in instance.rankPos)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.occurTime != null)
			{
				foreach (uint v in instance.occurTime)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt32(stream, v);
				}
			}
			if (instance.isLose != null)
			{
				foreach (int v in instance.isLose)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.isActive != null)
			{
				foreach (int v in instance.isActive)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// 50 is field 6 with wire type 2 (length-delimited). A null string in the list
					// makes Encoding.UTF8.GetBytes throw ArgumentNullException.
					stream.WriteByte(50);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.combatNum != null)
			{
				foreach (int v in instance.combatNum)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_CHALLENGE_HISTORY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHALLENGE_HISTORY instance)
		{
			// The whole body is encoded first because the varint length prefix has to be written
			// before it and its size depends on the body length.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> playerGuid { get { return m_playerGuid; } set { m_playerGuid = value; } }
		public List<int> rankPos { get { return m_rankPos; } set { m_rankPos = value; } }
		public List<uint> occurTime { get { return m_occurTime; } set { m_occurTime = value; } }
		public List<int> isLose { get { return m_isLose; } set { m_isLose = value; } }
		public List<int> isActive { get { return m_isActive; } set { m_isActive = value; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> combatNum { get { return m_combatNum; } set { m_combatNum = value; } }
	}
}
