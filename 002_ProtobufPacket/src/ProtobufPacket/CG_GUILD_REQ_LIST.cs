/*
 * Carries one optional 64-bit requester and converts it to and from a protocol buffer message
 * whose only recognized field is varint field 1, using SilentOrbit's ProtocolParser. The
 * Deserialize overloads pick the source and the optional bound, then delegate to Read. Serialize
 * emits the field only when the presence flag set by the requester setter is true, and the
 * byte-array and length-prefixed writers wrap it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GUILD_REQ_LIST_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.SkillsAndFamily.
	/// </summary>
	[Serializable]
	public class CG_GUILD_REQ_LIST
	{
		/// <summary>
		/// Controls whether Serialize writes requester; only the setter sets it.
		/// </summary>
		private bool m_isHave_requester;
		private ulong m_requester;

		public static CG_GUILD_REQ_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GUILD_REQ_LIST());
		}

		public static CG_GUILD_REQ_LIST DeserializeLengthDelimited(Stream stream)
		{
			// Allocates a new instance, then reads the length prefix and parses exactly that many
			// bytes.
			return DeserializeLengthDelimited(stream, new CG_GUILD_REQ_LIST());
		}

		public static CG_GUILD_REQ_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_GUILD_REQ_LIST());
		}

		public static CG_GUILD_REQ_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GUILD_REQ_LIST());
		}

		public static CG_GUILD_REQ_LIST Deserialize(byte[] buffer, CG_GUILD_REQ_LIST instance)
		{
			// Parses the entire array as one message, with no bound.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GUILD_REQ_LIST Deserialize(Stream stream, CG_GUILD_REQ_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GUILD_REQ_LIST DeserializeLengthDelimited(Stream stream, CG_GUILD_REQ_LIST instance)
		{
			// The body starts right after the prefix, so the bound is measured from there.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GUILD_REQ_LIST DeserializeLength(Stream stream, int length, CG_GUILD_REQ_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GUILD_REQ_LIST Read(Stream stream, long limit, CG_GUILD_REQ_LIST instance)
		{
			// With a bound, the loop stops once Position reaches the limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// An unbounded read treats end of stream as the message's end.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// No valid protocol buffer field uses number 0.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each occurrence of field 1 overwrites requester.
						instance.requester = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields this class does not know are skipped by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Fires if a field's bytes ran past the bound instead of ending on it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILD_REQ_LIST instance)
		{
			if (instance.has_requester)
			{
				// 8 is (field 1 << 3) | varint type. A requester of 128 is written as 8, 0x80,
				// 0x01.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.requester);
			}
		}

		public static byte[] SerializeToBytes(CG_GUILD_REQ_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// Returns only the bytes written, which is empty when nothing was set.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_REQ_LIST instance)
		{
			// Building the body first yields the length that the prefix needs.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_requester { get { return m_isHave_requester; } }
		/// <summary>
		/// The setter stores the value and raises the presence flag.
		/// </summary>
		public ulong requester { get { return m_requester; } set { m_requester = value; m_isHave_requester = true; } }
	}
}
