/*
 * Converts between protocol-buffers bytes and three repeated fields: two integer lists and one
 * string list, held in ObjId, TitleId and UserDef. Deserialize overloads set a read limit and call
 * Read, which appends one element per occurrence of each field. Serialize writes every element
 * under its own key, in field order 1, 2, 3. Neither Read nor Serialize checks that the three
 * lists have equal lengths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILDCHECK_UPDATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILDCHECK_UPDATE
	{
		/// <summary>
		/// Lists start empty, but the setters accept null, so Read and Serialize each guard against
		/// null lists.
		/// </summary>
		private List<int> m_ObjId = new List<int>();
		private List<int> m_TitleId = new List<int>();
		private List<string> m_UserDef = new List<string>();

		public static GC_GUILDCHECK_UPDATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILDCHECK_UPDATE());
		}

		public static GC_GUILDCHECK_UPDATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILDCHECK_UPDATE());
		}

		public static GC_GUILDCHECK_UPDATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILDCHECK_UPDATE());
		}

		public static GC_GUILDCHECK_UPDATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILDCHECK_UPDATE());
		}

		public static GC_GUILDCHECK_UPDATE Deserialize(byte[] buffer, GC_GUILDCHECK_UPDATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILDCHECK_UPDATE Deserialize(Stream stream, GC_GUILDCHECK_UPDATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILDCHECK_UPDATE DeserializeLengthDelimited(Stream stream, GC_GUILDCHECK_UPDATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILDCHECK_UPDATE DeserializeLength(Stream stream, int length, GC_GUILDCHECK_UPDATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILDCHECK_UPDATE Read(Stream stream, long limit, GC_GUILDCHECK_UPDATE instance)
		{
			// Read appends rather than clears, so deserializing into an instance that already
			// holds data adds to it.
			if (instance.ObjId == null)
				instance.ObjId = new List<int>();
			if (instance.TitleId == null)
				instance.TitleId = new List<int>();
			if (instance.UserDef == null)
				instance.UserDef = new List<string>();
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
						// Integers arrive as varints. The cast keeps the low 32 bits, so the
						// ten-byte encoding of -1 written by Serialize reads back as -1.
						instance.ObjId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.TitleId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						// Field 3 is length-delimited: ReadString reads a varint byte count, then
						// that many bytes.
						instance.UserDef.Add(ProtocolParser.ReadString(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILDCHECK_UPDATE instance)
		{
			if (instance.ObjId != null)
			{
				foreach (int v in instance.ObjId)
				{
					// A key byte is field << 3 | wire type: 8 is field 1 varint, 16 is field 2
					// varint, and 26 is (3 << 3) | 2, field 3 length-delimited.
					stream.WriteByte(8);
					// Casting a negative int to ulong sign-extends it, so -1 becomes
					// 0xFFFFFFFFFFFFFFFF and takes ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.TitleId != null)
			{
				foreach (int v in instance.TitleId)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.UserDef != null)
			{
				foreach (string v in instance.UserDef)
				{
					stream.WriteByte(26);
					// Each entry must be non-null, because Encoding.UTF8.GetBytes throws on null.
					// WriteBytes writes the byte count before the bytes.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
		}

		public static byte[] SerializeToBytes(GC_GUILDCHECK_UPDATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILDCHECK_UPDATE instance)
		{
			// Example: ObjId [5] with the other lists empty gives the body 08 05, so the output is
			// 02 08 05.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> ObjId { get { return m_ObjId; } set { m_ObjId = value; } }
		public List<int> TitleId { get { return m_TitleId; } set { m_TitleId = value; } }
		public List<string> UserDef { get { return m_UserDef; } set { m_UserDef = value; } }
	}
}
