/*
 * Maps a protocol-buffers message of nine fields onto this class: two guild identifiers, two
 * names, three repeated integer lists and two scores. Each scalar field keeps a has_ flag that its
 * setter raises. Serialize writes a numeric scalar only when its flag is set, so a value never
 * assigned is omitted while an explicit 0 is sent. Read accepts fields in any order, overwrites
 * scalars and appends to lists. Serialize emits them in field-number order, 1 through 9.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILDWAR_RET_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILDWAR_RET_INFO
	{
		/// <summary>
		/// A has_ flag can only be raised: each setter sets its flag to true, and no member resets
		/// it.
		/// </summary>
		private bool m_isHave_redguildguid;
		private ulong m_redguildguid;
		private bool m_isHave_blueguildguid;
		private ulong m_blueguildguid;
		private bool m_isHave_redguildname;
		/// <summary>
		/// Names are written whenever they are non-null, regardless of their flag. Assigning null
		/// raises the flag but sends nothing.
		/// </summary>
		private string m_redguildname;
		private bool m_isHave_blueguildname;
		private string m_blueguildname;
		/// <summary>
		/// Repeated fields start empty. A null assigned through a setter is replaced by Read and
		/// skipped by Serialize.
		/// </summary>
		private List<int> m_sceneclass = new List<int>();
		private List<int> m_sceneinst = new List<int>();
		private List<int> m_sceneopen = new List<int>();
		private bool m_isHave_redscore;
		private int m_redscore;
		private bool m_isHave_bluescore;
		private int m_bluescore;

		public static GC_GUILDWAR_RET_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILDWAR_RET_INFO());
		}

		public static GC_GUILDWAR_RET_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILDWAR_RET_INFO());
		}

		public static GC_GUILDWAR_RET_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILDWAR_RET_INFO());
		}

		public static GC_GUILDWAR_RET_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILDWAR_RET_INFO());
		}

		public static GC_GUILDWAR_RET_INFO Deserialize(byte[] buffer, GC_GUILDWAR_RET_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILDWAR_RET_INFO Deserialize(Stream stream, GC_GUILDWAR_RET_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILDWAR_RET_INFO DeserializeLengthDelimited(Stream stream, GC_GUILDWAR_RET_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILDWAR_RET_INFO DeserializeLength(Stream stream, int length, GC_GUILDWAR_RET_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILDWAR_RET_INFO Read(Stream stream, long limit, GC_GUILDWAR_RET_INFO instance)
		{
			// Lists are appended to, so reading into a reused instance extends them, while scalar
			// fields are replaced.
			if (instance.sceneclass == null)
				instance.sceneclass = new List<int>();
			if (instance.sceneinst == null)
				instance.sceneinst = new List<int>();
			if (instance.sceneopen == null)
				instance.sceneopen = new List<int>();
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
						// Assigns through the property setter, so has_redguildguid becomes true.
						// If field 1 repeats, the last value wins.
						instance.redguildguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.blueguildguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// ReadString reads a varint byte count and then that many bytes.
						instance.redguildname = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.blueguildname = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						// Each occurrence of keys 5, 6 and 7 adds one element, and every element
						// carries its own key.
						instance.sceneclass.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.sceneinst.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.sceneopen.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						// The varint is truncated to its low 32 bits, so the sign-extended form of
						// a negative score decodes back to the same int.
						instance.redscore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.bluescore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILDWAR_RET_INFO instance)
		{
			// A key byte is field << 3 | wire type: 8 and 16 for the varint guids, 26 = (3 << 3) |
			// 2 and 34 = (4 << 3) | 2 for the length-delimited names, then 40 to 72 for varint
			// fields 5 to 9.
			if (instance.has_redguildguid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.redguildguid);
			}
			if (instance.has_blueguildguid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.blueguildguid);
			}
			if (instance.redguildname != null)
			{
				stream.WriteByte(26);
				// UTF-8 bytes follow their varint length, so "ab" is written as 1A 02 61 62.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.redguildname));
			}
			if (instance.blueguildname != null)
			{
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.blueguildname));
			}
			if (instance.sceneclass != null)
			{
				foreach (int v in instance.sceneclass)
				{
					stream.WriteByte(40);
					// A negative int is sign-extended to 64 bits here, so -1 costs ten varint
					// bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.sceneinst != null)
			{
				foreach (int v in instance.sceneinst)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.sceneopen != null)
			{
				foreach (int v in instance.sceneopen)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_redscore)
			{
				stream.WriteByte(64);
				// Example: redscore 3 writes hex 40 03, while a bluescore that was never set
				// writes nothing.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.redscore);
			}
			if (instance.has_bluescore)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bluescore);
			}
		}

		public static byte[] SerializeToBytes(GC_GUILDWAR_RET_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILDWAR_RET_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the full body length from SerializeToBytes, written as a varint.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Read-only: the flag changes only through the matching value setter.
		/// </summary>
		public bool has_redguildguid { get { return m_isHave_redguildguid; } }
		public ulong redguildguid { get { return m_redguildguid; } set { m_redguildguid = value; m_isHave_redguildguid = true; } }
		public bool has_blueguildguid { get { return m_isHave_blueguildguid; } }
		public ulong blueguildguid { get { return m_blueguildguid; } set { m_blueguildguid = value; m_isHave_blueguildguid = true; } }
		public bool has_redguildname { get { return m_isHave_redguildname; } }
		public string redguildname { get { return m_redguildname; } set { m_redguildname = value; m_isHave_redguildname = true; } }
		public bool has_blueguildname { get { return m_isHave_blueguildname; } }
		public string blueguildname { get { return m_blueguildname; } set { m_blueguildname = value; m_isHave_blueguildname = true; } }
		public List<int> sceneclass { get { return m_sceneclass; } set { m_sceneclass = value; } }
		public List<int> sceneinst { get { return m_sceneinst; } set { m_sceneinst = value; } }
		public List<int> sceneopen { get { return m_sceneopen; } set { m_sceneopen = value; } }
		public bool has_redscore { get { return m_isHave_redscore; } }
		public int redscore { get { return m_redscore; } set { m_redscore = value; m_isHave_redscore = true; } }
		public bool has_bluescore { get { return m_isHave_bluescore; } }
		public int bluescore { get { return m_bluescore; } set { m_bluescore = value; m_isHave_bluescore = true; } }
	}
}
