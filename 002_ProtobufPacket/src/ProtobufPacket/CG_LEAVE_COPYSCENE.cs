/*
 * Turns a single-field message, an int Param carried as field 1, into protocol buffer bytes and
 * back. The Deserialize overloads differ only in the source (stream or byte array), the instance
 * (fresh or supplied) and the stop rule passed to Read. The Serialize side builds on one method,
 * which writes the field only when its presence flag is set.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LEAVE_COPYSCENE_PAK carries it to the server. Fields as used by
	/// BigWorldPvPRetLogic, BigWorldPvPViewLogic, CGPlayLogic, ChallengeRewardLogic, ChatTool,
	/// LiveShowHostLogic.
	/// </summary>
	[Serializable]
	public class CG_LEAVE_COPYSCENE
	{
		/// <summary>
		/// Stays false until the Param setter runs, so an unset instance serializes to zero bytes.
		/// </summary>
		private bool m_isHave_Param;
		private int m_Param;

		public static CG_LEAVE_COPYSCENE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_LEAVE_COPYSCENE());
		}

		public static CG_LEAVE_COPYSCENE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LEAVE_COPYSCENE());
		}

		public static CG_LEAVE_COPYSCENE DeserializeLength(Stream stream, int length)
		{
			// The limit is the current position plus length. The stream must therefore report its
			// position, and exactly length bytes must hold whole fields.
			return Read(stream, stream.Position + length, new CG_LEAVE_COPYSCENE());
		}

		public static CG_LEAVE_COPYSCENE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LEAVE_COPYSCENE());
		}

		public static CG_LEAVE_COPYSCENE Deserialize(byte[] buffer, CG_LEAVE_COPYSCENE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LEAVE_COPYSCENE Deserialize(Stream stream, CG_LEAVE_COPYSCENE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LEAVE_COPYSCENE DeserializeLengthDelimited(Stream stream, CG_LEAVE_COPYSCENE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LEAVE_COPYSCENE DeserializeLength(Stream stream, int length, CG_LEAVE_COPYSCENE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LEAVE_COPYSCENE Read(Stream stream, long limit, CG_LEAVE_COPYSCENE instance)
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
						// Field number 0 is not valid in the wire format, so a key that decodes to
						// it means the bytes are out of step with the message.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.Param = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LEAVE_COPYSCENE instance)
		{
			if (instance.has_Param)
			{
				// Example: Param 5 writes 08 05, and Param 0, once assigned, writes 08 00.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Param);
			}
		}

		public static byte[] SerializeToBytes(CG_LEAVE_COPYSCENE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LEAVE_COPYSCENE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Param { get { return m_isHave_Param; } }
		public int Param { get { return m_Param; } set { m_Param = value; m_isHave_Param = true; } }
	}
}
