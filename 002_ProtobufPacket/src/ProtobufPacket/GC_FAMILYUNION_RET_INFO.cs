/*
 * Reads and writes one protocol-buffer message: a family's id, name and chief id, followed by
 * twenty repeated fields of ints, ulongs and strings. The encoding uses the SilentOrbit
 * ProtocolParser helpers for varints, strings and keys. The static Deserialize overloads differ
 * only in where the message ends: at end of stream, after a varint length prefix, or after a
 * length the caller gives. The byte-array forms wrap a MemoryStream around the Stream form. Each
 * reader first makes sure every list is non-null, then loops over keys, matching one-byte keys for
 * fields 1 to 15 directly and decoding longer keys for fields 16 to 23. Serialize writes the
 * fields in number order with one key per list element, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket
{
    /// <summary>
    /// A mutable message holder. The static methods take the instance to fill or write, and the
    /// properties hand out the stored objects themselves, so callers and the readers work on the
    /// very same lists.
    /// </summary>
    [global::System.Serializable]
    public class GC_FAMILYUNION_RET_INFO
    {
        /// <summary>
        /// Backing value for field 1. It stays 0 until set, and Serialize writes whatever is here
        /// even when the flag beside it is false.
        /// </summary>
        private ulong m_familyGuid;
        /// <summary>
        /// Flags like this one turn true only through the matching property setter. No code in this
        /// class ever resets them to false.
        /// </summary>
        private bool m_isHave_familyGuid;
        private string m_familyName;
        private bool m_isHave_familyName;
        private ulong m_familyChiefGuid;
        private bool m_isHave_familyChiefGuid;
        /// <summary>
        /// Lists start as empty, non-null objects so Add calls work on a new instance. A setter can
        /// still store null, which is why each Deserialize method checks again before adding.
        /// </summary>
        private List<ulong> m_memberGuid = new List<ulong>();
        private bool m_isHave_memberGuid;
        /// <summary>
        /// memberName and personlocation are the only string lists. Their elements are written as
        /// UTF-8 bytes behind a length and read back with ProtocolParser.ReadString.
        /// </summary>
        private List<string> m_memberName = new List<string>();
        private bool m_isHave_memberName;
        /// <summary>
        /// Every List&lt;int&gt; field travels as a varint of the value widened to ulong, so a
        /// negative element costs ten bytes on the wire; see the casts in Serialize.
        /// </summary>
        private List<int> m_memberVIP = new List<int>();
        private bool m_isHave_memberVIP;
        private List<int> m_memberProf = new List<int>();
        private bool m_isHave_memberProf;
        private List<int> m_memberLevel = new List<int>();
        private bool m_isHave_memberLevel;
        private List<int> m_memberLastLogout = new List<int>();
        private bool m_isHave_memberLastLogout;
        private List<int> m_memberState = new List<int>();
        private bool m_isHave_memberState;
        private List<int> m_memberJob = new List<int>();
        private bool m_isHave_memberJob;
        private List<int> m_combatval = new List<int>();
        private bool m_isHave_combatval;
        private List<int> m_BodyId = new List<int>();
        private bool m_isHave_BodyId;
        private List<int> m_FaceId = new List<int>();
        private bool m_isHave_FaceId;
        private List<int> m_WeaponId = new List<int>();
        private bool m_isHave_WeaponId;
        /// <summary>
        /// TalismanId and the lists after it use field numbers 16 to 23, whose keys no longer fit
        /// in one byte. That is why the reader handles them through ProtocolParser.ReadKey and the
        /// writer emits two-byte keys.
        /// </summary>
        private List<int> m_TalismanId = new List<int>();
        private bool m_isHave_TalismanId;
        private List<int> m_PlayerSex = new List<int>();
        private bool m_isHave_PlayerSex;
        private List<int> m_WeaponRefineVisual = new List<int>();
        private bool m_isHave_WeaponRefineVisual;
        private List<int> m_HairId = new List<int>();
        private bool m_isHave_HairId;
        private List<int> m_weaponPolishVisual = new List<int>();
        private bool m_isHave_weaponPolishVisual;
        private List<string> m_personlocation = new List<string>();
        private bool m_isHave_personlocation;
        private List<int> m_ispersonallow = new List<int>();
        private bool m_isHave_ispersonallow;
        private List<int> m_BodyColorEffectVisual = new List<int>();
        /// <summary>
        /// The highest field, number 23. Adding a field means a null check and a case in all three
        /// Deserialize loops, plus a write in Serialize, kept in the same numbering.
        /// </summary>
        private bool m_isHave_BodyColorEffectVisual;

        /// <summary>
        /// Leaves scalars at their defaults, lists empty and every has_ flag false.
        /// </summary>
        public GC_FAMILYUNION_RET_INFO()
        {
        }
        /// <summary>
        /// Treats the whole rest of stream as one message. Reading stops only at end of stream, so
        /// the stream must hold nothing after this message.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO Deserialize(Stream stream)
        {
            GC_FAMILYUNION_RET_INFO instance = new GC_FAMILYUNION_RET_INFO();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// For messages preceded by a varint byte count, as written by SerializeLengthDelimited.
        /// The stream is left positioned just after the message, so further data can follow.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO DeserializeLengthDelimited(Stream stream)
        {
            GC_FAMILYUNION_RET_INFO instance = new GC_FAMILYUNION_RET_INFO();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// For a caller that already knows the message size, for example from an outer framing.
        /// Exactly length bytes are consumed, or an exception is thrown.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO DeserializeLength(Stream stream, int length)
        {
            GC_FAMILYUNION_RET_INFO instance = new GC_FAMILYUNION_RET_INFO();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The MemoryStream ends where buffer ends, so the end-of-stream loop in
        /// Deserialize(Stream, instance) reads the whole array as one message.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO Deserialize(byte[] buffer)
        {
            GC_FAMILYUNION_RET_INFO instance = new GC_FAMILYUNION_RET_INFO();
            // The using disposes the MemoryStream once reading is done; the instance keeps only
            // decoded values, not the stream.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills an existing instance. Scalar fields found in buffer overwrite current values,
        /// while list elements found in buffer are appended after those already present, so reusing
        /// an instance without clearing its lists accumulates entries.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO Deserialize(byte[] buffer, GC_FAMILYUNION_RET_INFO instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Core reader shared by the Stream and byte-array overloads. It returns the same instance
        /// it was given, after adding whatever the stream holds.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO Deserialize(Stream stream, GC_FAMILYUNION_RET_INFO instance)
        {
            // Replacing a null list goes through the property setter, so the matching has_ flag
            // turns true even when the stream has no element for that list.
            if (instance.memberGuid == null)
                instance.memberGuid = new List<ulong>();
            if (instance.memberName == null)
                instance.memberName = new List<string>();
            if (instance.memberVIP == null)
                instance.memberVIP = new List<int>();
            if (instance.memberProf == null)
                instance.memberProf = new List<int>();
            if (instance.memberLevel == null)
                instance.memberLevel = new List<int>();
            if (instance.memberLastLogout == null)
                instance.memberLastLogout = new List<int>();
            if (instance.memberState == null)
                instance.memberState = new List<int>();
            if (instance.memberJob == null)
                instance.memberJob = new List<int>();
            if (instance.combatval == null)
                instance.combatval = new List<int>();
            if (instance.BodyId == null)
                instance.BodyId = new List<int>();
            if (instance.FaceId == null)
                instance.FaceId = new List<int>();
            if (instance.WeaponId == null)
                instance.WeaponId = new List<int>();
            if (instance.TalismanId == null)
                instance.TalismanId = new List<int>();
            if (instance.PlayerSex == null)
                instance.PlayerSex = new List<int>();
            if (instance.WeaponRefineVisual == null)
                instance.WeaponRefineVisual = new List<int>();
            if (instance.HairId == null)
                instance.HairId = new List<int>();
            if (instance.weaponPolishVisual == null)
                instance.weaponPolishVisual = new List<int>();
            if (instance.personlocation == null)
                instance.personlocation = new List<string>();
            if (instance.ispersonallow == null)
                instance.ispersonallow = new List<int>();
            if (instance.BodyColorEffectVisual == null)
                instance.BodyColorEffectVisual = new List<int>();
            // Each pass consumes one key and its value. The loop is left only when ReadByte
            // reports end of stream, or by an exception.
            while (true)
            {
                // A key is a varint of field number times 8 plus wire type, so for fields 1 to 15
                // the whole key is this one byte. For example, field 6 as a varint gives 6*8+0 =
                // 48.
                int keyByte = stream.ReadByte();
                // End of stream between fields is the normal end of a message here, unlike in the
                // length-limited readers, where it throws.
                if (keyByte == -1)
                    break;
                // Fast path: compare the raw byte with precomputed one-byte keys instead of
                // decoding a Key first.
                switch (keyByte)
                {
                    // Field 1 as a varint is 1*8+0 = 8. A repeated occurrence simply overwrites
                    // the earlier value.
                    case 8:
                        instance.familyGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Field 2 as length-delimited is 2*8+2 = 18. ReadString reads a length, then
                    // that many UTF-8 bytes.
                    case 18:
                        instance.familyName = ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.familyChiefGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        // Field 4: each occurrence adds one element, so a list of n entries
                        // arrives as n separate key and value pairs.
                        instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 42:
                        instance.memberName.Add(ProtocolParser.ReadString(stream));
                        continue;
                    case 48:
                        // Stored as int by keeping the low 32 bits of the 64-bit varint. For
                        // example, -1 written as 0xFFFFFFFFFFFFFFFF comes back as -1, because
                        // those low bits are all ones.
                        instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                        instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 64:
                        instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 72:
                        instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 80:
                        instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 88:
                        instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 96:
                        instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 104:
                        instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 112:
                        instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120:
                        instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    // Any byte not matched above lands here. For example, it may be the first byte
                    // of a longer key, or a one-byte key for fields 1 to 15 with a wire type other
                    // than the one listed.
                    default:
                        // ReadKey gets the byte already consumed and continues decoding the varint
                        // from stream. For field 16 the bytes 128 and 1 give 16*8+0 = 128.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        // Only fields 16 to 23 and the invalid number 0 have cases. Everything
                        // else, including fields 1 to 15 that reached this branch, goes to
                        // SkipKey.
                        switch (key.Field)
                        {
                            // For multi-byte keys the field and wire type arrive separately, so
                            // the wire type is compared explicitly. The one-byte cases got that
                            // check by matching the exact byte.
                            case 16:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 17:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 18:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 19:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 20:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            // Field 21 is the only field in this range carrying strings, so it
                            // expects length-delimited where its neighbours expect varint.
                            case 21:
                                if (key.WireType != Wire.LengthDelimited)
                                    break;
                                instance.personlocation.Add(ProtocolParser.ReadString(stream));
                                continue;
                            case 22:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.ispersonallow.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 23:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            // Field number 0 is never valid in protocol buffers, so meeting it
                            // means the stream is misaligned or corrupt. Fields read before this
                            // point are already stored in the instance.
                            case 0:
                                throw new Exception("Invalid field id: 0, something went wrong in the stream");
                            // Unknown fields are skipped according to their wire type and dropped.
                            // They are not kept, so Serialize cannot write them back.
                            default:
                                ProtocolParser.SkipKey(stream, key);
                                continue;
                        }
                        break;
                }
            }
            return instance;
        }

        /// <summary>
        /// Reads a varint byte count first, then fields until exactly that many bytes are consumed.
        /// The stream must support Position, because the limit is checked against it.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO DeserializeLengthDelimited(Stream stream, GC_FAMILYUNION_RET_INFO instance)
        {
            // Same null-list repair as Deserialize(Stream, instance), with the same effect on the
            // has_ flags.
            if (instance.memberGuid == null)
                instance.memberGuid = new List<ulong>();
            if (instance.memberName == null)
                instance.memberName = new List<string>();
            if (instance.memberVIP == null)
                instance.memberVIP = new List<int>();
            if (instance.memberProf == null)
                instance.memberProf = new List<int>();
            if (instance.memberLevel == null)
                instance.memberLevel = new List<int>();
            if (instance.memberLastLogout == null)
                instance.memberLastLogout = new List<int>();
            if (instance.memberState == null)
                instance.memberState = new List<int>();
            if (instance.memberJob == null)
                instance.memberJob = new List<int>();
            if (instance.combatval == null)
                instance.combatval = new List<int>();
            if (instance.BodyId == null)
                instance.BodyId = new List<int>();
            if (instance.FaceId == null)
                instance.FaceId = new List<int>();
            if (instance.WeaponId == null)
                instance.WeaponId = new List<int>();
            if (instance.TalismanId == null)
                instance.TalismanId = new List<int>();
            if (instance.PlayerSex == null)
                instance.PlayerSex = new List<int>();
            if (instance.WeaponRefineVisual == null)
                instance.WeaponRefineVisual = new List<int>();
            if (instance.HairId == null)
                instance.HairId = new List<int>();
            if (instance.weaponPolishVisual == null)
                instance.weaponPolishVisual = new List<int>();
            if (instance.personlocation == null)
                instance.personlocation = new List<string>();
            if (instance.ispersonallow == null)
                instance.ispersonallow = new List<int>();
            if (instance.BodyColorEffectVisual == null)
                instance.BodyColorEffectVisual = new List<int>();
            // The prefix is read as a 32-bit varint, matching the WriteUInt32 in
            // SerializeLengthDelimited.
            long limit = ProtocolParser.ReadUInt32(stream);
            // Converted to an absolute position. For example, a prefix of 20 read when the stream
            // then sits at 100 sets limit to 120.
            limit += stream.Position;
            while (true)
            {
                // Checked before each key, so a message with a prefix of 0 returns at once without
                // setting any field.
                if (stream.Position >= limit)
                {
                    // Landing past the limit means the last value crossed the stated length, which
                    // is treated as corrupt input.
                    if (stream.Position == limit)
                        break;
                    else
                        throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Running out of bytes before the limit is an error here, because the prefix
                // promised more bytes.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                // From here the dispatch is identical to Deserialize(Stream, instance). A change
                // to one field must be made in all three loops.
                switch (keyByte)
                {
                    case 8:
                        instance.familyGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.familyName = ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.familyChiefGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 42:
                        instance.memberName.Add(ProtocolParser.ReadString(stream));
                        continue;
                    case 48:
                        instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                        instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 64:
                        instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 72:
                        instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 80:
                        instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 88:
                        instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 96:
                        instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 104:
                        instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 112:
                        instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120:
                        instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 16:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 17:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 18:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 19:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 20:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 21:
                                if (key.WireType != Wire.LengthDelimited)
                                    break;
                                instance.personlocation.Add(ProtocolParser.ReadString(stream));
                                continue;
                            case 22:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.ispersonallow.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 23:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 0:
                                throw new Exception("Invalid field id: 0, something went wrong in the stream");
                            default:
                                ProtocolParser.SkipKey(stream, key);
                                continue;
                        }
                        break;
                }
            }
            return instance;
        }

        /// <summary>
        /// Same as DeserializeLengthDelimited, but the byte count comes from the caller instead of
        /// from stream.
        /// </summary>
        public static GC_FAMILYUNION_RET_INFO DeserializeLength(Stream stream, int length, GC_FAMILYUNION_RET_INFO instance)
        {
            if (instance.memberGuid == null)
                instance.memberGuid = new List<ulong>();
            if (instance.memberName == null)
                instance.memberName = new List<string>();
            if (instance.memberVIP == null)
                instance.memberVIP = new List<int>();
            if (instance.memberProf == null)
                instance.memberProf = new List<int>();
            if (instance.memberLevel == null)
                instance.memberLevel = new List<int>();
            if (instance.memberLastLogout == null)
                instance.memberLastLogout = new List<int>();
            if (instance.memberState == null)
                instance.memberState = new List<int>();
            if (instance.memberJob == null)
                instance.memberJob = new List<int>();
            if (instance.combatval == null)
                instance.combatval = new List<int>();
            if (instance.BodyId == null)
                instance.BodyId = new List<int>();
            if (instance.FaceId == null)
                instance.FaceId = new List<int>();
            if (instance.WeaponId == null)
                instance.WeaponId = new List<int>();
            if (instance.TalismanId == null)
                instance.TalismanId = new List<int>();
            if (instance.PlayerSex == null)
                instance.PlayerSex = new List<int>();
            if (instance.WeaponRefineVisual == null)
                instance.WeaponRefineVisual = new List<int>();
            if (instance.HairId == null)
                instance.HairId = new List<int>();
            if (instance.weaponPolishVisual == null)
                instance.weaponPolishVisual = new List<int>();
            if (instance.personlocation == null)
                instance.personlocation = new List<string>();
            if (instance.ispersonallow == null)
                instance.ispersonallow = new List<int>();
            if (instance.BodyColorEffectVisual == null)
                instance.BodyColorEffectVisual = new List<int>();
            // The limit is fixed once, before any byte is read. With stream at 50 and length 12,
            // the loop stops at position 62.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                // Same one-byte key table as the other two readers.
                switch (keyByte)
                {
                    case 8:
                        instance.familyGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.familyName = ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.familyChiefGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 42:
                        instance.memberName.Add(ProtocolParser.ReadString(stream));
                        continue;
                    case 48:
                        instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                        instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 64:
                        instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 72:
                        instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 80:
                        instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 88:
                        instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 96:
                        instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 104:
                        instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 112:
                        instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120:
                        instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        // Longer keys and one-byte keys with an unlisted wire type are decoded
                        // here, exactly as in the other readers.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 16:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 17:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 18:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 19:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 20:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 21:
                                if (key.WireType != Wire.LengthDelimited)
                                    break;
                                instance.personlocation.Add(ProtocolParser.ReadString(stream));
                                continue;
                            case 22:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.ispersonallow.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 23:
                                if (key.WireType != Wire.Varint)
                                    break;
                                instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 0:
                                throw new Exception("Invalid field id: 0, something went wrong in the stream");
                            default:
                                ProtocolParser.SkipKey(stream, key);
                                continue;
                        }
                        break;
                }
            }
            return instance;
        }

        /// <summary>
        /// Writes the fields in ascending number, without a leading length. The has_ flags are not
        /// consulted, so fields 1 and 3 are always written, even when never set.
        /// </summary>
        public static void Serialize(Stream stream, GC_FAMILYUNION_RET_INFO instance)
        {
            // Key byte 8, then the varint value. For example, a familyGuid of 300 becomes the
            // bytes 8, 172, 2.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, instance.familyGuid);
            // familyName is required on output. When it is null, field 1 is already in stream by
            // the time this throws.
            if (instance.familyName == null)
                throw new ArgumentNullException("familyName", "Required by proto specification.");
            stream.WriteByte(18);
            // Written as the UTF-8 byte length followed by the bytes. A name of three ASCII
            // characters takes the key, one length byte 3 and three bytes.
            ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.familyName));
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, instance.familyChiefGuid);
            // Null lists are skipped and empty lists write nothing, so a reader cannot tell them
            // apart; both come back as empty lists.
            if (instance.memberGuid != null)
            {
                foreach (ulong element in instance.memberGuid)
                {
                    // Unpacked encoding: the key is repeated before every element, so three guids
                    // cost three key bytes plus their varints.
                    stream.WriteByte(32);
                    ProtocolParser.WriteUInt64(stream, element);
                }
            }
            if (instance.memberName != null)
            {
                foreach (string element in instance.memberName)
                {
                    stream.WriteByte(42);
                    ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(element));
                }
            }
            if (instance.memberVIP != null)
            {
                foreach (int element in instance.memberVIP)
                {
                    stream.WriteByte(48);
                    // The int is sign-extended to 64 bits before encoding. For example, 5 becomes
                    // the single byte 5, while -5 becomes a ten-byte varint.
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.memberProf != null)
            {
                foreach (int element in instance.memberProf)
                {
                    stream.WriteByte(56);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.memberLevel != null)
            {
                foreach (int element in instance.memberLevel)
                {
                    stream.WriteByte(64);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.memberLastLogout != null)
            {
                foreach (int element in instance.memberLastLogout)
                {
                    stream.WriteByte(72);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.memberState != null)
            {
                foreach (int element in instance.memberState)
                {
                    stream.WriteByte(80);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.memberJob != null)
            {
                foreach (int element in instance.memberJob)
                {
                    stream.WriteByte(88);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.combatval != null)
            {
                foreach (int element in instance.combatval)
                {
                    stream.WriteByte(96);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.BodyId != null)
            {
                foreach (int element in instance.BodyId)
                {
                    stream.WriteByte(104);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.FaceId != null)
            {
                foreach (int element in instance.FaceId)
                {
                    stream.WriteByte(112);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            if (instance.WeaponId != null)
            {
                foreach (int element in instance.WeaponId)
                {
                    stream.WriteByte(120);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            // From field 16 on, each key is written as a fixed two-byte varint.
            if (instance.TalismanId != null)
            {
                foreach (int i in instance.TalismanId)
                {
                    // 16*8+0 = 128. As a varint, that is 128 (low seven bits 0 plus the
                    // continuation bit) followed by 1.
                    stream.Write(new byte[2] { 128, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if (instance.PlayerSex != null)
            {
                foreach (int i in instance.PlayerSex)
                {
                    // 17*8 = 136, whose low seven bits are 8, so the first byte is 8+128 = 136 and
                    // the second is 1.
                    stream.Write(new byte[2] { 136, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if (instance.WeaponRefineVisual != null)
            {
                foreach (int i in instance.WeaponRefineVisual)
                {
                    stream.Write(new byte[2] { 144, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if (instance.HairId != null)
            {
                foreach (int i in instance.HairId)
                {
                    stream.Write(new byte[2] { 152, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if (instance.weaponPolishVisual != null)
            {
                foreach (int i in instance.weaponPolishVisual)
                {
                    stream.Write(new byte[2] { 160, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if (instance.personlocation != null)
            {
                foreach (string str in instance.personlocation)
                {
                    // Field 21 is length-delimited: 21*8+2 = 170, giving bytes 170 and 1, then the
                    // UTF-8 length and bytes as for memberName.
                    stream.Write(new byte[2] { 170, 1 }, 0, 2);
                    ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(str));
                }
            }
            if (instance.ispersonallow != null)
            {
                foreach (int i in instance.ispersonallow)
                {
                    stream.Write(new byte[2] { 176, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if (instance.BodyColorEffectVisual != null)
            {
                foreach (int i in instance.BodyColorEffectVisual)
                {
                    // 23*8+0 = 184, giving bytes 184 and 1. A field 24 would need 192 and 1.
                    stream.Write(new byte[2] { 184, 1 }, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
        }

        /// <summary>
        /// Buffers the whole message in memory so its size is known. ToArray returns a copy of
        /// exactly the bytes written.
        /// </summary>
        public static byte[] SerializeToBytes(GC_FAMILYUNION_RET_INFO instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the byte count first, so the message can be followed by other data in the same
        /// stream. DeserializeLengthDelimited reads it back.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, GC_FAMILYUNION_RET_INFO instance)
        {
            // Serializing to a buffer first gives the exact length before anything reaches stream.
            // An exception from Serialize therefore leaves stream untouched.
            byte[] bytes = SerializeToBytes(instance);
            // For example, a 120-byte message gets the single prefix byte 120, and a 200-byte
            // message gets 200 and 1.
            ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// has_ properties are read-only views of the flags. They report whether the setter ran,
        /// not whether the value is non-zero or the list is non-empty.
        /// </summary>
        public bool has_familyGuid
        {
            get
            {
                return m_isHave_familyGuid;
            }
        }

        /// <summary>
        /// The setter marks the field present even when value is 0. Deserialize uses this setter,
        /// so any occurrence in the input sets the flag.
        /// </summary>
        public ulong familyGuid
        {
            get
            {
                return m_familyGuid;
            }
            set
            {
                m_familyGuid = value;
                m_isHave_familyGuid = true;
            }
        }

        public bool has_familyName
        {
            get
            {
                return m_isHave_familyName;
            }
        }

        /// <summary>
        /// Assigning null still marks the name present, but Serialize then throws for it.
        /// </summary>
        public string familyName
        {
            get
            {
                return m_familyName;
            }
            set
            {
                m_familyName = value;
                m_isHave_familyName = true;
            }
        }

        public bool has_familyChiefGuid
        {
            get
            {
                return m_isHave_familyChiefGuid;
            }
        }

        /// <summary>
        /// As with familyGuid, a value of 0 does not show that the field was absent;
        /// has_familyChiefGuid tells the two apart.
        /// </summary>
        public ulong familyChiefGuid
        {
            get
            {
                return m_familyChiefGuid;
            }
            set
            {
                m_familyChiefGuid = value;
                m_isHave_familyChiefGuid = true;
            }
        }

        /// <summary>
        /// For lists, this flag does not follow the contents. Adding to the list returned by the
        /// getter leaves it false, while assigning any list, including an empty or null one, sets
        /// it.
        /// </summary>
        public bool has_memberGuid
        {
            get
            {
                return m_isHave_memberGuid;
            }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so a caller's Add or Clear changes this
        /// message directly.
        /// </summary>
        public List<ulong> memberGuid
        {
            get
            {
                return m_memberGuid;
            }
            set
            {
                m_memberGuid = value;
                m_isHave_memberGuid = true;
            }
        }

        public bool has_memberName
        {
            get
            {
                return m_isHave_memberName;
            }
        }

        public List<string> memberName
        {
            get
            {
                return m_memberName;
            }
            set
            {
                m_memberName = value;
                m_isHave_memberName = true;
            }
        }

        public bool has_memberVIP
        {
            get
            {
                return m_isHave_memberVIP;
            }
        }

        /// <summary>
        /// Like every int list here, the elements are not range-checked on set; any int round-trips
        /// through the ulong varint and the cast back.
        /// </summary>
        public List<int> memberVIP
        {
            get
            {
                return m_memberVIP;
            }
            set
            {
                m_memberVIP = value;
                m_isHave_memberVIP = true;
            }
        }

        public bool has_memberProf
        {
            get
            {
                return m_isHave_memberProf;
            }
        }

        public List<int> memberProf
        {
            get
            {
                return m_memberProf;
            }
            set
            {
                m_memberProf = value;
                m_isHave_memberProf = true;
            }
        }

        public bool has_memberLevel
        {
            get
            {
                return m_isHave_memberLevel;
            }
        }

        public List<int> memberLevel
        {
            get
            {
                return m_memberLevel;
            }
            set
            {
                m_memberLevel = value;
                m_isHave_memberLevel = true;
            }
        }

        public bool has_memberLastLogout
        {
            get
            {
                return m_isHave_memberLastLogout;
            }
        }

        public List<int> memberLastLogout
        {
            get
            {
                return m_memberLastLogout;
            }
            set
            {
                m_memberLastLogout = value;
                m_isHave_memberLastLogout = true;
            }
        }

        public bool has_memberState
        {
            get
            {
                return m_isHave_memberState;
            }
        }

        public List<int> memberState
        {
            get
            {
                return m_memberState;
            }
            set
            {
                m_memberState = value;
                m_isHave_memberState = true;
            }
        }

        public bool has_memberJob
        {
            get
            {
                return m_isHave_memberJob;
            }
        }

        public List<int> memberJob
        {
            get
            {
                return m_memberJob;
            }
            set
            {
                m_memberJob = value;
                m_isHave_memberJob = true;
            }
        }

        public bool has_combatval
        {
            get
            {
                return m_isHave_combatval;
            }
        }

        public List<int> combatval
        {
            get
            {
                return m_combatval;
            }
            set
            {
                m_combatval = value;
                m_isHave_combatval = true;
            }
        }

        public bool has_BodyId
        {
            get
            {
                return m_isHave_BodyId;
            }
        }

        public List<int> BodyId
        {
            get
            {
                return m_BodyId;
            }
            set
            {
                m_BodyId = value;
                m_isHave_BodyId = true;
            }
        }

        public bool has_FaceId
        {
            get
            {
                return m_isHave_FaceId;
            }
        }

        public List<int> FaceId
        {
            get
            {
                return m_FaceId;
            }
            set
            {
                m_FaceId = value;
                m_isHave_FaceId = true;
            }
        }

        public bool has_WeaponId
        {
            get
            {
                return m_isHave_WeaponId;
            }
        }

        public List<int> WeaponId
        {
            get
            {
                return m_WeaponId;
            }
            set
            {
                m_WeaponId = value;
                m_isHave_WeaponId = true;
            }
        }

        public bool has_TalismanId
        {
            get
            {
                return m_isHave_TalismanId;
            }
        }

        /// <summary>
        /// Field 16, the first field with a two-byte key in both the reader and the writer.
        /// </summary>
        public List<int> TalismanId
        {
            get
            {
                return m_TalismanId;
            }
            set
            {
                m_TalismanId = value;
                m_isHave_TalismanId = true;
            }
        }

        public bool has_PlayerSex
        {
            get
            {
                return m_isHave_PlayerSex;
            }
        }

        public List<int> PlayerSex
        {
            get
            {
                return m_PlayerSex;
            }
            set
            {
                m_PlayerSex = value;
                m_isHave_PlayerSex = true;
            }
        }

        public bool has_WeaponRefineVisual
        {
            get
            {
                return m_isHave_WeaponRefineVisual;
            }
        }

        public List<int> WeaponRefineVisual
        {
            get
            {
                return m_WeaponRefineVisual;
            }
            set
            {
                m_WeaponRefineVisual = value;
                m_isHave_WeaponRefineVisual = true;
            }
        }

        public bool has_HairId
        {
            get
            {
                return m_isHave_HairId;
            }
        }

        public List<int> HairId
        {
            get
            {
                return m_HairId;
            }
            set
            {
                m_HairId = value;
                m_isHave_HairId = true;
            }
        }

        public bool has_weaponPolishVisual
        {
            get
            {
                return m_isHave_weaponPolishVisual;
            }
        }

        public List<int> weaponPolishVisual
        {
            get
            {
                return m_weaponPolishVisual;
            }
            set
            {
                m_weaponPolishVisual = value;
                m_isHave_weaponPolishVisual = true;
            }
        }

        public bool has_personlocation
        {
            get
            {
                return m_isHave_personlocation;
            }
        }

        /// <summary>
        /// The only list above field 15 holding strings, so the reader and writer treat it as
        /// length-delimited while its neighbours are varints.
        /// </summary>
        public List<string> personlocation
        {
            get
            {
                return m_personlocation;
            }
            set
            {
                m_personlocation = value;
                m_isHave_personlocation = true;
            }
        }

        public bool has_ispersonallow
        {
            get
            {
                return m_isHave_ispersonallow;
            }
        }

        public List<int> ispersonallow
        {
            get
            {
                return m_ispersonallow;
            }
            set
            {
                m_ispersonallow = value;
                m_isHave_ispersonallow = true;
            }
        }

        public bool has_BodyColorEffectVisual
        {
            get
            {
                return m_isHave_BodyColorEffectVisual;
            }
        }

        /// <summary>
        /// Field 23, the highest number this class reads or writes. Elements are added through the
        /// list this getter returns.
        /// </summary>
        public List<int> BodyColorEffectVisual
        {
            get
            {
                return m_BodyColorEffectVisual;
            }
            set
            {
                m_BodyColorEffectVisual = value;
                m_isHave_BodyColorEffectVisual = true;
            }
        }
    }
}
