/*
 * Converts a message of four optional integer fields, a team id, a target id and a level range,
 * between this object and protocol buffer bytes. The Deserialize overloads differ only in byte
 * source and stopping point before calling Read, which assigns each field through its property and
 * so sets its presence flag. Serialize writes a field only when that flag is set, so an explicit
 * zero can be told apart from an absent field.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TEAM_TARGET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TEAM_TARGET
	{
		/// <summary>
		/// Each flag pairs with the value declared after it. The setter is the only place that sets
		/// a flag, and none is ever cleared.
		/// </summary>
		private bool m_isHave_teamID;
		private int m_teamID;
		private bool m_isHave_targetId;
		private int m_targetId;
		private bool m_isHave_minLevel;
		private int m_minLevel;
		private bool m_isHave_maxLevel;
		private int m_maxLevel;

		public static GC_TEAM_TARGET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TEAM_TARGET());
		}

		public static GC_TEAM_TARGET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TEAM_TARGET());
		}

		public static GC_TEAM_TARGET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TEAM_TARGET());
		}

		public static GC_TEAM_TARGET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TEAM_TARGET());
		}

		public static GC_TEAM_TARGET Deserialize(byte[] buffer, GC_TEAM_TARGET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TEAM_TARGET Deserialize(Stream stream, GC_TEAM_TARGET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TEAM_TARGET DeserializeLengthDelimited(Stream stream, GC_TEAM_TARGET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TEAM_TARGET DeserializeLength(Stream stream, int length, GC_TEAM_TARGET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TEAM_TARGET Read(Stream stream, long limit, GC_TEAM_TARGET instance)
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
						// Assigning through the property rather than the backing field is what
						// marks teamID present for a later Serialize of the same instance.
						instance.teamID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.targetId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Read does not compare minLevel with maxLevel; whatever range the sender
						// gives is stored as it is.
						instance.minLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.maxLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TEAM_TARGET instance)
		{
			// Fields without their flag produce no bytes, so an instance with only maxLevel set to
			// 60 serializes to 32 60.
			if (instance.has_teamID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.teamID);
			}
			if (instance.has_targetId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.targetId);
			}
			if (instance.has_minLevel)
			{
				stream.WriteByte(24);
				// A negative level is cast to ulong and so written as a ten-byte varint, and
				// Read's (int) cast recovers the same value.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.minLevel);
			}
			if (instance.has_maxLevel)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxLevel);
			}
		}

		public static byte[] SerializeToBytes(GC_TEAM_TARGET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TEAM_TARGET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is measured after it is built. With teamID 1, targetId 2, minLevel 10 and
			// maxLevel 20, each field takes a key byte and a value byte, so the body is 8 bytes
			// and the prefix is 8.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_teamID { get { return m_isHave_teamID; } }
		public int teamID { get { return m_teamID; } set { m_teamID = value; m_isHave_teamID = true; } }
		public bool has_targetId { get { return m_isHave_targetId; } }
		public int targetId { get { return m_targetId; } set { m_targetId = value; m_isHave_targetId = true; } }
		public bool has_minLevel { get { return m_isHave_minLevel; } }
		public int minLevel { get { return m_minLevel; } set { m_minLevel = value; m_isHave_minLevel = true; } }
		public bool has_maxLevel { get { return m_isHave_maxLevel; } }
		public int maxLevel { get { return m_maxLevel; } set { m_maxLevel = value; m_isHave_maxLevel = true; } }
	}
}
