/*
 * Converts a server update carrying an optional social-type integer and a list of _GROUP_MEMBER
 * entries to and from protocol-buffer wire bytes. Deserialize overloads route into Read, which
 * takes field 1 as a varint and reads each field-2 occurrence through
 * _GROUP_MEMBER.DeserializeLengthDelimited. Serialize writes the type only when its flag is set,
 * then one length-delimited entry per member. Because members are appended, a reused instance
 * keeps its earlier entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST_Handler.ReceivePacket.
	/// Fields as used by Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST
	{
		/// <summary>
		/// The flag records whether updatesocialtype was ever assigned; the list has no flag and is
		/// always written from its contents.
		/// </summary>
		private bool m_isHave_updatesocialtype;
		private int m_updatesocialtype;
		/// <summary>
		/// Starts empty, so a message with no members writes nothing for field 2.
		/// </summary>
		private List<_GROUP_MEMBER> m_members = new List<_GROUP_MEMBER>();

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST());
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST());
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST());
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST());
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST Deserialize(byte[] buffer, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST Deserialize(Stream stream, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST DeserializeLengthDelimited(Stream stream, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			// Reading the length consumes the prefix, so Position is already at the body when the
			// limit is computed.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST DeserializeLength(Stream stream, int length, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST Read(Stream stream, long limit, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			// The setter accepts null; the list is rebuilt here so Add never fails.
			if (instance.members == null)
				instance.members = new List<_GROUP_MEMBER>();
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
						// If field 1 appears twice, the second value overwrites the first.
						instance.updatesocialtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each nested member is read within its own length prefix, leaving the
						// stream at the next key of this message.
						instance.members.Add(_GROUP_MEMBER.DeserializeLengthDelimited(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested read that ends beyond this message's limit shows up here as a position
			// mismatch.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			if (instance.has_updatesocialtype)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.updatesocialtype);
			}
			// A null list writes nothing, the same as an empty one.
			if (instance.members != null)
			{
				foreach (_GROUP_MEMBER v in instance.members)
				{
					// 18 (0x12) is field 2 with length-delimited type. With type 2 and two members
					// the output is 08 02 12 len1 body1 12 len2 body2.
					stream.WriteByte(18);
					_GROUP_MEMBER.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_updatesocialtype { get { return m_isHave_updatesocialtype; } }
		public int updatesocialtype { get { return m_updatesocialtype; } set { m_updatesocialtype = value; m_isHave_updatesocialtype = true; } }
		/// <summary>
		/// Replacing the list changes what Serialize writes; it is not copied.
		/// </summary>
		public List<_GROUP_MEMBER> members { get { return m_members; } set { m_members = value; } }
	}
}
