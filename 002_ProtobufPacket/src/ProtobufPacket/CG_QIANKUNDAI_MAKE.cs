/*
 * Carries two repeated lists, StuffGuid as field 1 and StuffCount as field 2, plus an optional
 * MakeCount as field 3, all varint encoded. Read appends each occurrence of fields 1 and 2 to the
 * matching list and assigns MakeCount through its setter. Serialize writes every StuffGuid
 * element, then every StuffCount element, then MakeCount if it was set. The two lists are separate
 * fields on the wire, so nothing in this code ties their lengths or orders together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_QIANKUNDAI_MAKE_PAK carries it to the server. Fields as used by
	/// QianKunDaiController.
	/// </summary>
	[Serializable]
	public class CG_QIANKUNDAI_MAKE
	{
		/// <summary>
		/// Both lists start empty, but their setters accept null, which Read and Serialize each
		/// check for.
		/// </summary>
		private List<ulong> m_StuffGuid = new List<ulong>();
		private List<int> m_StuffCount = new List<int>();
		private bool m_isHave_MakeCount;
		private int m_MakeCount;

		public static CG_QIANKUNDAI_MAKE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_QIANKUNDAI_MAKE());
		}

		public static CG_QIANKUNDAI_MAKE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_QIANKUNDAI_MAKE());
		}

		public static CG_QIANKUNDAI_MAKE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_QIANKUNDAI_MAKE());
		}

		public static CG_QIANKUNDAI_MAKE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_QIANKUNDAI_MAKE());
		}

		public static CG_QIANKUNDAI_MAKE Deserialize(byte[] buffer, CG_QIANKUNDAI_MAKE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_QIANKUNDAI_MAKE Deserialize(Stream stream, CG_QIANKUNDAI_MAKE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_QIANKUNDAI_MAKE DeserializeLengthDelimited(Stream stream, CG_QIANKUNDAI_MAKE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_QIANKUNDAI_MAKE DeserializeLength(Stream stream, int length, CG_QIANKUNDAI_MAKE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_QIANKUNDAI_MAKE Read(Stream stream, long limit, CG_QIANKUNDAI_MAKE instance)
		{
			// A list that a caller replaced with null is recreated here so the Add calls below
			// have a target.
			if (instance.StuffGuid == null)
				instance.StuffGuid = new List<ulong>();
			if (instance.StuffCount == null)
				instance.StuffCount = new List<int>();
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
						// Elements accumulate in arrival order: an instance whose StuffGuid
						// already holds 1, reading 8 5 8 7, ends with 1, 5 and 7.
						instance.StuffGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.StuffCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.MakeCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_QIANKUNDAI_MAKE instance)
		{
			if (instance.StuffGuid != null)
			{
				foreach (ulong v in instance.StuffGuid)
				{
					// Each element gets its own key 8 instead of one packed block, so a StuffGuid
					// of 5 and 7 is written as 8 5 8 7.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.StuffCount != null)
			{
				foreach (int v in instance.StuffCount)
				{
					stream.WriteByte(16);
					// A negative count is sign-extended before writing, and the int cast in Read
					// restores it.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_MakeCount)
			{
				// Key 24 is field 3 shifted left by three with wire type 0.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MakeCount);
			}
		}

		public static byte[] SerializeToBytes(CG_QIANKUNDAI_MAKE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_QIANKUNDAI_MAKE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> StuffGuid { get { return m_StuffGuid; } set { m_StuffGuid = value; } }
		public List<int> StuffCount { get { return m_StuffCount; } set { m_StuffCount = value; } }
		public bool has_MakeCount { get { return m_isHave_MakeCount; } }
		/// <summary>
		/// The setter marks MakeCount present, so a MakeCount assigned 0 is still written.
		/// </summary>
		public int MakeCount { get { return m_MakeCount; } set { m_MakeCount = value; m_isHave_MakeCount = true; } }
	}
}
