/*
 * Encodes and decodes a message of five repeated fields: a ulong Guid list, a string Name list,
 * and Level, Prof and Com integer lists. Read appends each decoded value to the list chosen by its
 * field number. Serialize writes the lists back in field order with one key per element, sending
 * names as length-delimited UTF-8. Nothing links the lists to one another beyond their order, and
 * their lengths are not compared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by TeamController.
	/// </summary>
	[Serializable]
	public class GC_NEAR_PLAYERLIST
	{
		/// <summary>
		/// Each list starts empty, but its public setter also accepts null.
		/// </summary>
		private List<ulong> m_Guid = new List<ulong>();
		private List<string> m_Name = new List<string>();
		private List<int> m_Level = new List<int>();
		private List<int> m_Prof = new List<int>();
		private List<int> m_Com = new List<int>();

		public static GC_NEAR_PLAYERLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_NEAR_PLAYERLIST());
		}

		public static GC_NEAR_PLAYERLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_NEAR_PLAYERLIST());
		}

		public static GC_NEAR_PLAYERLIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_NEAR_PLAYERLIST());
		}

		public static GC_NEAR_PLAYERLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_NEAR_PLAYERLIST());
		}

		/// <summary>
		/// The MemoryStream covers the whole array and is disposed when Read returns.
		/// </summary>
		public static GC_NEAR_PLAYERLIST Deserialize(byte[] buffer, GC_NEAR_PLAYERLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_NEAR_PLAYERLIST Deserialize(Stream stream, GC_NEAR_PLAYERLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_NEAR_PLAYERLIST DeserializeLengthDelimited(Stream stream, GC_NEAR_PLAYERLIST instance)
		{
			// The varint prefix gives the body's byte count. Read must end exactly that many bytes
			// after the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_NEAR_PLAYERLIST DeserializeLength(Stream stream, int length, GC_NEAR_PLAYERLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_NEAR_PLAYERLIST Read(Stream stream, long limit, GC_NEAR_PLAYERLIST instance)
		{
			// Restores any list a caller nulled, so the appends below never meet a null list.
			if (instance.Guid == null)
				instance.Guid = new List<ulong>();
			if (instance.Name == null)
				instance.Name = new List<string>();
			if (instance.Level == null)
				instance.Level = new List<int>();
			if (instance.Prof == null)
				instance.Prof = new List<int>();
			if (instance.Com == null)
				instance.Com = new List<int>();
			// With a negative limit the loop runs until ReadByte reports the end of the stream,
			// and Position is not read here.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Under a limit, an early end of the stream signals a truncated body.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field 0 is invalid in protocol buffers, so the stream is treated as
						// corrupt.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Guid keeps the full 64-bit varint without any cast.
						instance.Guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Name is read as a length-delimited UTF-8 string, the counterpart of the
						// WriteBytes call in Serialize.
						instance.Name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						// Level, Prof and Com keep only the low 32 bits of each varint, so 2^32 +
						// 7 would read as 7.
						instance.Level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.Prof.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.Com.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Fields 6 and above are skipped according to their wire type instead of causing
				// an error.
				ProtocolParser.SkipKey(stream, key);
			}
			// A final value that crossed the limit leaves Position past it, and that is reported
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_NEAR_PLAYERLIST instance)
		{
			// Null and empty lists both produce no bytes, so a reader cannot tell them apart.
			if (instance.Guid != null)
			{
				foreach (ulong v in instance.Guid)
				{
					// Key 8 is field 1 with wire type 0.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.Name != null)
			{
				foreach (string v in instance.Name)
				{
					// Key 18 is field 2 with wire type 2 (length-delimited). A null name makes
					// Encoding.UTF8.GetBytes throw ArgumentNullException.
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.Level != null)
			{
				foreach (int v in instance.Level)
				{
					stream.WriteByte(24);
					// A negative level is widened to 64 bits and written as ten bytes. Read's int
					// cast restores it.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Prof != null)
			{
				foreach (int v in instance.Prof)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Com != null)
			{
				foreach (int v in instance.Com)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_NEAR_PLAYERLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_NEAR_PLAYERLIST instance)
		{
			// The message is built in memory first so its length is known before the prefix is
			// written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Replacing a list here swaps the whole reference. Serialize and Read both handle a null
		/// value.
		/// </summary>
		public List<ulong> Guid { get { return m_Guid; } set { m_Guid = value; } }
		public List<string> Name { get { return m_Name; } set { m_Name = value; } }
		public List<int> Level { get { return m_Level; } set { m_Level = value; } }
		public List<int> Prof { get { return m_Prof; } set { m_Prof = value; } }
		public List<int> Com { get { return m_Com; } set { m_Com = value; } }
	}
}
