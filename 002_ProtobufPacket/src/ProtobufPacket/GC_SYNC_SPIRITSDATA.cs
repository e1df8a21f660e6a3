/*
 * Converts the spirits sync message between protobuf bytes and an object with five optional
 * scalars and five repeated lists, two of which hold nested messages. Every Deserialize overload
 * ends in Read, which dispatches on field numbers 1 to 10. Setting a scalar through its property
 * also raises its has_ flag, and Serialize writes a scalar only when that flag is set. Lists are
 * written with one key per element, and nested OtherPlayerSpiritsData and OtherPlayerSpiritsMatrix
 * entries go through their own length-delimited serializers. The length-delimited pair wraps the
 * whole body in a varint byte count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_SPIRITSDATA_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_SPIRITSDATA
	{
		/// <summary>
		/// Each m_isHave_ flag records whether its value was ever assigned through the property.
		/// This lets Serialize tell an unset field from one deliberately set to false or 0.
		/// </summary>
		private bool m_isHave_functionIsOpen;
		private bool m_functionIsOpen;
		private bool m_isHave_functionOpenLevel;
		private int m_functionOpenLevel;
		private bool m_isHave_trainOpenLevel;
		private int m_trainOpenLevel;
		private bool m_isHave_stuff;
		private int m_stuff;
		private bool m_isHave_matrixUnlockMaxTime;
		private int m_matrixUnlockMaxTime;
		/// <summary>
		/// Lists start empty rather than null, so Serialize writes nothing for them until entries
		/// are added.
		/// </summary>
		private List<int> m_activeMatrixIDs = new List<int>();
		private List<OtherPlayerSpiritsData> m_spiritsData = new List<OtherPlayerSpiritsData>();
		private List<int> m_fragmentCount = new List<int>();
		private List<OtherPlayerSpiritsMatrix> m_spiritsMatrix = new List<OtherPlayerSpiritsMatrix>();
		private List<int> m_matrixSpiritsCount = new List<int>();
		public static GC_SYNC_SPIRITSDATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_SPIRITSDATA());
		}

		public static GC_SYNC_SPIRITSDATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_SPIRITSDATA());
		}

		public static GC_SYNC_SPIRITSDATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_SPIRITSDATA());
		}

		public static GC_SYNC_SPIRITSDATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_SPIRITSDATA());
		}

		public static GC_SYNC_SPIRITSDATA Deserialize(byte[] buffer, GC_SYNC_SPIRITSDATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_SPIRITSDATA Deserialize(Stream stream, GC_SYNC_SPIRITSDATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_SPIRITSDATA DeserializeLengthDelimited(Stream stream, GC_SYNC_SPIRITSDATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_SPIRITSDATA DeserializeLength(Stream stream, int length, GC_SYNC_SPIRITSDATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_SPIRITSDATA Read(Stream stream, long limit, GC_SYNC_SPIRITSDATA instance)
		{
			// A caller may have set any list property to null. Restoring empty lists here lets the
			// Add calls in the loop proceed.
			if (instance.activeMatrixIDs == null)
				instance.activeMatrixIDs = new List<int>();
			if (instance.spiritsData == null)
				instance.spiritsData = new List<OtherPlayerSpiritsData>();
			if (instance.fragmentCount == null)
				instance.fragmentCount = new List<int>();
			if (instance.spiritsMatrix == null)
				instance.spiritsMatrix = new List<OtherPlayerSpiritsMatrix>();
			if (instance.matrixSpiritsCount == null)
				instance.matrixSpiritsCount = new List<int>();
			// A negative limit reads until end of stream without Read consulting Position. A
			// non-negative limit is an absolute offset, so the stream must report Position.
			while (limit < 0 || stream.Position < limit)
			{
				// Reading one byte first separates a clean end of message, where no key is
				// present, from a field that is cut short.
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
						// Field number 0 never appears in valid protobuf data, so the stream is
						// treated as corrupt.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Assigning through the property raises has_functionIsOpen, so a decoded
						// false is written back by Serialize rather than dropped.
						instance.functionIsOpen = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// The cast keeps the low 32 bits of the varint, so a negative value
						// written by Serialize as a ten-byte varint reads back unchanged. A later
						// copy of the same field overwrites the earlier one.
						instance.functionOpenLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.trainOpenLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.stuff = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.matrixUnlockMaxTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// Repeated fields append, so decoding into a reused instance adds to its
						// existing lists.
						instance.activeMatrixIDs.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						// The nested reader takes its own length prefix and body from the same
						// stream. If it overruns the outer limit, the Position check after the
						// loop throws.
						instance.spiritsData.Add(OtherPlayerSpiritsData.DeserializeLengthDelimited(stream));
						continue;
					case 8:
						instance.fragmentCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.spiritsMatrix.Add(OtherPlayerSpiritsMatrix.DeserializeLengthDelimited(stream));
						continue;
					case 10:
						instance.matrixSpiritsCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Any field number not listed is skipped by its wire type, so extra fields do not
				// stop decoding. They are also not kept, so Serialize will not reproduce them.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_SPIRITSDATA instance)
		{
			// Keys are (field << 3) | wire type. 8, 16, 24, 32 and 40 are fields 1 to 5 as
			// varints; 48, 64 and 80 are fields 6, 8 and 10 as varints; 58 and 74 are fields 7 and
			// 9 with wire type 2.
			if (instance.has_functionIsOpen)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.functionIsOpen);
			}
			if (instance.has_functionOpenLevel)
			{
				stream.WriteByte(16);
				// Casting a negative int to ulong sign-extends it. For example, -5 becomes a
				// ten-byte varint that Read's (int) cast turns back into -5.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.functionOpenLevel);
			}
			if (instance.has_trainOpenLevel)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.trainOpenLevel);
			}
			if (instance.has_stuff)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.stuff);
			}
			if (instance.has_matrixUnlockMaxTime)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.matrixUnlockMaxTime);
			}
			if (instance.activeMatrixIDs != null)
			{
				foreach (int v in instance.activeMatrixIDs)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.spiritsData != null)
			{
				foreach (OtherPlayerSpiritsData v in instance.spiritsData)
				{
					// 58 is 7 << 3 | 2. The nested serializer supplies the length prefix that wire
					// type 2 needs.
					stream.WriteByte(58);
					OtherPlayerSpiritsData.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.fragmentCount != null)
			{
				foreach (int v in instance.fragmentCount)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.spiritsMatrix != null)
			{
				foreach (OtherPlayerSpiritsMatrix v in instance.spiritsMatrix)
				{
					stream.WriteByte(74);
					OtherPlayerSpiritsMatrix.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.matrixSpiritsCount != null)
			{
				foreach (int v in instance.matrixSpiritsCount)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_SPIRITSDATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_SPIRITSDATA instance)
		{
			// The body is serialized once into a buffer so its exact length can precede it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		/// <summary>
		/// The has_ properties are read-only. Only the setters raise a flag, and no member here
		/// clears it.
		/// </summary>
		public bool has_functionIsOpen { get { return m_isHave_functionIsOpen; } }
		public bool functionIsOpen { get { return m_functionIsOpen; } set { m_functionIsOpen = value; m_isHave_functionIsOpen = true; } }
		public bool has_functionOpenLevel { get { return m_isHave_functionOpenLevel; } }
		public int functionOpenLevel { get { return m_functionOpenLevel; } set { m_functionOpenLevel = value; m_isHave_functionOpenLevel = true; } }
		public bool has_trainOpenLevel { get { return m_isHave_trainOpenLevel; } }
		public int trainOpenLevel { get { return m_trainOpenLevel; } set { m_trainOpenLevel = value; m_isHave_trainOpenLevel = true; } }
		public bool has_stuff { get { return m_isHave_stuff; } }
		public int stuff { get { return m_stuff; } set { m_stuff = value; m_isHave_stuff = true; } }
		public bool has_matrixUnlockMaxTime { get { return m_isHave_matrixUnlockMaxTime; } }
		public int matrixUnlockMaxTime { get { return m_matrixUnlockMaxTime; } set { m_matrixUnlockMaxTime = value; m_isHave_matrixUnlockMaxTime = true; } }
		public List<int> activeMatrixIDs { get { return m_activeMatrixIDs; } set { m_activeMatrixIDs = value; } }
		public List<OtherPlayerSpiritsData> spiritsData { get { return m_spiritsData; } set { m_spiritsData = value; } }
		public List<int> fragmentCount { get { return m_fragmentCount; } set { m_fragmentCount = value; } }
		public List<OtherPlayerSpiritsMatrix> spiritsMatrix { get { return m_spiritsMatrix; } set { m_spiritsMatrix = value; } }
		public List<int> matrixSpiritsCount { get { return m_matrixSpiritsCount; } set { m_matrixSpiritsCount = value; } }
	}
}
