/*
 * Carries an integer state and two lists of nested _GUILD_DRAGON_LIST_ITEM messages, selfItem
 * (field 2) and finalList (field 3), in protocol buffer form. Read walks the keys and passes each
 * nested entry to _GUILD_DRAGON_LIST_ITEM.DeserializeLengthDelimited on the shared stream.
 * Serialize writes the key byte for each item and then has the item write its own length-prefixed
 * body. During a read the lists are only appended to, never replaced, so reading into the same
 * instance twice accumulates items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by GuildZhulongLogic.
	/// </summary>
	[Serializable]
	public class GC_GUILD_RET_DRAGON_LIST
	{
		private bool m_isHave_nState;
		private int m_nState;
		/// <summary>
		/// The list starts out empty, but the public setter accepts null, which is why Read and
		/// Serialize both check for null.
		/// </summary>
		private List<_GUILD_DRAGON_LIST_ITEM> m_selfItem = new List<_GUILD_DRAGON_LIST_ITEM>();
		private List<_GUILD_DRAGON_LIST_ITEM> m_finalList = new List<_GUILD_DRAGON_LIST_ITEM>();

		public static GC_GUILD_RET_DRAGON_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILD_RET_DRAGON_LIST());
		}

		public static GC_GUILD_RET_DRAGON_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILD_RET_DRAGON_LIST());
		}

		public static GC_GUILD_RET_DRAGON_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILD_RET_DRAGON_LIST());
		}

		public static GC_GUILD_RET_DRAGON_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILD_RET_DRAGON_LIST());
		}

		public static GC_GUILD_RET_DRAGON_LIST Deserialize(byte[] buffer, GC_GUILD_RET_DRAGON_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILD_RET_DRAGON_LIST Deserialize(Stream stream, GC_GUILD_RET_DRAGON_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILD_RET_DRAGON_LIST DeserializeLengthDelimited(Stream stream, GC_GUILD_RET_DRAGON_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILD_RET_DRAGON_LIST DeserializeLength(Stream stream, int length, GC_GUILD_RET_DRAGON_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILD_RET_DRAGON_LIST Read(Stream stream, long limit, GC_GUILD_RET_DRAGON_LIST instance)
		{
			// A null list is replaced with an empty one before the loop, so the Add calls below
			// always have a list; a list that already has items keeps them.
			if (instance.selfItem == null)
				instance.selfItem = new List<_GUILD_DRAGON_LIST_ITEM>();
			if (instance.finalList == null)
				instance.finalList = new List<_GUILD_DRAGON_LIST_ITEM>();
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
						// State is a varint truncated to int, so a negative value written by
						// Serialize comes back unchanged.
						instance.nState = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each occurrence of field 2 adds one item: three field-2 entries in the
						// bytes add three elements to selfItem, in the order they arrive.
						instance.selfItem.Add(_GUILD_DRAGON_LIST_ITEM.DeserializeLengthDelimited(stream));
						continue;
					case 3:
						// finalList fills the same way from field 3; entries of the two lists may
						// be interleaved in the bytes without changing the order within either
						// list.
						instance.finalList.Add(_GUILD_DRAGON_LIST_ITEM.DeserializeLengthDelimited(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested item that read beyond the outer limit appears here as Position past the
			// limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_RET_DRAGON_LIST instance)
		{
			if (instance.has_nState)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nState);
			}
			// A null list and an empty list both write nothing, and both read back as an empty
			// list.
			if (instance.selfItem != null)
			{
				foreach (_GUILD_DRAGON_LIST_ITEM v in instance.selfItem)
				{
					// 18 is field 2 with wire type 2; each element gets its own key, so n items
					// produce n keys.
					stream.WriteByte(18);
					_GUILD_DRAGON_LIST_ITEM.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.finalList != null)
			{
				foreach (_GUILD_DRAGON_LIST_ITEM v in instance.finalList)
				{
					// 26 is field 3 with wire type 2.
					stream.WriteByte(26);
					_GUILD_DRAGON_LIST_ITEM.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_GUILD_RET_DRAGON_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_RET_DRAGON_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_nState { get { return m_isHave_nState; } }
		public int nState { get { return m_nState; } set { m_nState = value; m_isHave_nState = true; } }
		public List<_GUILD_DRAGON_LIST_ITEM> selfItem { get { return m_selfItem; } set { m_selfItem = value; } }
		public List<_GUILD_DRAGON_LIST_ITEM> finalList { get { return m_finalList; } set { m_finalList = value; } }
	}
}
