/*
 * Describes a group with an optional id, name and member counts plus a repeated list of player
 * ids, and converts it to and from the protocol buffer wire format through ProtocolParser. All
 * Deserialize overloads reach Read, which fills fields by number until the stream end or a byte
 * limit. Serialize writes the scalars in field order and then one entry per player id. Presence
 * flags raised in the setters track the scalars, except the name, which Serialize writes whenever
 * it is non-null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GET_GROUP_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GET_GROUP_INFO
	{
		private bool m_isHave_id;
		private int m_id;
		private bool m_isHave_groupName;
		/// <summary>
		/// Stays null until assigned, either by the setter or by Read from field 2.
		/// </summary>
		private string m_groupName;
		private bool m_isHave_maxMemberNum;
		private int m_maxMemberNum;
		private bool m_isHave_curMemberNum;
		private int m_curMemberNum;
		/// <summary>
		/// Can be replaced with null through the setter; Read re-creates it before appending.
		/// </summary>
		private List<ulong> m_playerGuids = new List<ulong>();

		public static GC_GET_GROUP_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GET_GROUP_INFO());
		}

		public static GC_GET_GROUP_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GET_GROUP_INFO());
		}

		public static GC_GET_GROUP_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GET_GROUP_INFO());
		}

		public static GC_GET_GROUP_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GET_GROUP_INFO());
		}

		/// <summary>
		/// Decoded ids are appended to any already held in instance.playerGuids rather than
		/// replacing them.
		/// </summary>
		public static GC_GET_GROUP_INFO Deserialize(byte[] buffer, GC_GET_GROUP_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GET_GROUP_INFO Deserialize(Stream stream, GC_GET_GROUP_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GET_GROUP_INFO DeserializeLengthDelimited(Stream stream, GC_GET_GROUP_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GET_GROUP_INFO DeserializeLength(Stream stream, int length, GC_GET_GROUP_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GET_GROUP_INFO Read(Stream stream, long limit, GC_GET_GROUP_INFO instance)
		{
			// Guarantees a list exists so that the Add for field 5 has something to append to.
			if (instance.playerGuids == null)
				instance.playerGuids = new List<ulong>();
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
						instance.id = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Field 2 is length-delimited: ReadString reads a byte count and then
						// decodes that many bytes as UTF-8 text.
						instance.groupName = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.maxMemberNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.curMemberNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						// Each field-5 entry adds one guid, preserving stream order; repeated ids
						// are kept as duplicates.
						instance.playerGuids.Add(ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A last field that straddled the limit leaves the position past it and is rejected
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GET_GROUP_INFO instance)
		{
			if (instance.has_id)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.id);
			}
			// Tests the string for null rather than has_groupName, so an empty name is written as
			// key 18 with length 0, while a name set to null is skipped even though has_groupName
			// is true.
			if (instance.groupName != null)
			{
				// 18 is field 2 with wire type 2 (length-delimited), computed as 2 << 3 | 2.
				stream.WriteByte(18);
				// WriteBytes writes the UTF-8 byte count before the bytes, and that count exceeds
				// the character count for non-ASCII names.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.groupName));
			}
			if (instance.has_maxMemberNum)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxMemberNum);
			}
			if (instance.has_curMemberNum)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.curMemberNum);
			}
			if (instance.playerGuids != null)
			{
				foreach (ulong v in instance.playerGuids)
				{
					// 40 is field 5 with wire type 0. The ids are already unsigned, so they are
					// written without a cast.
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_GET_GROUP_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GET_GROUP_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_id { get { return m_isHave_id; } }
		public int id { get { return m_id; } set { m_id = value; m_isHave_id = true; } }
		public bool has_groupName { get { return m_isHave_groupName; } }
		/// <summary>
		/// Setting null still raises has_groupName, though Serialize then writes nothing for the
		/// name.
		/// </summary>
		public string groupName { get { return m_groupName; } set { m_groupName = value; m_isHave_groupName = true; } }
		public bool has_maxMemberNum { get { return m_isHave_maxMemberNum; } }
		public int maxMemberNum { get { return m_maxMemberNum; } set { m_maxMemberNum = value; m_isHave_maxMemberNum = true; } }
		public bool has_curMemberNum { get { return m_isHave_curMemberNum; } }
		public int curMemberNum { get { return m_curMemberNum; } set { m_curMemberNum = value; m_isHave_curMemberNum = true; } }
		public List<ulong> playerGuids { get { return m_playerGuids; } set { m_playerGuids = value; } }
	}
}
