/*
 * Converts a server update with an optional integer and an optional nested _FELLOW value to and
 * from protocol-buffer wire bytes. Each Deserialize overload routes into Read, and Read hands
 * field 2 to _FELLOW's own length-delimited reader. The write side mirrors this: Serialize emits
 * field 1 as a varint and field 2 through _FELLOW.SerializeLengthDelimited. Each field has a
 * presence flag that only its property setter turns on.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_FELLOW_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_FELLOW
	{
		/// <summary>
		/// Presence flags let an unset packindex be told apart from one explicitly set to 0.
		/// </summary>
		private bool m_isHave_packindex;
		private int m_packindex;
		private bool m_isHave_fellow;
		private _FELLOW m_fellow;

		public static GC_UPDATE_FELLOW Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_FELLOW());
		}

		public static GC_UPDATE_FELLOW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_FELLOW());
		}

		public static GC_UPDATE_FELLOW DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATE_FELLOW());
		}

		public static GC_UPDATE_FELLOW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_FELLOW());
		}

		public static GC_UPDATE_FELLOW Deserialize(byte[] buffer, GC_UPDATE_FELLOW instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_FELLOW Deserialize(Stream stream, GC_UPDATE_FELLOW instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_FELLOW DeserializeLengthDelimited(Stream stream, GC_UPDATE_FELLOW instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_FELLOW DeserializeLength(Stream stream, int length, GC_UPDATE_FELLOW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_FELLOW Read(Stream stream, long limit, GC_UPDATE_FELLOW instance)
		{
			// No fields are reset before reading, so values already on a passed instance survive
			// unless the stream carries that field again.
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
						// A repeated field 1 overwrites the earlier value, so the last occurrence
						// wins.
						instance.packindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Replaces any earlier fellow outright; it does not merge into the
						// existing object.
						instance.fellow = _FELLOW.DeserializeLengthDelimited(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_FELLOW instance)
		{
			// A packindex of 0 assigned through the setter is still written; an unset one is left
			// out and reads back with has_packindex false.
			if (instance.has_packindex)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.packindex);
			}
			// The choice is made on null, not on has_fellow, so assigning null sets the flag but
			// writes nothing.
			if (instance.fellow != null)
			{
				// 18 is (2 << 3) | 2, field 2 with length-delimited wire type; the nested body
				// follows its own varint byte count.
				stream.WriteByte(18);
				_FELLOW.SerializeLengthDelimited(stream, instance.fellow);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_FELLOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_FELLOW instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_packindex { get { return m_isHave_packindex; } }
		/// <summary>
		/// The setter turns the flag on, and no member turns it off again.
		/// </summary>
		public int packindex { get { return m_packindex; } set { m_packindex = value; m_isHave_packindex = true; } }
		public bool has_fellow { get { return m_isHave_fellow; } }
		public _FELLOW fellow { get { return m_fellow; } set { m_fellow = value; m_isHave_fellow = true; } }
	}
}
