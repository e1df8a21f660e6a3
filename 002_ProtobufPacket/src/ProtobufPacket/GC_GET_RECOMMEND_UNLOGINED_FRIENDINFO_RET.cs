/*
 * Carries a repeated list of FriendInfo records plus an optional int id, encoded as protobuf
 * fields 1 and 2 through ProtocolParser. Decoding always goes through Read. The public overloads
 * only choose the target instance (a new one or the caller's) and the stop point (end of stream,
 * or Position plus an explicit or prefixed length). Encoding writes every list entry, then id only
 * if its setter has run. The length-delimited forms wrap that output with a varint byte count so
 * several messages can share one stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET
	{
		/// <summary>
		/// An empty list encodes to no bytes at all. On decode it simply stays empty, so an empty
		/// list and a missing field look the same.
		/// </summary>
		private List<FriendInfo> m_friendslist = new List<FriendInfo>();
		/// <summary>
		/// Becomes true the first time id is assigned, including by Read, and nothing resets it.
		/// </summary>
		private bool m_isHave_id;
		private int m_id;

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET());
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET());
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET());
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET());
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET Deserialize(byte[] buffer, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET Deserialize(Stream stream, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET DeserializeLengthDelimited(Stream stream, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			// The prefix counts only the body bytes. E.g. a prefix of 7 read at offset 0 leaves
			// Position at 1, so Read stops at limit 8.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET DeserializeLength(Stream stream, int length, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET Read(Stream stream, long limit, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			// Guards the Add below against a list that was nulled through the setter.
			if (instance.friendslist == null)
				instance.friendslist = new List<FriendInfo>();
			while (limit < 0 || stream.Position < limit)
			{
				// Reading one byte first lets a clean end of stream (-1) be told apart from a key
				// cut short partway.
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
						// Entries are appended in stream order. Decoding into an instance that
						// already holds friends therefore keeps the old ones ahead of the new.
						instance.friendslist.Add(FriendInfo.DeserializeLengthDelimited(stream));
						continue;
					case 2:
						// If field 2 appears more than once, each later value overwrites the
						// earlier one.
						instance.id = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This check runs only for bounded reads. An unbounded read just stops at end of
			// stream.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			if (instance.friendslist != null)
			{
				foreach (FriendInfo v in instance.friendslist)
				{
					// Key 10 marks field 1 as length-delimited. FriendInfo then writes its own
					// length and body.
					stream.WriteByte(10);
					FriendInfo.SerializeLengthDelimited(stream, v);
				}
			}
			// id is written only once its setter has run, so a default 0 that was never assigned
			// is left out.
			if (instance.has_id)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.id);
			}
		}

		public static byte[] SerializeToBytes(GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET instance)
		{
			// A body shorter than 128 bytes gets a one-byte varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<FriendInfo> friendslist { get { return m_friendslist; } set { m_friendslist = value; } }
		public bool has_id { get { return m_isHave_id; } }
		public int id { get { return m_id; } set { m_id = value; m_isHave_id = true; } }
	}
}
