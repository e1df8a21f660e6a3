/*
 * Encodes and decodes a message whose only content is a repeated int field, number 1, holding
 * authority values in the order they were sent. Every Deserialize overload funnels into Read,
 * which appends each field-1 varint to the authority list and skips all other fields. Serialize
 * writes one key and value pair per list entry. An empty or null list produces a zero-length
 * message, which Read turns back into an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by Guild.
	/// </summary>
	[Serializable]
	public class GC_GUILD_UPDATE_AUTHORITY
	{
		/// <summary>
		/// The list starts out empty, so a message with no field 1 still reads back as an empty,
		/// non-null list.
		/// </summary>
		private List<int> m_authority = new List<int>();

		public static GC_GUILD_UPDATE_AUTHORITY Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILD_UPDATE_AUTHORITY());
		}

		public static GC_GUILD_UPDATE_AUTHORITY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILD_UPDATE_AUTHORITY());
		}

		public static GC_GUILD_UPDATE_AUTHORITY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILD_UPDATE_AUTHORITY());
		}

		public static GC_GUILD_UPDATE_AUTHORITY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILD_UPDATE_AUTHORITY());
		}

		/// <summary>
		/// Reading into a given instance appends to its authority list, so any entries already
		/// present stay in front of the new ones.
		/// </summary>
		public static GC_GUILD_UPDATE_AUTHORITY Deserialize(byte[] buffer, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILD_UPDATE_AUTHORITY Deserialize(Stream stream, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILD_UPDATE_AUTHORITY DeserializeLengthDelimited(Stream stream, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILD_UPDATE_AUTHORITY DeserializeLength(Stream stream, int length, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILD_UPDATE_AUTHORITY Read(Stream stream, long limit, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			// The property may have been set to null by a caller, so the list is rebuilt before
			// the first Add.
			if (instance.authority == null)
				instance.authority = new List<int>();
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
						// Values arrive one per key, and the int cast keeps the low 32 bits of the
						// decoded 64-bit varint.
						instance.authority.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that runs past the limit leaves Position beyond it, which is caught here
			// rather than silently read into the next message.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			if (instance.authority != null)
			{
				foreach (int v in instance.authority)
				{
					// Key byte 8 is field 1 with the varint wire type; negative values are
					// sign-extended to ten bytes by the ulong cast.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_GUILD_UPDATE_AUTHORITY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_UPDATE_AUTHORITY instance)
		{
			// Buffering the body first gives its length for the varint prefix that
			// DeserializeLengthDelimited expects.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> authority { get { return m_authority; } set { m_authority = value; } }
	}
}
