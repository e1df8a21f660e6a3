/*
 * Encodes and decodes a protobuf server message made only of repeated fields: five lists, each
 * element written with its own key and read back by appending. The Deserialize overloads lead to
 * Read, either until the stream ends or up to an absolute limit, and SerializeLengthDelimited
 * writes the varint length prefix that DeserializeLengthDelimited expects. The lists are filled
 * independently, so nothing here keeps them the same length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by SwordTeamList.
	/// </summary>
	[Serializable]
	public class GC_SWORDTEAM_RET_LIST
	{
		/// <summary>
		/// Lists start empty rather than null, so Read and Serialize work on a new instance without
		/// setup.
		/// </summary>
		private List<ulong> m_swordteamGuid = new List<ulong>();
		private List<string> m_swordteamName = new List<string>();
		private List<string> m_swordteamChiefName = new List<string>();
		private List<int> m_swordteamMemberNum = new List<int>();
		private List<int> m_swordteamCombat = new List<int>();

		public static GC_SWORDTEAM_RET_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SWORDTEAM_RET_LIST());
		}

		public static GC_SWORDTEAM_RET_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SWORDTEAM_RET_LIST());
		}

		public static GC_SWORDTEAM_RET_LIST DeserializeLength(Stream stream, int length)
		{
			// The limit is Position plus length, so the stream must report its Position.
			return Read(stream, stream.Position + length, new GC_SWORDTEAM_RET_LIST());
		}

		public static GC_SWORDTEAM_RET_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SWORDTEAM_RET_LIST());
		}

		public static GC_SWORDTEAM_RET_LIST Deserialize(byte[] buffer, GC_SWORDTEAM_RET_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SWORDTEAM_RET_LIST Deserialize(Stream stream, GC_SWORDTEAM_RET_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SWORDTEAM_RET_LIST DeserializeLengthDelimited(Stream stream, GC_SWORDTEAM_RET_LIST instance)
		{
			// The varint prefix gives the body's byte count; Read must then stop exactly at
			// Position plus that count.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SWORDTEAM_RET_LIST DeserializeLength(Stream stream, int length, GC_SWORDTEAM_RET_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SWORDTEAM_RET_LIST Read(Stream stream, long limit, GC_SWORDTEAM_RET_LIST instance)
		{
			// The setters accept null, so each list is re-created before elements are appended to
			// it.
			if (instance.swordteamGuid == null)
				instance.swordteamGuid = new List<ulong>();
			if (instance.swordteamName == null)
				instance.swordteamName = new List<string>();
			if (instance.swordteamChiefName == null)
				instance.swordteamChiefName = new List<string>();
			if (instance.swordteamMemberNum == null)
				instance.swordteamMemberNum = new List<int>();
			if (instance.swordteamCombat == null)
				instance.swordteamCombat = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes ends an unbounded read normally, but throws when a limit
				// had not yet been reached.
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
						// Each key adds one element, so reading into a filled instance extends its
						// lists.
						instance.swordteamGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.swordteamName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						instance.swordteamChiefName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						instance.swordteamMemberNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.swordteamCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Only unknown field numbers get here, since every case continues or throws;
				// SkipKey uses the wire type to step over the value.
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a value that ran past the limit. Example: limit 30, and a name starting at
			// 28 whose length prefix says 5 ends at 34 and is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SWORDTEAM_RET_LIST instance)
		{
			if (instance.swordteamGuid != null)
			{
				foreach (ulong v in instance.swordteamGuid)
				{
					// 8 is field 1 with varint wire type (1<<3|0).
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.swordteamName != null)
			{
				foreach (string v in instance.swordteamName)
				{
					// 18 is field 2 with length-delimited wire type (2<<3|2), followed by the
					// UTF-8 byte count and the bytes.
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.swordteamChiefName != null)
			{
				foreach (string v in instance.swordteamChiefName)
				{
					stream.WriteByte(26);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.swordteamMemberNum != null)
			{
				foreach (int v in instance.swordteamMemberNum)
				{
					stream.WriteByte(32);
					// A negative int is cast to ulong with sign extension, so it takes ten bytes;
					// Read's cast to int restores it.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.swordteamCombat != null)
			{
				foreach (int v in instance.swordteamCombat)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SWORDTEAM_RET_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SWORDTEAM_RET_LIST instance)
		{
			// The body is built first because its length must precede it on the stream.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The getters return the live list, so callers can edit it in place; assigning null is
		/// tolerated by both Read and Serialize.
		/// </summary>
		public List<ulong> swordteamGuid { get { return m_swordteamGuid; } set { m_swordteamGuid = value; } }
		public List<string> swordteamName { get { return m_swordteamName; } set { m_swordteamName = value; } }
		public List<string> swordteamChiefName { get { return m_swordteamChiefName; } set { m_swordteamChiefName = value; } }
		public List<int> swordteamMemberNum { get { return m_swordteamMemberNum; } set { m_swordteamMemberNum = value; } }
		public List<int> swordteamCombat { get { return m_swordteamCombat; } set { m_swordteamCombat = value; } }
	}
}
