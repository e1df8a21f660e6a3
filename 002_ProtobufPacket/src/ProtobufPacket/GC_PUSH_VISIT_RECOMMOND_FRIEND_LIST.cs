/*
 * Holds a repeated list of FriendInfo entries and converts it to and from the protocol buffer wire
 * format using SilentOrbit's ProtocolParser. Every Deserialize overload ends in Read, passing
 * either -1 (read to end of stream) or an absolute byte limit built from a length prefix or an
 * explicit length. Overloads without an instance create a new object; the others fill the caller's
 * object. Serialize writes each element as tag 10 followed by a length-delimited FriendInfo body,
 * and SerializeLengthDelimited builds that body in memory first so its size can be written ahead
 * of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST
	{
		/// <summary>
		/// Starts as an empty list, but the public setter can replace it with null; both Read and
		/// Serialize tolerate that.
		/// </summary>
		private List<FriendInfo> m_friendslist = new List<FriendInfo>();

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: a stream at Position 40 with length 12 gives limit 52, and
			// Read must stop at exactly byte 52. The stream has to report Position.
			return Read(stream, stream.Position + length, new GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST Deserialize(byte[] buffer, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST Deserialize(Stream stream, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST DeserializeLengthDelimited(Stream stream, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			// The varint length prefix is consumed before Position is sampled, so the limit covers
			// only the body bytes that follow the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST DeserializeLength(Stream stream, int length, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST Read(Stream stream, long limit, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			// Replaces a list nulled through the setter. An existing list is kept and new entries
			// are appended to it, so reading into a reused instance accumulates friends.
			if (instance.friendslist == null)
				instance.friendslist = new List<FriendInfo>();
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
						// The nested reader takes its own length prefix off the stream. It must
						// leave the stream just past that element so the loop reads the next key.
						instance.friendslist.Add(FriendInfo.DeserializeLengthDelimited(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			if (instance.friendslist != null)
			{
				foreach (FriendInfo v in instance.friendslist)
				{
					// 10 is (1 << 3) | 2: field 1 with wire type 2, length-delimited.
					stream.WriteByte(10);
					FriendInfo.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<FriendInfo> friendslist { get { return m_friendslist; } set { m_friendslist = value; } }
	}
}
