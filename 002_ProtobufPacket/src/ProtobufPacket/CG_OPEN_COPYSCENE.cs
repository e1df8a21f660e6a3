/*
 * Converts a three-integer scene request to and from protocol buffers wire bytes. Every
 * Deserialize overload reaches Read, which maps fields 1, 2 and 3 to SceneID, Grade and Mode,
 * skips unknown fields, and stops at end of stream or at a computed limit. Serialize writes each
 * of the three in field order, but only when its has_ flag is set, and the byte-array and
 * length-delimited helpers wrap that output. Fields can be left unset independently; any field a
 * reader does not receive stays 0 with has_ false.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_OPEN_COPYSCENE_PAK carries it to the server. Fields as used by
	/// GC_COMMONCOMMAND_Handler, Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_OPEN_COPYSCENE
	{
		/// <summary>
		/// Three value and flag pairs. Only the property setters set the flags, and Serialize reads
		/// them.
		/// </summary>
		private bool m_isHave_SceneID;
		private int m_SceneID;
		private bool m_isHave_Grade;
		private int m_Grade;
		private bool m_isHave_Mode;
		private int m_Mode;

		public static CG_OPEN_COPYSCENE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_OPEN_COPYSCENE());
		}

		public static CG_OPEN_COPYSCENE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_OPEN_COPYSCENE());
		}

		public static CG_OPEN_COPYSCENE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_OPEN_COPYSCENE());
		}

		public static CG_OPEN_COPYSCENE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_OPEN_COPYSCENE());
		}

		public static CG_OPEN_COPYSCENE Deserialize(byte[] buffer, CG_OPEN_COPYSCENE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		/// <summary>
		/// With no limit, every field up to the stream's end is read into this instance, so the
		/// stream must hold only this message. DeserializeLengthDelimited bounds the read when more
		/// data follows.
		/// </summary>
		public static CG_OPEN_COPYSCENE Deserialize(Stream stream, CG_OPEN_COPYSCENE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_OPEN_COPYSCENE DeserializeLengthDelimited(Stream stream, CG_OPEN_COPYSCENE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_OPEN_COPYSCENE DeserializeLength(Stream stream, int length, CG_OPEN_COPYSCENE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_OPEN_COPYSCENE Read(Stream stream, long limit, CG_OPEN_COPYSCENE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// ReadByte returns -1 at end of stream. Otherwise the byte is cast and passed to
				// ReadKey as the first byte of the key.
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
						instance.SceneID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Grade = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Fields may arrive in any order, and each case sets its own property
						// regardless of sequence.
						instance.Mode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_OPEN_COPYSCENE instance)
		{
			// Keys 8, 16 and 24 mark fields 1, 2 and 3 as varints. SceneID 10, Grade 2 and Mode 1
			// give 08 0A 10 02 18 01.
			if (instance.has_SceneID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SceneID);
			}
			if (instance.has_Grade)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Grade);
			}
			if (instance.has_Mode)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Mode);
			}
		}

		public static byte[] SerializeToBytes(CG_OPEN_COPYSCENE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_OPEN_COPYSCENE instance)
		{
			// For that six-byte payload the prefix is 06, giving seven bytes on the stream.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_SceneID { get { return m_isHave_SceneID; } }
		public int SceneID { get { return m_SceneID; } set { m_SceneID = value; m_isHave_SceneID = true; } }
		public bool has_Grade { get { return m_isHave_Grade; } }
		public int Grade { get { return m_Grade; } set { m_Grade = value; m_isHave_Grade = true; } }
		public bool has_Mode { get { return m_isHave_Mode; } }
		public int Mode { get { return m_Mode; } set { m_Mode = value; m_isHave_Mode = true; } }
	}
}
