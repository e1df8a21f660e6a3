/*
 * Carries a message of eight optional scalar fields plus a repeated int list, converting it to and
 * from protobuf wire bytes through SilentOrbit's ProtocolParser. Deserialize overloads pick a byte
 * source and end limit and share Read, which assigns scalars through their setters and adds each
 * list element as it arrives. Serialize writes set scalars in field order 1 to 8 and then one
 * tagged entry per list element; the length-delimited pair prefixes that body with its byte count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BIGWORLDPVP_PRE_RET_LIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_BIGWORLDPVP_PRE_RET_LIST
	{
		private bool m_isHave_state;
		private int m_state;
		private bool m_isHave_teamGuid;
		private ulong m_teamGuid;
		private bool m_isHave_group;
		private int m_group;
		private bool m_isHave_lastGroup;
		private int m_lastGroup;
		private bool m_isHave_score;
		private int m_score;
		private bool m_isHave_turnNum;
		private int m_turnNum;
		private bool m_isHave_leftMatchTimes;
		private int m_leftMatchTimes;
		private bool m_isHave_beginMatchTime;
		private ulong m_beginMatchTime;
		/// <summary>
		/// The list starts empty rather than null and has no presence flag; its count alone shows
		/// whether any flags were sent.
		/// </summary>
		private List<int> m_winFlags = new List<int>();
		public static GC_BIGWORLDPVP_PRE_RET_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BIGWORLDPVP_PRE_RET_LIST());
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BIGWORLDPVP_PRE_RET_LIST());
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_BIGWORLDPVP_PRE_RET_LIST());
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BIGWORLDPVP_PRE_RET_LIST());
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST Deserialize(byte[] buffer, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST Deserialize(Stream stream, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST DeserializeLengthDelimited(Stream stream, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BIGWORLDPVP_PRE_RET_LIST DeserializeLength(Stream stream, int length, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BIGWORLDPVP_PRE_RET_LIST Read(Stream stream, long limit, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			// The public setter can replace the list with null, so Read restores an empty one
			// before any element is added.
			if (instance.winFlags == null)
				instance.winFlags = new List<int>();
			// With limit -1 the first condition holds on every pass, so only end of stream ends
			// the loop.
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
						instance.state = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Field 2 keeps the full 64-bit value; the int fields truncate to their
						// low 32 bits instead.
						instance.teamGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.group = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.lastGroup = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.score = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.turnNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.leftMatchTimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.beginMatchTime = ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						// Each element arrives under its own field-9 key, so a list of n values
						// takes n keys on the wire.
						instance.winFlags.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Fields outside 1 to 9 are consumed by wire type and dropped, so the next key is
				// read from the right position.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			if (instance.has_state)
			{
				// One tag byte covers field numbers up to 15 (15 shifted left three, with wire
				// type 7, is 127); 8 through 64 here are fields 1 to 8 with wire type 0.
				stream.WriteByte(8);
				// Negative ints sign-extend to 64 bits and so occupy ten varint bytes, while
				// values under 128 take one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.state);
			}
			if (instance.has_teamGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.teamGuid);
			}
			if (instance.has_group)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.group);
			}
			if (instance.has_lastGroup)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.lastGroup);
			}
			if (instance.has_score)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.score);
			}
			if (instance.has_turnNum)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.turnNum);
			}
			if (instance.has_leftMatchTimes)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.leftMatchTimes);
			}
			if (instance.has_beginMatchTime)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, instance.beginMatchTime);
			}
			// A null list and an empty list both write nothing, and both read back as an empty
			// list.
			if (instance.winFlags != null)
			{
				foreach (int v in instance.winFlags)
				{
					// Tag 72 is field 9 with wire type 0; winFlags of 1 and 0 write as 48 01 48
					// 00.
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BIGWORLDPVP_PRE_RET_LIST instance)
		{
			// The body is serialized into memory first because its byte count must be written
			// ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_state { get { return m_isHave_state; } }
		public int state { get { return m_state; } set { m_state = value; m_isHave_state = true; } }
		public bool has_teamGuid { get { return m_isHave_teamGuid; } }
		public ulong teamGuid { get { return m_teamGuid; } set { m_teamGuid = value; m_isHave_teamGuid = true; } }
		public bool has_group { get { return m_isHave_group; } }
		public int group { get { return m_group; } set { m_group = value; m_isHave_group = true; } }
		public bool has_lastGroup { get { return m_isHave_lastGroup; } }
		public int lastGroup { get { return m_lastGroup; } set { m_lastGroup = value; m_isHave_lastGroup = true; } }
		public bool has_score { get { return m_isHave_score; } }
		public int score { get { return m_score; } set { m_score = value; m_isHave_score = true; } }
		public bool has_turnNum { get { return m_isHave_turnNum; } }
		public int turnNum { get { return m_turnNum; } set { m_turnNum = value; m_isHave_turnNum = true; } }
		public bool has_leftMatchTimes { get { return m_isHave_leftMatchTimes; } }
		public int leftMatchTimes { get { return m_leftMatchTimes; } set { m_leftMatchTimes = value; m_isHave_leftMatchTimes = true; } }
		public bool has_beginMatchTime { get { return m_isHave_beginMatchTime; } }
		public ulong beginMatchTime { get { return m_beginMatchTime; } set { m_beginMatchTime = value; m_isHave_beginMatchTime = true; } }
		/// <summary>
		/// Replacing the list is allowed, including with null, which Serialize skips and Read
		/// replaces.
		/// </summary>
		public List<int> winFlags { get { return m_winFlags; } set { m_winFlags = value; } }
	}
}
