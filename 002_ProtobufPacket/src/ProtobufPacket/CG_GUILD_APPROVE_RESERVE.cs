/*
 * Holds one approval message with an unsigned 64-bit approver and two int fields, and converts it
 * to and from the protobuf wire format through SilentOrbit's ProtocolParser. Each setter also
 * raises a private presence flag, which the matching has_ getter reports. The decoders assign
 * through those setters, so any field read from the stream is then marked present. The
 * Stream-plus-instance decoders do all the parsing, and the other Deserialize overloads only
 * create an instance or wrap a buffer and delegate to them.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_GUILD_APPROVE_RESERVE
	{
		/// <summary>
		/// Only the approver setter raises this flag and nothing clears it, so once set,
		/// has_approver stays true for the life of the object.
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
				// Assigning any value, including 0, marks the field present; Serialize writes
				// approver whether or not this flag is set.
				this.m_isHave_approver = true;
			}
		}

		private bool m_isHave_isAgree;
		private int m_isAgree;

		public bool has_isAgree
		{
			get
			{
				return this.m_isHave_isAgree;
			}
		}

		public int isAgree
		{
			get
			{
				return this.m_isAgree;
			}
			set
			{
				this.m_isAgree = value;
				this.m_isHave_isAgree = true;
			}
		}

		private bool m_isHave_isReport;
		private int m_isReport;

		public bool has_isReport
		{
			get
			{
				return this.m_isHave_isReport;
			}
		}

		public int isReport
		{
			get
			{
				return this.m_isReport;
			}
			set
			{
				this.m_isReport = value;
				this.m_isHave_isReport = true;
			}
		}

		/// <summary>
		/// Decodes until the stream reports its end, so the message must be the last data in the
		/// stream; a message followed by other data needs a length-bounded variant.
		/// </summary>
		public static CG_GUILD_APPROVE_RESERVE Deserialize(Stream stream)
		{
			CG_GUILD_APPROVE_RESERVE instance = new CG_GUILD_APPROVE_RESERVE();
			CG_GUILD_APPROVE_RESERVE.Deserialize(stream, instance);
			return instance;
		}

		public static CG_GUILD_APPROVE_RESERVE DeserializeLengthDelimited(Stream stream)
		{
			CG_GUILD_APPROVE_RESERVE instance = new CG_GUILD_APPROVE_RESERVE();
			CG_GUILD_APPROVE_RESERVE.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_GUILD_APPROVE_RESERVE DeserializeLength(Stream stream, int length)
		{
			CG_GUILD_APPROVE_RESERVE instance = new CG_GUILD_APPROVE_RESERVE();
			CG_GUILD_APPROVE_RESERVE.DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// The whole buffer is taken as one message, and the wrapping MemoryStream is disposed
		/// before the instance is returned.
		/// </summary>
		public static CG_GUILD_APPROVE_RESERVE Deserialize(byte[] buffer)
		{
			CG_GUILD_APPROVE_RESERVE instance = new CG_GUILD_APPROVE_RESERVE();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_APPROVE_RESERVE.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		/// <summary>
		/// Decodes into an existing instance, so fields absent from the buffer keep their earlier
		/// values and flags: this merges rather than resets.
		/// </summary>
		public static CG_GUILD_APPROVE_RESERVE Deserialize(byte[] buffer, CG_GUILD_APPROVE_RESERVE instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				CG_GUILD_APPROVE_RESERVE.Deserialize(memoryStream, instance);
			}
			return instance;
		}

		public static CG_GUILD_APPROVE_RESERVE Deserialize(Stream stream, CG_GUILD_APPROVE_RESERVE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				// End of stream is the normal end of a message here, unlike the bounded decoders,
				// where it throws.
				if (keyByte == -1)
				{
					break;
				}
				// A one-byte key is (field << 3) | wire type, so 8, 16 and 24 are fields 1, 2 and
				// 3 as varints and are read inline; every other key, including multi-byte keys for
				// field numbers above 15, goes through ReadKey.
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						if (keyByte != 24)
						{
							Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
							uint field = key.Field;
							// Protobuf field numbers start at 1, so a decoded 0 means the stream
							// is misaligned or corrupt.
							if (field == 0u)
							{
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							}
							// Skips the unknown field's value according to its wire type, so the
							// loop resumes on the next key.
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							// The varint is read as 64 bits and cast to int, keeping the low 32
							// bits; in an unchecked context a negative value round-trips, e.g. -1
							// is read as 0xFFFFFFFFFFFFFFFF and cast back to -1.
							instance.isReport = (int)ProtocolParser.ReadUInt64(stream);
						}
					}
					else
					{
						instance.isAgree = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.approver = ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}

		public static CG_GUILD_APPROVE_RESERVE DeserializeLengthDelimited(Stream stream, CG_GUILD_APPROVE_RESERVE instance)
		{
			// The length prefix is a varint held in a long, so adding Position cannot overflow 32
			// bits; reading Position requires a seekable stream.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// The stream ended before the declared length was consumed, so the message is
					// truncated.
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						if (keyByte != 24)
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
							instance.isReport = (int)ProtocolParser.ReadUInt64(stream);
						}
					}
					else
					{
						instance.isAgree = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.approver = ProtocolParser.ReadUInt64(stream);
				}
			}
			// A field whose value straddles the limit leaves Position beyond it; with a limit of
			// 3, a two-byte varint starting at offset 2 ends at 4 and triggers this throw.
			if (stream.Position != limit)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}

		public static CG_GUILD_APPROVE_RESERVE DeserializeLength(Stream stream, int length, CG_GUILD_APPROVE_RESERVE instance)
		{
			// A zero length returns the instance unchanged; a negative length puts the limit below
			// Position, so the loop is skipped and the check below throws.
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
						if (keyByte != 24)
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
							instance.isReport = (int)ProtocolParser.ReadUInt64(stream);
						}
					}
					else
					{
						instance.isAgree = (int)ProtocolParser.ReadUInt64(stream);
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

		/// <summary>
		/// Fields 1 and 2 are written even if never set, as 0, so a decoded copy reports
		/// has_approver and has_isAgree as true; field 3 is written only when has_isReport is set.
		/// </summary>
		public static void Serialize(Stream stream, CG_GUILD_APPROVE_RESERVE instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.approver);
			stream.WriteByte(16);
			// Casting int to long sign-extends, so a negative value becomes a ten-byte varint
			// while isAgree 1 encodes as 10 01.
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.isAgree));
			if (instance.has_isReport)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.isReport));
			}
		}

		public static byte[] SerializeToBytes(CG_GUILD_APPROVE_RESERVE instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				CG_GUILD_APPROVE_RESERVE.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_APPROVE_RESERVE instance)
		{
			// The body is built in a temporary array because its length must be written first;
			// approver 1, isAgree 0 and no isReport give the body 08 01 10 00, which is written as
			// 04 08 01 10 00.
			byte[] buffer = CG_GUILD_APPROVE_RESERVE.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
