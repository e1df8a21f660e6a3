/*
 * Carries a personal chat message as a protocol-buffer message. Its singular fields are the text
 * Content, the ulong ReciverGuid, raw VoiceChat bytes and a VoiceDuration int, in fields 1 to 4.
 * Five repeated lists follow in fields 5 to 9: Link, LinkItemGuid, LinkData, LinkFellowGuid and
 * LinkTitleId. Read fills an instance from any of the Deserialize entry points, and Serialize
 * writes fields in number order. Content and VoiceChat are emitted when non-null, and the other
 * singular fields when their has_ flags are set. The lists are written one key per element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CHAT_PERSONAL_PAK carries it to the server. Fields as used by
	/// FriendChatLogic, Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_CHAT_PERSONAL
	{
		/// <summary>
		/// The has_ flags are raised only by their setters, including those run by Read; for
		/// Content and VoiceChat, Serialize looks at null rather than at the flag.
		/// </summary>
		private bool m_isHave_Content;
		private string m_Content;
		private bool m_isHave_ReciverGuid;
		private ulong m_ReciverGuid;
		private bool m_isHave_VoiceChat;
		private byte[] m_VoiceChat;
		private bool m_isHave_VoiceDuration;
		private int m_VoiceDuration;
		/// <summary>
		/// The five lists start empty, but their setters accept null, which Read and Serialize both
		/// guard against.
		/// </summary>
		private List<int> m_Link = new List<int>();
		private List<ulong> m_LinkItemGuid = new List<ulong>();
		private List<int> m_LinkData = new List<int>();
		private List<ulong> m_LinkFellowGuid = new List<ulong>();
		private List<int> m_LinkTitleId = new List<int>();

		public static CG_CHAT_PERSONAL Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CHAT_PERSONAL());
		}

		public static CG_CHAT_PERSONAL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CHAT_PERSONAL());
		}

		public static CG_CHAT_PERSONAL DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CHAT_PERSONAL());
		}

		public static CG_CHAT_PERSONAL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CHAT_PERSONAL());
		}

		public static CG_CHAT_PERSONAL Deserialize(byte[] buffer, CG_CHAT_PERSONAL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CHAT_PERSONAL Deserialize(Stream stream, CG_CHAT_PERSONAL instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CHAT_PERSONAL DeserializeLengthDelimited(Stream stream, CG_CHAT_PERSONAL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CHAT_PERSONAL DeserializeLength(Stream stream, int length, CG_CHAT_PERSONAL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CHAT_PERSONAL Read(Stream stream, long limit, CG_CHAT_PERSONAL instance)
		{
			// Each list is recreated if a caller set it to null, so the Add calls in the loop
			// cannot throw; existing lists are kept and appended to.
			if (instance.Link == null)
				instance.Link = new List<int>();
			if (instance.LinkItemGuid == null)
				instance.LinkItemGuid = new List<ulong>();
			if (instance.LinkData == null)
				instance.LinkData = new List<int>();
			if (instance.LinkFellowGuid == null)
				instance.LinkFellowGuid = new List<ulong>();
			if (instance.LinkTitleId == null)
				instance.LinkTitleId = new List<int>();
			// Entries may come in any order; each one is dispatched by field number, and unlisted
			// numbers are skipped.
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
						// Field 1 is read as a length-prefixed string; the writer encodes it as
						// UTF-8.
						instance.Content = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.ReciverGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Field 3 is kept as raw bytes with no text decoding.
						instance.VoiceChat = ProtocolParser.ReadBytes(stream);
						continue;
					case 4:
						// The cast keeps the low 32 bits of the varint, so the duration
						// round-trips for any int value.
						instance.VoiceDuration = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						// Fields 5 to 9 each add one element per entry; if the stream holds Link
						// 4, Link 9, the result is Link [4, 9].
						instance.Link.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.LinkItemGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.LinkData.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.LinkFellowGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.LinkTitleId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A bounded read must finish exactly at its limit; a last value that crossed it throws
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CHAT_PERSONAL instance)
		{
			if (instance.Content != null)
			{
				// Key 10 is (1 << 3) | 2; Content "hi" goes out as 0A 02 68 69.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Content));
			}
			if (instance.has_ReciverGuid)
			{
				// Key 16 is field 2 with varint wire type.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.ReciverGuid);
			}
			if (instance.VoiceChat != null)
			{
				// Key 26 is (3 << 3) | 2: the byte array is written with a length prefix and no
				// text conversion.
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, instance.VoiceChat);
			}
			if (instance.has_VoiceDuration)
			{
				// Key 32 is field 4 with varint wire type; a negative duration takes ten bytes.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.VoiceDuration);
			}
			if (instance.Link != null)
			{
				foreach (int v in instance.Link)
				{
					// Keys 40, 48, 56, 64 and 72 are fields 5 to 9 with varint wire type. Link [1,
					// 2] writes 28 01 28 02, and an empty list writes nothing.
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.LinkItemGuid != null)
			{
				foreach (ulong v in instance.LinkItemGuid)
				{
					stream.WriteByte(48);
					// ulong values are written without a cast and keep all 64 bits.
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.LinkData != null)
			{
				foreach (int v in instance.LinkData)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.LinkFellowGuid != null)
			{
				foreach (ulong v in instance.LinkFellowGuid)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.LinkTitleId != null)
			{
				foreach (int v in instance.LinkTitleId)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(CG_CHAT_PERSONAL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CHAT_PERSONAL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body must be fully serialized before its byte count can lead it.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Content { get { return m_isHave_Content; } }
		public string Content { get { return m_Content; } set { m_Content = value; m_isHave_Content = true; } }
		public bool has_ReciverGuid { get { return m_isHave_ReciverGuid; } }
		public ulong ReciverGuid { get { return m_ReciverGuid; } set { m_ReciverGuid = value; m_isHave_ReciverGuid = true; } }
		public bool has_VoiceChat { get { return m_isHave_VoiceChat; } }
		public byte[] VoiceChat { get { return m_VoiceChat; } set { m_VoiceChat = value; m_isHave_VoiceChat = true; } }
		public bool has_VoiceDuration { get { return m_isHave_VoiceDuration; } }
		public int VoiceDuration { get { return m_VoiceDuration; } set { m_VoiceDuration = value; m_isHave_VoiceDuration = true; } }
		public List<int> Link { get { return m_Link; } set { m_Link = value; } }
		public List<ulong> LinkItemGuid { get { return m_LinkItemGuid; } set { m_LinkItemGuid = value; } }
		public List<int> LinkData { get { return m_LinkData; } set { m_LinkData = value; } }
		public List<ulong> LinkFellowGuid { get { return m_LinkFellowGuid; } set { m_LinkFellowGuid = value; } }
		public List<int> LinkTitleId { get { return m_LinkTitleId; } set { m_LinkTitleId = value; } }
	}
}
