/*
 * Carries seven repeated fields, stored as independent lists: 64-bit player IDs, UTF-8 names and
 * five lists of 32-bit integers. Read first replaces any null list with an empty one. It then
 * appends each value to the list chosen by its field number, so values of one field keep their
 * wire order even when fields interleave. Serialize writes the lists back field by field, each
 * value with its own key, and skips null lists. Nothing here checks that the lists have equal
 * lengths, so any pairing of entries by index rests on how the lists were filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHALLENGERANKLIST_Handler.ReceivePacket. Fields as used by
	/// PVEData.
	/// </summary>
	[Serializable]
	public class GC_CHALLENGERANKLIST
	{
		/// <summary>
		/// Each list starts empty, so a new instance serializes to zero bytes without any setup.
		/// </summary>
		private List<ulong> m_playerGuid = new List<ulong>();
		private List<string> m_name = new List<string>();
		private List<int> m_pos = new List<int>();
		private List<int> m_combatNum = new List<int>();
		private List<int> m_level = new List<int>();
		private List<int> m_profession = new List<int>();
		private List<int> m_fairy = new List<int>();

		public static GC_CHALLENGERANKLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHALLENGERANKLIST());
		}

		public static GC_CHALLENGERANKLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHALLENGERANKLIST());
		}

		public static GC_CHALLENGERANKLIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHALLENGERANKLIST());
		}

		public static GC_CHALLENGERANKLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHALLENGERANKLIST());
		}

		/// <summary>
		/// Lists are not cleared first, so reusing an instance appends new entries after the old
		/// ones: two entries in a list before and three in the buffer gives five.
		/// </summary>
		public static GC_CHALLENGERANKLIST Deserialize(byte[] buffer, GC_CHALLENGERANKLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHALLENGERANKLIST Deserialize(Stream stream, GC_CHALLENGERANKLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHALLENGERANKLIST DeserializeLengthDelimited(Stream stream, GC_CHALLENGERANKLIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHALLENGERANKLIST DeserializeLength(Stream stream, int length, GC_CHALLENGERANKLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHALLENGERANKLIST Read(Stream stream, long limit, GC_CHALLENGERANKLIST instance)
		{
			// The setters accept null, so each list is recreated here before the Add calls in the
			// loop reach it.
			if (instance.playerGuid == null)
				instance.playerGuid = new List<ulong>();
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.pos == null)
				instance.pos = new List<int>();
			if (instance.combatNum == null)
				instance.combatNum = new List<int>();
			if (instance.level == null)
				instance.level = new List<int>();
			if (instance.profession == null)
				instance.profession = new List<int>();
			if (instance.fairy == null)
				instance.fairy = new List<int>();
			// In unlimited mode Position is never read, because the || test here and the && test
			// after the loop short-circuit on the negative limit.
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
						instance.playerGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Names arrive as length-prefixed payloads under wire type 2, matching the
						// UTF-8 encoding Serialize uses.
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						// As with the other int fields, the varint is truncated to 32 bits, so
						// sign-extended negatives come back intact.
						instance.pos.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.combatNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.profession.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.fairy.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Reached for any field number above 7, which is skipped without being stored.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHALLENGERANKLIST instance)
		{
			if (instance.playerGuid != null)
			{
				foreach (ulong v in instance.playerGuid)
				{
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2 = 18. The name
					// "ab" becomes 12 02 61 62.
					stream.WriteByte(18);
					// The prefix counts bytes, not characters, so multi-byte UTF-8 characters
					// lengthen it; a null entry makes GetBytes throw ArgumentNullException.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.pos != null)
			{
				foreach (int v in instance.pos)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combatNum != null)
			{
				foreach (int v in instance.combatNum)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.level != null)
			{
				foreach (int v in instance.level)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.profession != null)
			{
				foreach (int v in instance.profession)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.fairy != null)
			{
				foreach (int v in instance.fairy)
				{
					// 56 is field 7 with varint wire type: 7 << 3 = 56. This is the last group, so
					// fairy values follow every other field.
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_CHALLENGERANKLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHALLENGERANKLIST instance)
		{
			// SerializeToBytes builds the whole body in a MemoryStream so that its length can be
			// written first as a varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> playerGuid { get { return m_playerGuid; } set { m_playerGuid = value; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> pos { get { return m_pos; } set { m_pos = value; } }
		public List<int> combatNum { get { return m_combatNum; } set { m_combatNum = value; } }
		public List<int> level { get { return m_level; } set { m_level = value; } }
		public List<int> profession { get { return m_profession; } set { m_profession = value; } }
		public List<int> fairy { get { return m_fairy; } set { m_fairy = value; } }
	}
}
