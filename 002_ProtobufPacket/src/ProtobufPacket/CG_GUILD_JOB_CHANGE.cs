/*
 * Holds a job-change message with an unsigned 64-bit approver and an int jobID, and converts it to
 * and from the protobuf wire format through SilentOrbit's ProtocolParser. Each setter raises a
 * presence flag reported by its has_ getter, and the decoders assign through the setters, so
 * decoded fields are marked present. The Stream-plus-instance decoders do the parsing, and the
 * other Deserialize overloads delegate to them. Serialize always writes both fields.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_GUILD_JOB_CHANGE
	{
		/// <summary>
		/// Only the approver setter raises this flag and nothing clears it.
		/// </summary>
		private bool m_isHave_approver;
		private ulong m_approver;

		public bool has_approver
		{
			get
			{
				return this.m_isHave_approver;
			}
		}

		public ulong approver
		{
			get
			{
				return this.m_approver;
			}
			set
			{
				this.m_approver = value;
				this.m_isHave_approver = true;
			}
		}

		/// <summary>
		/// Only the jobID setter raises this flag and nothing clears it.
		/// </summary>
		private bool m_isHave_jobID;
		private int m_jobID;

		public bool has_jobID
		{
			get
			{
				return this.m_isHave_jobID;
			}
		}

		public int jobID
		{
			get
			{
				return this.m_jobID;
			}
			set
			{
				this.m_jobID = value;
				this.m_isHave_jobID = true;
			}
		}

		/// <summary>
		/// Consumes the rest of the stream, so the message must be its last data.
		/// </summary>
		public static CG_GUILD_JOB_CHANGE Deserialize(Stream stream)
		{
			CG_GUILD_JOB_CHANGE instance = new CG_GUILD_JOB_CHANGE();
			CG_GUILD_JOB_CHANGE.Deserialize(stream, instance);
			return instance;
		}

		public static CG_GUILD_JOB_CHANGE DeserializeLengthDelimited(Stream stream)
		{
			CG_GUILD_JOB_CHANGE instance = new CG_GUILD_JOB_CHANGE();
			CG_GUILD_JOB_CHANGE.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_GUILD_JOB_CHANGE DeserializeLength(Stream stream, int length)
		{
			CG_GUILD_JOB_CHANGE instance = new CG_GUILD_JOB_CHANGE();
			CG_GUILD_JOB_CHANGE.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_GUILD_JOB_CHANGE Deserialize(byte[] buffer)
		{
			CG_GUILD_JOB_CHANGE instance = new CG_GUILD_JOB_CHANGE();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_JOB_CHANGE.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		/// <summary>
		/// Fields missing from the buffer keep the instance's earlier values and flags, so repeated
		/// calls merge.
		/// </summary>
		public static CG_GUILD_JOB_CHANGE Deserialize(byte[] buffer, CG_GUILD_JOB_CHANGE instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_JOB_CHANGE.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		public static CG_GUILD_JOB_CHANGE Deserialize(Stream stream, CG_GUILD_JOB_CHANGE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					break;
				}
				// Key bytes 8 and 16 are fields 1 and 2 as varints; any other key, including
				// multi-byte keys, is decoded and skipped.
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							// A field number of 0 cannot occur in valid protobuf, so decoding
							// stops here.
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
					}
					else
					{
						// Keeps the low 32 bits of the 64-bit varint; a ten-byte encoding of a
						// negative jobID casts back to the same negative value in an unchecked
						// context.
						instance.jobID = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.approver = ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}

		public static CG_GUILD_JOB_CHANGE DeserializeLengthDelimited(Stream stream, CG_GUILD_JOB_CHANGE instance)
		{
			// The length prefix is read first and then made absolute by adding Position, which
			// requires a seekable stream.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// The stream ended inside the declared length, so the message is truncated.
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
					}
					else
					{
						instance.jobID = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.approver = ProtocolParser.ReadUInt64(stream);
				}
			}
			// A field that crossed the limit leaves Position past it and is rejected even though
			// its bytes were read.
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static CG_GUILD_JOB_CHANGE DeserializeLength(Stream stream, int length, CG_GUILD_JOB_CHANGE instance)
		{
			// A negative length leaves the loop unrun and fails the check below; zero returns the
			// instance untouched.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
					}
					else
					{
						instance.jobID = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.approver = ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILD_JOB_CHANGE instance)
		{
			// Both fields are written even when never set, as 0, so approver 2 and jobID 3 encode
			// as 08 02 10 03.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.approver);
			stream.WriteByte(16);
			// Sign extension through long makes a negative jobID a ten-byte varint.
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.jobID));
		}

		public static byte[] SerializeToBytes(CG_GUILD_JOB_CHANGE instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				CG_GUILD_JOB_CHANGE.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_JOB_CHANGE instance)
		{
			// The body is built first so its byte count can precede it; the example above becomes
			// 04 08 02 10 03.
			byte[] buffer = CG_GUILD_JOB_CHANGE.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
