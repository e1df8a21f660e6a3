/*
 * Converts an item-update message between object form and protobuf wire bytes. The message has
 * three optional scalars and one embedded _ITEM message. Deserialize overloads pick a limit and a
 * target and call Read, which dispatches on field number. For field 4, Read hands the stream to
 * _ITEM's own length-delimited reader. Serialize writes the flagged scalars and then the nested
 * item, if any, behind its length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATEITEM_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATEITEM
	{
		/// <summary>
		/// Presence flags are set only by the property setters.
		/// </summary>
		private bool m_isHave_packtype;
		private int m_packtype;
		private bool m_isHave_packindex;
		private int m_packindex;
		private bool m_isHave_packdirty;
		private bool m_packdirty;
		private bool m_isHave_item;
		/// <summary>
		/// m_isHave_item is also set when item is assigned null, but Serialize looks at the
		/// reference, not this flag.
		/// </summary>
		private _ITEM m_item;

		public static GC_UPDATEITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATEITEM());
		}

		public static GC_UPDATEITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATEITEM());
		}

		public static GC_UPDATEITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATEITEM());
		}

		public static GC_UPDATEITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATEITEM());
		}

		public static GC_UPDATEITEM Deserialize(byte[] buffer, GC_UPDATEITEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATEITEM Deserialize(Stream stream, GC_UPDATEITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATEITEM DeserializeLengthDelimited(Stream stream, GC_UPDATEITEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATEITEM DeserializeLength(Stream stream, int length, GC_UPDATEITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATEITEM Read(Stream stream, long limit, GC_UPDATEITEM instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// A key longer than one byte is completed inside ReadKey; the switch relies only
				// on key.Field.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.packtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.packindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// packdirty is read with ReadBool, the counterpart of WriteBool in
						// Serialize.
						instance.packdirty = ProtocolParser.ReadBool(stream);
						continue;
					case 4:
						// _ITEM reads its own length prefix and stops at that boundary, so the
						// outer loop resumes right after the nested bytes. A repeated field 4
						// replaces the earlier item rather than merging into it.
						instance.item = _ITEM.DeserializeLengthDelimited(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a nested or scalar value that ran past the outer limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATEITEM instance)
		{
			if (instance.has_packtype)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.packtype);
			}
			if (instance.has_packindex)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.packindex);
			}
			if (instance.has_packdirty)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteBool(stream, instance.packdirty);
			}
			// The item is written whenever it is non-null, regardless of has_item.
			if (instance.item != null)
			{
				// 34 is (field 4 << 3) | wire type 2 (length-delimited), matching the prefix
				// _ITEM.SerializeLengthDelimited writes next.
				stream.WriteByte(34);
				_ITEM.SerializeLengthDelimited(stream, instance.item);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATEITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATEITEM instance)
		{
			// The whole message is serialized to memory first, so the prefix holds the exact byte
			// count.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_packtype { get { return m_isHave_packtype; } }
		public int packtype { get { return m_packtype; } set { m_packtype = value; m_isHave_packtype = true; } }
		public bool has_packindex { get { return m_isHave_packindex; } }
		public int packindex { get { return m_packindex; } set { m_packindex = value; m_isHave_packindex = true; } }
		public bool has_packdirty { get { return m_isHave_packdirty; } }
		public bool packdirty { get { return m_packdirty; } set { m_packdirty = value; m_isHave_packdirty = true; } }
		public bool has_item { get { return m_isHave_item; } }
		public _ITEM item { get { return m_item; } set { m_item = value; m_isHave_item = true; } }
	}
}
