/*
 * Converts a reply to and from protocol buffer wire bytes. The reply holds an optional agree flag
 * and an optional integer server id. The Deserialize overloads pick a stop position and delegate
 * to Read. Read decodes field 1 as a bool and field 2 as an integer, and skips anything else.
 * Serialize writes the present fields in number order, and the byte-array and length-prefixed
 * writers build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REPLY_INTERACT_PAK carries it to the server. Fields as used by InteractData.
	/// </summary>
	[Serializable]
	public class CG_REPLY_INTERACT
	{
		/// <summary>
		/// Kept separate from m_isAgree so that an explicit false can be told apart from a field
		/// that was never sent.
		/// </summary>
		private bool m_isHave_isAgree;
		private bool m_isAgree;
		private bool m_isHave_inviteeServerID;
		private int m_inviteeServerID;

		public static CG_REPLY_INTERACT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REPLY_INTERACT());
		}

		public static CG_REPLY_INTERACT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REPLY_INTERACT());
		}

		public static CG_REPLY_INTERACT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REPLY_INTERACT());
		}

		public static CG_REPLY_INTERACT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REPLY_INTERACT());
		}

		public static CG_REPLY_INTERACT Deserialize(byte[] buffer, CG_REPLY_INTERACT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REPLY_INTERACT Deserialize(Stream stream, CG_REPLY_INTERACT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REPLY_INTERACT DeserializeLengthDelimited(Stream stream, CG_REPLY_INTERACT instance)
		{
			// The length is read first, and the limit is taken from the position just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REPLY_INTERACT DeserializeLength(Stream stream, int length, CG_REPLY_INTERACT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REPLY_INTERACT Read(Stream stream, long limit, CG_REPLY_INTERACT instance)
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
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Paired with WriteBool in Serialize. An agreeing reply encodes as key 08
						// followed by 01.
						instance.isAgree = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// Narrowed to int by the cast, which undoes the sign-extending ulong cast
						// used when writing.
						instance.inviteeServerID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Keys for any other field are skipped so that the remaining fields stay aligned.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REPLY_INTERACT instance)
		{
			// isAgree false is still written, as 08 00, when has_isAgree is set. Only a flag that
			// was never assigned is left out.
			if (instance.has_isAgree)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isAgree);
			}
			if (instance.has_inviteeServerID)
			{
				// Key 16 is field 2 as a varint. An inviteeServerID of 7 gives 10 07, which
				// follows 08 01 in an agreeing reply.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.inviteeServerID);
			}
		}

		public static byte[] SerializeToBytes(CG_REPLY_INTERACT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REPLY_INTERACT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Length and body are written in that order, matching what DeserializeLengthDelimited
			// expects to read.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isAgree { get { return m_isHave_isAgree; } }
		public bool isAgree { get { return m_isAgree; } set { m_isAgree = value; m_isHave_isAgree = true; } }
		public bool has_inviteeServerID { get { return m_isHave_inviteeServerID; } }
		public int inviteeServerID { get { return m_inviteeServerID; } set { m_inviteeServerID = value; m_isHave_inviteeServerID = true; } }
	}
}
