/*
 * Carries nine optional int fields, an optional ulong, an optional bool and three repeated lists,
 * and converts them to and from protobuf bytes. All Deserialize overloads route into Read. Read
 * first restores any list set to null, then dispatches each key by field number, overwriting
 * scalars and appending list items. Serialize writes the present scalars and every list element in
 * ascending field order, each element behind its own tag. SerializeToBytes and
 * SerializeLengthDelimited wrap Serialize with a MemoryStream and a varint length prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by MasterData.
	/// </summary>
	[Serializable]
	public class GC_MASTER_SYNC
	{
		/// <summary>
		/// Each scalar has a paired presence flag that only its property setter raises, so a field
		/// counts as present once assigned, even if it is assigned 0.
		/// </summary>
		private bool m_isHave_CurMasterPoint;
		private int m_CurMasterPoint;
		private bool m_isHave_TotalMasterPoint;
		private int m_TotalMasterPoint;
		private bool m_isHave_TotalApprenticeNum;
		private int m_TotalApprenticeNum;
		/// <summary>
		/// List fields start empty and have no presence flag; an empty list writes nothing.
		/// </summary>
		private List<ulong> m_ApprenticeGUID = new List<ulong>();
		private bool m_isHave_LeaveApprenticeToday;
		private int m_LeaveApprenticeToday;
		private bool m_isHave_MasterGUID;
		private ulong m_MasterGUID;
		private bool m_isHave_LeaveMasterToday;
		private int m_LeaveMasterToday;
		private bool m_isHave_FinishMasterToday;
		private int m_FinishMasterToday;
		private bool m_isHave_MakeApprenticeToday;
		private int m_MakeApprenticeToday;
		private bool m_isHave_MasterMissionCount;
		private int m_MasterMissionCount;
		private bool m_isHave_PremasterMissionCount;
		private int m_PremasterMissionCount;
		private List<int> m_ProApprenticeCancelTime = new List<int>();
		private List<int> m_ApprenticeProIndex = new List<int>();
		private bool m_isHave_IsHaveProMaster;
		private bool m_IsHaveProMaster;

		public static GC_MASTER_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MASTER_SYNC());
		}

		public static GC_MASTER_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MASTER_SYNC());
		}

		public static GC_MASTER_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MASTER_SYNC());
		}

		public static GC_MASTER_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MASTER_SYNC());
		}

		public static GC_MASTER_SYNC Deserialize(byte[] buffer, GC_MASTER_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MASTER_SYNC Deserialize(Stream stream, GC_MASTER_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MASTER_SYNC DeserializeLengthDelimited(Stream stream, GC_MASTER_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The varint prefix is read first, so the limit is measured from the start of the
			// message body.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MASTER_SYNC DeserializeLength(Stream stream, int length, GC_MASTER_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MASTER_SYNC Read(Stream stream, long limit, GC_MASTER_SYNC instance)
		{
			// The list setters accept null, so Read swaps a null list for an empty one before any
			// Add; otherwise the first repeated key would throw NullReferenceException.
			if (instance.ApprenticeGUID == null)
				instance.ApprenticeGUID = new List<ulong>();
			if (instance.ProApprenticeCancelTime == null)
				instance.ProApprenticeCancelTime = new List<int>();
			if (instance.ApprenticeProIndex == null)
				instance.ApprenticeProIndex = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit, running out of bytes means a truncated message.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Scalars are overwritten, so if field 1 appears twice the later value
						// wins. The int cast keeps only the low 32 bits of the 64-bit varint.
						instance.CurMasterPoint = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.TotalMasterPoint = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.TotalApprenticeNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Each key appends one element, so deserializing into a reused instance
						// adds to the lists it already holds instead of replacing them.
						instance.ApprenticeGUID.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.LeaveApprenticeToday = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// MasterGUID keeps the full 64-bit varint; no cast is applied.
						instance.MasterGUID = ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.LeaveMasterToday = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.FinishMasterToday = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.MakeApprenticeToday = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.MasterMissionCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.PremasterMissionCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.ProApprenticeCancelTime.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.ApprenticeProIndex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.IsHaveProMaster = ProtocolParser.ReadBool(stream);
						continue;
				}
				// Field numbers outside 1 to 14 are stepped over by wire type, so input with extra
				// fields still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position past the limit means the last value crossed the boundary, which throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MASTER_SYNC instance)
		{
			// Each tag byte is the field number times 8 with wire type 0, e.g. field 1 gives 8 and
			// field 14 gives 112. All tags fit in one byte because field numbers stay below 16.
			if (instance.has_CurMasterPoint)
			{
				stream.WriteByte(8);
				// A negative int is sign-extended to 64 bits, so it takes ten varint bytes, and
				// the int cast in Read restores the original value.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMasterPoint);
			}
			if (instance.has_TotalMasterPoint)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalMasterPoint);
			}
			if (instance.has_TotalApprenticeNum)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalApprenticeNum);
			}
			// Elements are not packed; each gets its own tag. ApprenticeGUID [5, 7] is written as
			// 32, 5, 32, 7, and case 4 in Read appends both back in order.
			if (instance.ApprenticeGUID != null)
			{
				foreach (ulong v in instance.ApprenticeGUID)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.has_LeaveApprenticeToday)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaveApprenticeToday);
			}
			if (instance.has_MasterGUID)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, instance.MasterGUID);
			}
			if (instance.has_LeaveMasterToday)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaveMasterToday);
			}
			if (instance.has_FinishMasterToday)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FinishMasterToday);
			}
			if (instance.has_MakeApprenticeToday)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MakeApprenticeToday);
			}
			if (instance.has_MasterMissionCount)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterMissionCount);
			}
			if (instance.has_PremasterMissionCount)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PremasterMissionCount);
			}
			// A null list is skipped and produces the same bytes as an empty one.
			if (instance.ProApprenticeCancelTime != null)
			{
				foreach (int v in instance.ProApprenticeCancelTime)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ApprenticeProIndex != null)
			{
				foreach (int v in instance.ApprenticeProIndex)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			// Tag 112 is field 14 as a varint. It is written once IsHaveProMaster has been
			// assigned, including when it was assigned false.
			if (instance.has_IsHaveProMaster)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteBool(stream, instance.IsHaveProMaster);
			}
		}

		public static byte[] SerializeToBytes(GC_MASTER_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MASTER_SYNC instance)
		{
			// The body is built in full first so that its byte count can be written as the varint
			// prefix before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Read goes through these setters, so after parsing into a fresh instance the has_ flags
		/// are true exactly for the scalar fields whose keys appeared in the bytes.
		/// </summary>
		public bool has_CurMasterPoint { get { return m_isHave_CurMasterPoint; } }
		public int CurMasterPoint { get { return m_CurMasterPoint; } set { m_CurMasterPoint = value; m_isHave_CurMasterPoint = true; } }
		public bool has_TotalMasterPoint { get { return m_isHave_TotalMasterPoint; } }
		public int TotalMasterPoint { get { return m_TotalMasterPoint; } set { m_TotalMasterPoint = value; m_isHave_TotalMasterPoint = true; } }
		public bool has_TotalApprenticeNum { get { return m_isHave_TotalApprenticeNum; } }
		public int TotalApprenticeNum { get { return m_TotalApprenticeNum; } set { m_TotalApprenticeNum = value; m_isHave_TotalApprenticeNum = true; } }
		/// <summary>
		/// List properties have no has_ flag and accept null; Serialize skips a null list and Read
		/// replaces it with an empty one.
		/// </summary>
		public List<ulong> ApprenticeGUID { get { return m_ApprenticeGUID; } set { m_ApprenticeGUID = value; } }
		public bool has_LeaveApprenticeToday { get { return m_isHave_LeaveApprenticeToday; } }
		public int LeaveApprenticeToday { get { return m_LeaveApprenticeToday; } set { m_LeaveApprenticeToday = value; m_isHave_LeaveApprenticeToday = true; } }
		public bool has_MasterGUID { get { return m_isHave_MasterGUID; } }
		public ulong MasterGUID { get { return m_MasterGUID; } set { m_MasterGUID = value; m_isHave_MasterGUID = true; } }
		public bool has_LeaveMasterToday { get { return m_isHave_LeaveMasterToday; } }
		public int LeaveMasterToday { get { return m_LeaveMasterToday; } set { m_LeaveMasterToday = value; m_isHave_LeaveMasterToday = true; } }
		public bool has_FinishMasterToday { get { return m_isHave_FinishMasterToday; } }
		public int FinishMasterToday { get { return m_FinishMasterToday; } set { m_FinishMasterToday = value; m_isHave_FinishMasterToday = true; } }
		public bool has_MakeApprenticeToday { get { return m_isHave_MakeApprenticeToday; } }
		public int MakeApprenticeToday { get { return m_MakeApprenticeToday; } set { m_MakeApprenticeToday = value; m_isHave_MakeApprenticeToday = true; } }
		public bool has_MasterMissionCount { get { return m_isHave_MasterMissionCount; } }
		public int MasterMissionCount { get { return m_MasterMissionCount; } set { m_MasterMissionCount = value; m_isHave_MasterMissionCount = true; } }
		public bool has_PremasterMissionCount { get { return m_isHave_PremasterMissionCount; } }
		public int PremasterMissionCount { get { return m_PremasterMissionCount; } set { m_PremasterMissionCount = value; m_isHave_PremasterMissionCount = true; } }
		public List<int> ProApprenticeCancelTime { get { return m_ProApprenticeCancelTime; } set { m_ProApprenticeCancelTime = value; } }
		public List<int> ApprenticeProIndex { get { return m_ApprenticeProIndex; } set { m_ApprenticeProIndex = value; } }
		public bool has_IsHaveProMaster { get { return m_isHave_IsHaveProMaster; } }
		public bool IsHaveProMaster { get { return m_IsHaveProMaster; } set { m_IsHaveProMaster = value; m_isHave_IsHaveProMaster = true; } }
	}
}
