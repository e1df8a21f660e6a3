/*
 * Writes one GC_SYNC_GAMECONFIG message to a stream in Protocol Buffers wire format, field by
 * field in rising field-number order. For each optional field it tests the matching has_ flag.
 * Only when that flag is true does it write a precomputed key (one byte for fields 1 to 15, a
 * two-byte varint above that) and then the value. Booleans and integers go out as varints through
 * ProtocolParser, two floats as four raw bytes through a BinaryWriter sharing the same stream, and
 * one string as length-delimited UTF-8 gated on non-null. No overall length or end marker is
 * written, so the caller must frame messages that share a stream.
 */
#pragma warning disable CS1591, CS0612, NUD011


namespace ProtobufPacket
{

    public partial class GC_SYNC_GAMECONFIG
    {

        /// <summary>
        /// Serializes instance into stream from the stream's current position and only appends; it
        /// neither seeks, flushes nor closes. A null instance throws at the first has_ test, after
        /// the BinaryWriter exists but before any byte is written. If the stream throws partway,
        /// the fields already written stay in it, so a failed call can leave a truncated message
        /// that the caller must discard.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, GC_SYNC_GAMECONFIG instance)
        {
            // The BinaryWriter is used only for the two float fields, which need four fixed
            // little-endian bytes rather than a varint. It wraps the same stream, and each of its
            // Write calls hands its bytes to the stream at once, so its output lands between the
            // direct stream writes in the right order. It is never disposed, so the caller's
            // stream is left open. Its constructor rejects a null or non-writable stream, so such
            // a stream fails here before any field is examined.
            var bw = new global::System.IO.BinaryWriter(stream);
            // Each field is guarded by its has_ flag, not by its value: a flagged field is written
            // even when it holds false or zero, and an unflagged one is skipped whatever it holds.
            // With no flags set and a null string the call writes zero bytes, which a decoder
            // reads as a message with every field absent.
            if(instance.has_dailydraw)
            {
                // Key 8 is (field 1 << 3) | wire type 0, that is 1 × 8 + 0. Fields 1 through 15
                // have keys below 128, so the key fits in one byte and WriteByte is enough.
                stream.WriteByte(8);
                // WriteBool emits the bool as a varint right after its key, a single byte 1 for
                // true or 0 for false.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.dailydraw);
            }

            if(instance.has_ddfreetime)
            {
                // Key 16 decodes as 16 >> 3 = field 2 and 16 & 7 = wire type 0, so a varint
                // follows.
                stream.WriteByte(16);
                // The cast widens the value to 64 bits before varint encoding, and small values
                // stay short. For example, 0 takes one byte, while 300 becomes 172, 2: the low
                // seven bits give 44, plus 128 for the continuation bit, then 300 >> 7 = 2. If the
                // declared type is signed and the value negative, the cast yields a large unsigned
                // number that takes ten bytes.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ddfreetime);
            }

            if(instance.has_ddcd)
            {
                // Key 24 is field 3, wire type 0; each single-byte key rises by 8 because the
                // field number sits above the three wire-type bits.
                stream.WriteByte(24);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ddcd);
            }

            if(instance.has_ddcost)
            {
                // Key 32 = 4 × 8: field 4, varint.
                stream.WriteByte(32);
                // Values 0 to 127 fit in one byte after this key; 128 needs the two bytes 128, 1,
                // since each varint byte carries seven value bits.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ddcost);
            }

            if(instance.has_ddchangepoolcost)
            {
                // Key 40 = 5 × 8: field 5, wire type 0.
                stream.WriteByte(40);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ddchangepoolcost);
            }

            if(instance.has_liveshowopen)
            {
                // Key 48 = 6 × 8: field 6, wire type 0.
                stream.WriteByte(48);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.liveshowopen);
            }

            if(instance.has_liveshowpresentopen)
            {
                // Key 56 = 7 × 8: field 7, wire type 0.
                stream.WriteByte(56);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.liveshowpresentopen);
            }

            if(instance.has_liveshowrosecost)
            {
                // Key 64 = 8 × 8: field 8, wire type 0.
                stream.WriteByte(64);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.liveshowrosecost);
            }

            if(instance.has_liveshoweggcost)
            {
                // Key 72 = 9 × 8: field 9, the last integer field before a run of bool fields.
                stream.WriteByte(72);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.liveshoweggcost);
            }

            if(instance.has_openvip)
            {
                // Key 80 is field 10, wire type 0. The key carries only the wire type, so a reader
                // sees this bool and the earlier integers alike as varints and relies on the field
                // number to know it is a bool.
                stream.WriteByte(80);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openvip);
            }

            if(instance.has_opengem)
            {
                // Key 88 = 11 × 8: field 11.
                stream.WriteByte(88);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.opengem);
            }

            if(instance.has_openfellow)
            {
                // Key 96 = 12 × 8: field 12.
                stream.WriteByte(96);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellow);
            }

            if(instance.has_openfellowskill)
            {
                // Key 104 = 13 × 8: field 13.
                stream.WriteByte(104);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowskill);
            }

            if(instance.has_openfellowfly)
            {
                // Key 112 = 14 × 8: field 14.
                stream.WriteByte(112);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowfly);
            }

            if(instance.has_openfellowpoint)
            {
                // Key 120 = 15 × 8 is the largest single-byte key; field 16 would give 128, which
                // already needs a continuation byte.
                stream.WriteByte(120);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowpoint);
            }

            if(instance.has_openfellowtrain)
            {
                // From field 16 on, the key is a two-byte varint written in one call. Bytes 128, 1
                // give (128 − 128) + 1 × 128 = 128, and 128 >> 3 = field 16, 128 & 7 = wire type
                // 0. Key and value must stay in this order, since a reader takes the value from
                // the bytes right after the key.
                stream.Write(new byte[]{ 128, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowtrain);
            }

            if(instance.has_openfellowstar)
            {
                // Bytes 136, 1 give key 8 + 128 = 136; 136 >> 3 = field 17, wire type 0.
                stream.Write(new byte[]{ 136, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowstar);
            }

            if(instance.has_openfellowkiss)
            {
                // Bytes 144, 1 give key 144: field 18, varint.
                stream.Write(new byte[]{ 144, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowkiss);
            }

            if(instance.has_openfellowpicture)
            {
                // Bytes 152, 1 give key 152: field 19, varint.
                stream.Write(new byte[]{ 152, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openfellowpicture);
            }

            if(instance.has_forrefineopenscore)
            {
                // Bytes 160, 1 give key 160: field 20, wire type 0. Unlike its bool neighbours,
                // this value goes through WriteUInt64 and can span several bytes.
                stream.Write(new byte[]{ 160, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.forrefineopenscore);
            }

            if(instance.has_opensamsara)
            {
                // Bytes 168, 1 give key 168: field 21.
                stream.Write(new byte[]{ 168, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.opensamsara);
            }

            if(instance.has_openRefine)
            {
                // Bytes 176, 1 give key 176: field 22.
                stream.Write(new byte[]{ 176, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openRefine);
            }

            if(instance.has_openPerfusion)
            {
                // Bytes 184, 1 give key 184: field 23.
                stream.Write(new byte[]{ 184, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openPerfusion);
            }

            if(instance.has_openInherit)
            {
                // Bytes 192, 1 give key 192: field 24.
                stream.Write(new byte[]{ 192, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openInherit);
            }

            if(instance.has_openEquipLevelUp)
            {
                // Bytes 200, 1 give key 200: field 25.
                stream.Write(new byte[]{ 200, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openEquipLevelUp);
            }

            if(instance.has_openTalismanFunction)
            {
                // Bytes 208, 1 give key 208: field 26.
                stream.Write(new byte[]{ 208, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openTalismanFunction);
            }

            if(instance.has_openTalismanJuqi)
            {
                // Bytes 216, 1 give key 216: field 27.
                stream.Write(new byte[]{ 216, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openTalismanJuqi);
            }

            if(instance.has_openTalismanGuanmo)
            {
                // Bytes 224, 1 give key 224: field 28.
                stream.Write(new byte[]{ 224, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openTalismanGuanmo);
            }

            if(instance.has_openTalismanBloodRefine)
            {
                // Bytes 232, 1 give key 232: field 29.
                stream.Write(new byte[]{ 232, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openTalismanBloodRefine);
            }

            if(instance.has_openTalismanCollcet)
            {
                // Bytes 240, 1 give key 240: field 30.
                stream.Write(new byte[]{ 240, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openTalismanCollcet);
            }

            if(instance.has_openTalismanInherit)
            {
                // Bytes 248, 1 give key 248: field 31. The first byte rises by 8 per field until
                // it would pass 255; then the second byte steps up and the first starts again at
                // 128.
                stream.Write(new byte[]{ 248, 1 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openTalismanInherit);
            }

            if(instance.has_openLiveSkill)
            {
                // Bytes 128, 2 give key 0 + 2 × 128 = 256, and 256 >> 3 = field 32. For these
                // two-byte varint keys, field = (first byte − 128) / 8 + 16 × second byte.
                stream.Write(new byte[]{ 128, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openLiveSkill);
            }

            if(instance.has_openSelfDefinitionPhoto)
            {
                // Bytes 136, 2 give key 264: field 33, wire type 0.
                stream.Write(new byte[]{ 136, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openSelfDefinitionPhoto);
            }

            if(instance.has_openMonthCardSign)
            {
                // Bytes 144, 2 give key 272: field 34.
                stream.Write(new byte[]{ 144, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openMonthCardSign);
            }

            if(instance.has_openFellowStarLevel)
            {
                // Bytes 152, 2 give key 280: field 35, an integer varint among bool fields.
                stream.Write(new byte[]{ 152, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openFellowStarLevel);
            }

            if(instance.has_opensamsarashow)
            {
                // Bytes 160, 2 give key 288: field 36.
                stream.Write(new byte[]{ 160, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.opensamsarashow);
            }

            if(instance.has_openbindphone)
            {
                // Bytes 168, 2 give key 296: field 37.
                stream.Write(new byte[]{ 168, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openbindphone);
            }

            if(instance.has_openworldboss)
            {
                // Bytes 176, 2 give key 304: field 38.
                stream.Write(new byte[]{ 176, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openworldboss);
            }

            if(instance.has_openheptaduel)
            {
                // Bytes 184, 2 give key 312: field 39.
                stream.Write(new byte[]{ 184, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openheptaduel);
            }

            if(instance.has_openguildinfall)
            {
                // Bytes 192, 2 give key 320: field 40.
                stream.Write(new byte[]{ 192, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openguildinfall);
            }

            if(instance.has_openguildrush)
            {
                // Bytes 200, 2 give key 328: field 41.
                stream.Write(new byte[]{ 200, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openguildrush);
            }

            if(instance.has_OpenSNSFashion)
            {
                // Bytes 208, 2 give key 336: field 42.
                stream.Write(new byte[]{ 208, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenSNSFashion);
            }

            if(instance.has_SNSFashionStartTime)
            {
                // Bytes 216, 2 give key 344: field 43; this field and field 44 carry integer
                // varints.
                stream.Write(new byte[]{ 216, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SNSFashionStartTime);
            }

            if(instance.has_SNSFashionEndTime)
            {
                // Bytes 224, 2 give key 352: field 44, wire type 0.
                stream.Write(new byte[]{ 224, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SNSFashionEndTime);
            }

            if(instance.has_OpenSNSShare)
            {
                // Bytes 232, 2 give key 360: field 45.
                stream.Write(new byte[]{ 232, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenSNSShare);
            }

            if(instance.has_OpenCDKEY)
            {
                // Bytes 240, 2 give key 368: field 46.
                stream.Write(new byte[]{ 240, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenCDKEY);
            }

            if(instance.has_OpenPrayExp)
            {
                // Bytes 248, 2 give key 376: field 47.
                stream.Write(new byte[]{ 248, 2 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenPrayExp);
            }

            if(instance.has_OpenOldAccountPacket)
            {
                // Bytes 128, 3 give key 0 + 3 × 128 = 384: field 48.
                stream.Write(new byte[]{ 128, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenOldAccountPacket);
            }

            if(instance.has_OpenZhenMoGuDong)
            {
                // Bytes 136, 3 give key 392: field 49.
                stream.Write(new byte[]{ 136, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenZhenMoGuDong);
            }

            if(instance.has_OpenFriendPointMileStone)
            {
                // Bytes 144, 3 give key 400: field 50.
                stream.Write(new byte[]{ 144, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenFriendPointMileStone);
            }

            if(instance.has_openGuild)
            {
                // Bytes 152, 3 give key 408: field 51.
                stream.Write(new byte[]{ 152, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openGuild);
            }

            if(instance.has_openGuildCity)
            {
                // Bytes 160, 3 give key 416: field 52.
                stream.Write(new byte[]{ 160, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openGuildCity);
            }

            if(instance.has_openFamily)
            {
                // Bytes 176, 3 give key 432: field 54. No block here writes field 53, so the
                // numbering steps from 52 to 54.
                stream.Write(new byte[]{ 176, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openFamily);
            }

            if(instance.has_openPAMonthAccrual)
            {
                // Bytes 184, 3 give key 440: field 55.
                stream.Write(new byte[]{ 184, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openPAMonthAccrual);
            }

            if(instance.has_openPAForeverAccrual)
            {
                // Bytes 192, 3 give key 448: field 56.
                stream.Write(new byte[]{ 192, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openPAForeverAccrual);
            }

            if(instance.has_openPAGrowUp)
            {
                // Bytes 200, 3 give key 456: field 57.
                stream.Write(new byte[]{ 200, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openPAGrowUp);
            }

            if(instance.has_HongBaoMaxRobGcoinDaily)
            {
                // Bytes 208, 3 give key 464: field 58, the first of three integer fields in a row.
                stream.Write(new byte[]{ 208, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HongBaoMaxRobGcoinDaily);
            }

            if(instance.has_HongBaoMaxSendGcoinWeek)
            {
                // Bytes 216, 3 give key 472: field 59, wire type 0.
                stream.Write(new byte[]{ 216, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HongBaoMaxSendGcoinWeek);
            }

            if(instance.has_HongBaoMaxRobBindYuanBaoDaily)
            {
                // Bytes 224, 3 give key 480: field 60, wire type 0.
                stream.Write(new byte[]{ 224, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HongBaoMaxRobBindYuanBaoDaily);
            }

            if(instance.has_openDailySign)
            {
                // Bytes 232, 3 give key 488: field 61, a bool.
                stream.Write(new byte[]{ 232, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openDailySign);
            }

            if(instance.has_openFellowSkillLevel)
            {
                // Bytes 240, 3 give key 496: field 62, an integer varint.
                stream.Write(new byte[]{ 240, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openFellowSkillLevel);
            }

            if(instance.has_openFellowTrainLevel)
            {
                // Bytes 248, 3 give key 504: field 63.
                stream.Write(new byte[]{ 248, 3 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openFellowTrainLevel);
            }

            if(instance.has_openFellowKissLevel)
            {
                // Bytes 128, 4 give key 512: field 64.
                stream.Write(new byte[]{ 128, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openFellowKissLevel);
            }

            if(instance.has_openFellowTrainTabPageLevel)
            {
                // Bytes 136, 4 give key 520: field 65.
                stream.Write(new byte[]{ 136, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openFellowTrainTabPageLevel);
            }

            if(instance.has_TeamFactorScope)
            {
                // Bytes 149, 4 break the multiple-of-8 pattern. Key = (149 − 128) + 4 × 128 = 533,
                // so 533 >> 3 = field 66 and 533 & 7 = wire type 5, a fixed 32-bit value. The body
                // must therefore be exactly four bytes, with no varint encoding.
                stream.Write(new byte[]{ 149, 4 }, 0, 2);
                // BinaryWriter writes a float as its four IEEE 754 bytes in little-endian order,
                // the byte order wire type 5 expects; 1.0f, for example, becomes 0, 0, 128, 63.
                // The cast to float keeps the body at four bytes to match the key.
                bw.Write((float)instance.TeamFactorScope);
            }

            if(instance.has_dailydrawyuanbao)
            {
                // Bytes 152, 4 give key 536: field 67, back to wire type 0 after the float.
                stream.Write(new byte[]{ 152, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.dailydrawyuanbao);
            }

            if(instance.has_SpiritsCardConvCount)
            {
                // Bytes 160, 4 give key 544: field 68.
                stream.Write(new byte[]{ 160, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsCardConvCount);
            }

            if(instance.has_SpiritsFragConvCount)
            {
                // Bytes 168, 4 give key 552: field 69.
                stream.Write(new byte[]{ 168, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsFragConvCount);
            }

            if(instance.has_OpenShouChongWindow)
            {
                // Bytes 176, 4 give key 560: field 70.
                stream.Write(new byte[]{ 176, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenShouChongWindow);
            }

            if(instance.has_IsOpenAppScore)
            {
                // Bytes 184, 4 give key 568: field 71.
                stream.Write(new byte[]{ 184, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenAppScore);
            }

            if(instance.has_openGuildAddtionLevel)
            {
                // Bytes 192, 4 give key 576: field 72, an integer varint.
                stream.Write(new byte[]{ 192, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openGuildAddtionLevel);
            }

            if(instance.has_ShowTimeGoods)
            {
                // Bytes 200, 4 give key 584: field 73.
                stream.Write(new byte[]{ 200, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.ShowTimeGoods);
            }

            if(instance.has_BuyStaminaNeedYuanBao)
            {
                // Bytes 208, 4 give key 592: field 74, an integer varint.
                stream.Write(new byte[]{ 208, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuyStaminaNeedYuanBao);
            }

            if(instance.has_OpenFamilyFriendPointFactor)
            {
                // Bytes 216, 4 give key 600: field 75.
                stream.Write(new byte[]{ 216, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenFamilyFriendPointFactor);
            }

            if(instance.has_dailydrawchangepool)
            {
                // Bytes 224, 4 give key 608: field 76.
                stream.Write(new byte[]{ 224, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.dailydrawchangepool);
            }

            if(instance.has_openSNS)
            {
                // Bytes 232, 4 give key 616: field 77.
                stream.Write(new byte[]{ 232, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openSNS);
            }

            if(instance.has_MaxGemLevel)
            {
                // Bytes 240, 4 give key 624: field 78, an integer varint.
                stream.Write(new byte[]{ 240, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxGemLevel);
            }

            if(instance.has_openHuZhu)
            {
                // Bytes 248, 4 give key 632: field 79.
                stream.Write(new byte[]{ 248, 4 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openHuZhu);
            }

            if(instance.has_dailydrawtentimes)
            {
                // Bytes 128, 5 give key 640: field 80.
                stream.Write(new byte[]{ 128, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.dailydrawtentimes);
            }

            if(instance.has_appPushNotification)
            {
                // Bytes 136, 5 give key 648: field 81.
                stream.Write(new byte[]{ 136, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.appPushNotification);
            }

            if(instance.has_dailydrawtentimescost)
            {
                // Bytes 144, 5 give key 656: field 82, an integer varint.
                stream.Write(new byte[]{ 144, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.dailydrawtentimescost);
            }

            if(instance.has_openSwitchSkillLev)
            {
                // Bytes 152, 5 give key 664: field 83.
                stream.Write(new byte[]{ 152, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openSwitchSkillLev);
            }

            if(instance.has_openMaster)
            {
                // Bytes 160, 5 give key 672: field 84.
                stream.Write(new byte[]{ 160, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openMaster);
            }

            if(instance.has_openMasterMission)
            {
                // Bytes 168, 5 give key 680: field 85.
                stream.Write(new byte[]{ 168, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.openMasterMission);
            }

            if(instance.has_OpenGuildBox)
            {
                // Bytes 176, 5 give key 688: field 86, a bool.
                stream.Write(new byte[]{ 176, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenGuildBox);
            }

            if(instance.has_GuildBoxStartDay)
            {
                // Bytes 184, 5 give key 696: field 87, starting a run of integer fields.
                stream.Write(new byte[]{ 184, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxStartDay);
            }

            if(instance.has_GuildBoxStartTime)
            {
                // Bytes 192, 5 give key 704: field 88.
                stream.Write(new byte[]{ 192, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxStartTime);
            }

            if(instance.has_GuildBoxEndDay)
            {
                // Bytes 200, 5 give key 712: field 89.
                stream.Write(new byte[]{ 200, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxEndDay);
            }

            if(instance.has_GuildBoxEndTime)
            {
                // Bytes 208, 5 give key 720: field 90.
                stream.Write(new byte[]{ 208, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxEndTime);
            }

            if(instance.has_GuildBoxActiveTime)
            {
                // Bytes 216, 5 give key 728: field 91.
                stream.Write(new byte[]{ 216, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxActiveTime);
            }

            if(instance.has_GuildBoxFullMoneyRefix)
            {
                // The second fixed-width key: bytes 229, 5 give (229 − 128) + 5 × 128 = 741, so
                // 741 >> 3 = field 92 and 741 & 7 = wire type 5.
                stream.Write(new byte[]{ 229, 5 }, 0, 2);
                // Same four-byte little-endian float body as field 66, written through the shared
                // BinaryWriter so it lands right after its key.
                bw.Write((float)instance.GuildBoxFullMoneyRefix);
            }

            if(instance.has_GuildBoxSendMoneyBoxMin)
            {
                // Bytes 232, 5 give key 744: field 93, wire type 0 again.
                stream.Write(new byte[]{ 232, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxSendMoneyBoxMin);
            }

            if(instance.has_GuildBoxSendMoneyBoxMax)
            {
                // Bytes 240, 5 give key 752: field 94.
                stream.Write(new byte[]{ 240, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxSendMoneyBoxMax);
            }

            if(instance.has_MasterMissionMax)
            {
                // Bytes 248, 5 give key 760: field 95.
                stream.Write(new byte[]{ 248, 5 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterMissionMax);
            }

            if(instance.has_ApprenticeMissionMax)
            {
                // Bytes 128, 6 give key 768: field 96.
                stream.Write(new byte[]{ 128, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ApprenticeMissionMax);
            }

            if(instance.has_isOpenMasterAndpupilLb)
            {
                // Bytes 136, 6 give key 776: field 97. The value goes out as an integer varint,
                // not through WriteBool, so values above 1 pass through unchanged.
                stream.Write(new byte[]{ 136, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.isOpenMasterAndpupilLb);
            }

            if(instance.has_MasterAndPupilPurPageCount)
            {
                // Bytes 144, 6 give key 784: field 98.
                stream.Write(new byte[]{ 144, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterAndPupilPurPageCount);
            }

            if(instance.has_OrnamentRefineMinLevel)
            {
                // Bytes 152, 6 give key 792: field 99.
                stream.Write(new byte[]{ 152, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OrnamentRefineMinLevel);
            }

            if(instance.has_GuildWarWinCon)
            {
                // Bytes 160, 6 give key 800: field 100.
                stream.Write(new byte[]{ 160, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildWarWinCon);
            }

            if(instance.has_GuildWarDrawCon)
            {
                // Bytes 168, 6 give key 808: field 101.
                stream.Write(new byte[]{ 168, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildWarDrawCon);
            }

            if(instance.has_GuildWarLoseCon)
            {
                // Bytes 176, 6 give key 816: field 102.
                stream.Write(new byte[]{ 176, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildWarLoseCon);
            }

            if(instance.has_OpenSupDrawing)
            {
                // Bytes 184, 6 give key 824: field 103, an integer varint.
                stream.Write(new byte[]{ 184, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenSupDrawing);
            }

            if(instance.has_IsZhuanSupDraw)
            {
                // Bytes 192, 6 give key 832: field 104.
                stream.Write(new byte[]{ 192, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.IsZhuanSupDraw);
            }

            if(instance.has_MasterAndPrenticeDifLevel)
            {
                // Bytes 200, 6 give key 840: field 105.
                stream.Write(new byte[]{ 200, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterAndPrenticeDifLevel);
            }

            if(instance.has_PremasterMissionMax)
            {
                // Bytes 208, 6 give key 848: field 106.
                stream.Write(new byte[]{ 208, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PremasterMissionMax);
            }

            if(instance.has_OpenGemSplit)
            {
                // Bytes 216, 6 give key 856: field 107, a bool.
                stream.Write(new byte[]{ 216, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenGemSplit);
            }

            if(instance.has_OpenTalismanCastVigour)
            {
                // Bytes 224, 6 give key 864: field 108.
                stream.Write(new byte[]{ 224, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenTalismanCastVigour);
            }

            if(instance.has_OpenPowerUpTips)
            {
                // Bytes 232, 6 give key 872: field 109.
                stream.Write(new byte[]{ 232, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenPowerUpTips);
            }

            if(instance.has_OpeniOSLiveShow)
            {
                // Bytes 240, 6 give key 880: field 110.
                stream.Write(new byte[]{ 240, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpeniOSLiveShow);
            }

            if(instance.has_OpenActivityMis)
            {
                // Bytes 248, 6 give key 888: field 111.
                stream.Write(new byte[]{ 248, 6 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenActivityMis);
            }

            if(instance.has_ActivityMisStartTime)
            {
                // Bytes 128, 7 give key 896: field 112, an integer varint.
                stream.Write(new byte[]{ 128, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityMisStartTime);
            }

            if(instance.has_ActivityMisEndTime)
            {
                // Bytes 136, 7 give key 904: field 113.
                stream.Write(new byte[]{ 136, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityMisEndTime);
            }

            if(instance.has_ActivityMaxCircleNum)
            {
                // Bytes 144, 7 give key 912: field 114.
                stream.Write(new byte[]{ 144, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityMaxCircleNum);
            }

            if(instance.has_OpenAutoAgreeCp)
            {
                // Bytes 152, 7 give key 920: field 115.
                stream.Write(new byte[]{ 152, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenAutoAgreeCp);
            }

            if(instance.has_monthaccrual_itemid)
            {
                // Bytes 160, 7 give key 928: field 116; fields 116 to 123 are all integer varints.
                stream.Write(new byte[]{ 160, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.monthaccrual_itemid);
            }

            if(instance.has_monthaccrual_itemnum)
            {
                // Bytes 168, 7 give key 936: field 117.
                stream.Write(new byte[]{ 168, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.monthaccrual_itemnum);
            }

            if(instance.has_foreveraccrual_itemid1)
            {
                // Bytes 176, 7 give key 944: field 118.
                stream.Write(new byte[]{ 176, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.foreveraccrual_itemid1);
            }

            if(instance.has_foreveraccrual_itemnum1)
            {
                // Bytes 184, 7 give key 952: field 119.
                stream.Write(new byte[]{ 184, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.foreveraccrual_itemnum1);
            }

            if(instance.has_foreveraccrual_itemid2)
            {
                // Bytes 192, 7 give key 960: field 120.
                stream.Write(new byte[]{ 192, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.foreveraccrual_itemid2);
            }

            if(instance.has_foreveraccrual_itemnum2)
            {
                // Bytes 200, 7 give key 968: field 121.
                stream.Write(new byte[]{ 200, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.foreveraccrual_itemnum2);
            }

            if(instance.has_foreveraccrual_itemid3)
            {
                // Bytes 208, 7 give key 976: field 122.
                stream.Write(new byte[]{ 208, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.foreveraccrual_itemid3);
            }

            if(instance.has_foreveraccrual_itemnum3)
            {
                // Bytes 216, 7 give key 984: field 123.
                stream.Write(new byte[]{ 216, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.foreveraccrual_itemnum3);
            }

            if(instance.has_isopendaycard1)
            {
                // Bytes 224, 7 give key 992: field 124, a bool.
                stream.Write(new byte[]{ 224, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopendaycard1);
            }

            if(instance.has_isopendaycard2)
            {
                // Bytes 232, 7 give key 1000: field 125.
                stream.Write(new byte[]{ 232, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopendaycard2);
            }

            if(instance.has_isopenreviewbindphone)
            {
                // Bytes 240, 7 give key 1008: field 126.
                stream.Write(new byte[]{ 240, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopenreviewbindphone);
            }

            if(instance.has_reviewbindphoneseries)
            {
                // Bytes 248, 7 give key 1016: field 127.
                stream.Write(new byte[]{ 248, 7 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.reviewbindphoneseries);
            }

            if(instance.has_isopenrefinelucky)
            {
                // Bytes 128, 8 give key 8 × 128 = 1024: field 128.
                stream.Write(new byte[]{ 128, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopenrefinelucky);
            }

            if(instance.has_maxrefineluckyval)
            {
                // Bytes 144, 8 give key 16 + 1024 = 1040: field 130. No block writes field 129, so
                // the first byte skips 136.
                stream.Write(new byte[]{ 144, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.maxrefineluckyval);
            }

            if(instance.has_GuildBoxOpenSuccessDayMax)
            {
                // Bytes 152, 8 give key 1048: field 131.
                stream.Write(new byte[]{ 152, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildBoxOpenSuccessDayMax);
            }

            if(instance.has_isopenxiaojijoystick)
            {
                // Bytes 160, 8 give key 1056: field 132.
                stream.Write(new byte[]{ 160, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopenxiaojijoystick);
            }

            if(instance.has_isopensecpassword)
            {
                // Bytes 168, 8 give key 1064: field 133.
                stream.Write(new byte[]{ 168, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopensecpassword);
            }

            if(instance.has_isopenrevertrefine)
            {
                // Bytes 176, 8 give key 1072: field 134.
                stream.Write(new byte[]{ 176, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopenrevertrefine);
            }

            if(instance.has_revertrefinecost)
            {
                // Bytes 184, 8 give key 1080: field 135.
                stream.Write(new byte[]{ 184, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.revertrefinecost);
            }

            if(instance.has_moonboxusecd)
            {
                // Bytes 192, 8 give key 1088: field 136.
                stream.Write(new byte[]{ 192, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.moonboxusecd);
            }

            if(instance.has_openPASamsaraGrowUp)
            {
                // Bytes 200, 8 give key 1096: field 137.
                stream.Write(new byte[]{ 200, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openPASamsaraGrowUp);
            }

            if(instance.has_openPASamsaraGrowUp_Show)
            {
                // Bytes 208, 8 give key 1104: field 138.
                stream.Write(new byte[]{ 208, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openPASamsaraGrowUp_Show);
            }

            if(instance.has_OpenPullBack)
            {
                // Bytes 216, 8 give key 1112: field 139.
                stream.Write(new byte[]{ 216, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenPullBack);
            }

            if(instance.has_BackActiveDay)
            {
                // Bytes 224, 8 give key 1120: field 140.
                stream.Write(new byte[]{ 224, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackActiveDay);
            }

            if(instance.has_BackItemId)
            {
                // Bytes 232, 8 give key 1128: field 141.
                stream.Write(new byte[]{ 232, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackItemId);
            }

            if(instance.has_BackLoginDay)
            {
                // Bytes 240, 8 give key 1136: field 142.
                stream.Write(new byte[]{ 240, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLoginDay);
            }

            if(instance.has_BackLogin1_Gold)
            {
                // Bytes 248, 8 give key 1144: field 143. The five BackLoginN groups that follow
                // each take five consecutive numbers, 143 to 167.
                stream.Write(new byte[]{ 248, 8 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_Gold);
            }

            if(instance.has_BackLogin1_Silver)
            {
                // Bytes 128, 9 give key 1152: field 144.
                stream.Write(new byte[]{ 128, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_Silver);
            }

            if(instance.has_BackLogin1_BindYB)
            {
                // Bytes 136, 9 give key 1160: field 145.
                stream.Write(new byte[]{ 136, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_BindYB);
            }

            if(instance.has_BackLogin1_ItemId1)
            {
                // Bytes 144, 9 give key 1168: field 146.
                stream.Write(new byte[]{ 144, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_ItemId1);
            }

            if(instance.has_BackLogin1_ItemCount1)
            {
                // Bytes 152, 9 give key 1176: field 147.
                stream.Write(new byte[]{ 152, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_ItemCount1);
            }

            if(instance.has_BackLogin2_Gold)
            {
                // Bytes 160, 9 give key 1184: field 148, starting the second group.
                stream.Write(new byte[]{ 160, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_Gold);
            }

            if(instance.has_BackLogin2_Silver)
            {
                // Bytes 168, 9 give key 1192: field 149.
                stream.Write(new byte[]{ 168, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_Silver);
            }

            if(instance.has_BackLogin2_BindYB)
            {
                // Bytes 176, 9 give key 1200: field 150.
                stream.Write(new byte[]{ 176, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_BindYB);
            }

            if(instance.has_BackLogin2_ItemId1)
            {
                // Bytes 184, 9 give key 1208: field 151.
                stream.Write(new byte[]{ 184, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_ItemId1);
            }

            if(instance.has_BackLogin2_ItemCount1)
            {
                // Bytes 192, 9 give key 1216: field 152.
                stream.Write(new byte[]{ 192, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_ItemCount1);
            }

            if(instance.has_BackLogin3_Gold)
            {
                // Bytes 200, 9 give key 1224: field 153, starting the third group.
                stream.Write(new byte[]{ 200, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_Gold);
            }

            if(instance.has_BackLogin3_Silver)
            {
                // Bytes 208, 9 give key 1232: field 154.
                stream.Write(new byte[]{ 208, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_Silver);
            }

            if(instance.has_BackLogin3_BindYB)
            {
                // Bytes 216, 9 give key 1240: field 155.
                stream.Write(new byte[]{ 216, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_BindYB);
            }

            if(instance.has_BackLogin3_ItemId1)
            {
                // Bytes 224, 9 give key 1248: field 156.
                stream.Write(new byte[]{ 224, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_ItemId1);
            }

            if(instance.has_BackLogin3_ItemCount1)
            {
                // Bytes 232, 9 give key 1256: field 157.
                stream.Write(new byte[]{ 232, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_ItemCount1);
            }

            if(instance.has_BackLogin4_Gold)
            {
                // Bytes 240, 9 give key 1264: field 158, starting the fourth group.
                stream.Write(new byte[]{ 240, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_Gold);
            }

            if(instance.has_BackLogin4_Silver)
            {
                // Bytes 248, 9 give key 1272: field 159.
                stream.Write(new byte[]{ 248, 9 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_Silver);
            }

            if(instance.has_BackLogin4_BindYB)
            {
                // Bytes 128, 10 give key 1280: field 160.
                stream.Write(new byte[]{ 128, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_BindYB);
            }

            if(instance.has_BackLogin4_ItemId1)
            {
                // Bytes 136, 10 give key 1288: field 161.
                stream.Write(new byte[]{ 136, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_ItemId1);
            }

            if(instance.has_BackLogin4_ItemCount1)
            {
                // Bytes 144, 10 give key 1296: field 162.
                stream.Write(new byte[]{ 144, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_ItemCount1);
            }

            if(instance.has_BackLogin5_Gold)
            {
                // Bytes 152, 10 give key 1304: field 163, starting the fifth group.
                stream.Write(new byte[]{ 152, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_Gold);
            }

            if(instance.has_BackLogin5_Silver)
            {
                // Bytes 160, 10 give key 1312: field 164.
                stream.Write(new byte[]{ 160, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_Silver);
            }

            if(instance.has_BackLogin5_BindYB)
            {
                // Bytes 168, 10 give key 1320: field 165.
                stream.Write(new byte[]{ 168, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_BindYB);
            }

            if(instance.has_BackLogin5_ItemId1)
            {
                // Bytes 176, 10 give key 1328: field 166.
                stream.Write(new byte[]{ 176, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_ItemId1);
            }

            if(instance.has_BackLogin5_ItemCount1)
            {
                // Bytes 184, 10 give key 1336: field 167.
                stream.Write(new byte[]{ 184, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_ItemCount1);
            }

            if(instance.has_openmanualchangetobigworld)
            {
                // Bytes 192, 10 give key 1344: field 168, a bool.
                stream.Write(new byte[]{ 192, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openmanualchangetobigworld);
            }

            if(instance.has_openSoarPreheat)
            {
                // Bytes 200, 10 give key 1352: field 169.
                stream.Write(new byte[]{ 200, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openSoarPreheat);
            }

            if(instance.has_openequippolish)
            {
                // Bytes 208, 10 give key 1360: field 170.
                stream.Write(new byte[]{ 208, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openequippolish);
            }

            if(instance.has_BackLogin1_ItemId2)
            {
                // Bytes 216, 10 give key 1368: field 171. The second item id and count for each of
                // the five groups come here, at 171 to 180, after the bools rather than beside the
                // first item.
                stream.Write(new byte[]{ 216, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_ItemId2);
            }

            if(instance.has_BackLogin1_ItemCount2)
            {
                // Bytes 224, 10 give key 1376: field 172.
                stream.Write(new byte[]{ 224, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin1_ItemCount2);
            }

            if(instance.has_BackLogin2_ItemId2)
            {
                // Bytes 232, 10 give key 1384: field 173.
                stream.Write(new byte[]{ 232, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_ItemId2);
            }

            if(instance.has_BackLogin2_ItemCount2)
            {
                // Bytes 240, 10 give key 1392: field 174.
                stream.Write(new byte[]{ 240, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin2_ItemCount2);
            }

            if(instance.has_BackLogin3_ItemId2)
            {
                // Bytes 248, 10 give key 1400: field 175.
                stream.Write(new byte[]{ 248, 10 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_ItemId2);
            }

            if(instance.has_BackLogin3_ItemCount2)
            {
                // Bytes 128, 11 give key 1408: field 176.
                stream.Write(new byte[]{ 128, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin3_ItemCount2);
            }

            if(instance.has_BackLogin4_ItemId2)
            {
                // Bytes 136, 11 give key 1416: field 177.
                stream.Write(new byte[]{ 136, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_ItemId2);
            }

            if(instance.has_BackLogin4_ItemCount2)
            {
                // Bytes 144, 11 give key 1424: field 178.
                stream.Write(new byte[]{ 144, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin4_ItemCount2);
            }

            if(instance.has_BackLogin5_ItemId2)
            {
                // Bytes 152, 11 give key 1432: field 179.
                stream.Write(new byte[]{ 152, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_ItemId2);
            }

            if(instance.has_BackLogin5_ItemCount2)
            {
                // Bytes 160, 11 give key 1440: field 180.
                stream.Write(new byte[]{ 160, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BackLogin5_ItemCount2);
            }

            if(instance.has_openswordteam)
            {
                // Bytes 168, 11 give key 1448: field 181, a bool.
                stream.Write(new byte[]{ 168, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openswordteam);
            }

            if(instance.has_BWPPOpenDay)
            {
                // Bytes 176, 11 give key 1456: field 182; fields 182 to 188 are integer varints.
                stream.Write(new byte[]{ 176, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPOpenDay);
            }

            if(instance.has_BWPPStartTime)
            {
                // Bytes 184, 11 give key 1464: field 183.
                stream.Write(new byte[]{ 184, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPStartTime);
            }

            if(instance.has_BWPPPrepareTime)
            {
                // Bytes 192, 11 give key 1472: field 184.
                stream.Write(new byte[]{ 192, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPPrepareTime);
            }

            if(instance.has_BWPPVerifyTime)
            {
                // Bytes 200, 11 give key 1480: field 185.
                stream.Write(new byte[]{ 200, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPVerifyTime);
            }

            if(instance.has_BWPPSignUpTime)
            {
                // Bytes 208, 11 give key 1488: field 186.
                stream.Write(new byte[]{ 208, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPSignUpTime);
            }

            if(instance.has_BWPPMatchTime)
            {
                // Bytes 216, 11 give key 1496: field 187.
                stream.Write(new byte[]{ 216, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPMatchTime);
            }

            if(instance.has_BWPPEndTime)
            {
                // Bytes 224, 11 give key 1504: field 188.
                stream.Write(new byte[]{ 224, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPPEndTime);
            }

            if(instance.has_openBWPP)
            {
                // Bytes 232, 11 give key 1512: field 189, a bool.
                stream.Write(new byte[]{ 232, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openBWPP);
            }

            if(instance.has_BWPVPNeedLevel)
            {
                // Bytes 240, 11 give key 1520: field 190.
                stream.Write(new byte[]{ 240, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPVPNeedLevel);
            }

            if(instance.has_OpenMoShenJiangLin)
            {
                // Bytes 248, 11 give key 1528: field 191.
                stream.Write(new byte[]{ 248, 11 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenMoShenJiangLin);
            }

            if(instance.has_YanHuaRankStartTime)
            {
                // Bytes 128, 12 give key 1536: field 192.
                stream.Write(new byte[]{ 128, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.YanHuaRankStartTime);
            }

            if(instance.has_YanHuaRankEndTime)
            {
                // Bytes 136, 12 give key 1544: field 193.
                stream.Write(new byte[]{ 136, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.YanHuaRankEndTime);
            }

            if(instance.has_openbigworldcopyscene)
            {
                // Bytes 144, 12 give key 1552: field 194.
                stream.Write(new byte[]{ 144, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openbigworldcopyscene);
            }

            if(instance.has_ActivityMisLowLevel)
            {
                // Bytes 152, 12 give key 1560: field 195.
                stream.Write(new byte[]{ 152, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityMisLowLevel);
            }

            if(instance.has_istodayshowpreheatred)
            {
                // Bytes 160, 12 give key 1568: field 196.
                stream.Write(new byte[]{ 160, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.istodayshowpreheatred);
            }

            if(instance.has_StallReviewGMTime_Review)
            {
                // Bytes 168, 12 give key 1576: field 197; fields 197 to 200 are integer varints.
                stream.Write(new byte[]{ 168, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StallReviewGMTime_Review);
            }

            if(instance.has_StallReviewGMTime_ReviewFail)
            {
                // Bytes 176, 12 give key 1584: field 198.
                stream.Write(new byte[]{ 176, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StallReviewGMTime_ReviewFail);
            }

            if(instance.has_StallReviewGMTime_Appeal)
            {
                // Bytes 184, 12 give key 1592: field 199.
                stream.Write(new byte[]{ 184, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StallReviewGMTime_Appeal);
            }

            if(instance.has_StallReviewGMTime_AppealFail)
            {
                // Bytes 192, 12 give key 1600: field 200.
                stream.Write(new byte[]{ 192, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StallReviewGMTime_AppealFail);
            }

            if(instance.has_refineluckyequiplv)
            {
                // Bytes 248, 12 give key 120 + 1536 = 1656: field 207. No block writes fields 201
                // to 206, so the first byte jumps from 192 to 248.
                stream.Write(new byte[]{ 248, 12 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.refineluckyequiplv);
            }

            if(instance.has_refineluckyplayerlv)
            {
                // Bytes 128, 13 give key 1664: field 208.
                stream.Write(new byte[]{ 128, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.refineluckyplayerlv);
            }

            if(instance.has_OpenFellowReceiveItemReplaceLevel)
            {
                // Bytes 168, 13 give key 40 + 1664 = 1704: field 213. Fields 209 to 212 are not
                // written here.
                stream.Write(new byte[]{ 168, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenFellowReceiveItemReplaceLevel);
            }

            if(instance.has_TreasureOpen)
            {
                // Bytes 176, 13 give key 1712: field 214.
                stream.Write(new byte[]{ 176, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.TreasureOpen);
            }

            if(instance.has_SpiritsMatrixActiveCountMax)
            {
                // Bytes 184, 13 give key 1720: field 215.
                stream.Write(new byte[]{ 184, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsMatrixActiveCountMax);
            }

            if(instance.has_OpenBigWorldSceneBoss)
            {
                // Bytes 192, 13 give key 1728: field 216.
                stream.Write(new byte[]{ 192, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenBigWorldSceneBoss);
            }

            if(instance.has_BigWorldSceneBossCreateTime1)
            {
                // Bytes 200, 13 give key 1736: field 217.
                stream.Write(new byte[]{ 200, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BigWorldSceneBossCreateTime1);
            }

            if(instance.has_BigWorldSceneBossCreateTime2)
            {
                // Bytes 208, 13 give key 1744: field 218.
                stream.Write(new byte[]{ 208, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BigWorldSceneBossCreateTime2);
            }

            if(instance.has_OpenCopySceneMasterPoint)
            {
                // Bytes 216, 13 give key 1752: field 219.
                stream.Write(new byte[]{ 216, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenCopySceneMasterPoint);
            }

            if(instance.has_MasterPointPerCopyScene)
            {
                // Bytes 224, 13 give key 1760: field 220.
                stream.Write(new byte[]{ 224, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterPointPerCopyScene);
            }

            if(instance.has_MasterPointPerYaoShou)
            {
                // Bytes 232, 13 give key 1768: field 221.
                stream.Write(new byte[]{ 232, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterPointPerYaoShou);
            }

            if(instance.has_MasterPointYaoShouTimes)
            {
                // Bytes 240, 13 give key 1776: field 222.
                stream.Write(new byte[]{ 240, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterPointYaoShouTimes);
            }

            if(instance.has_RechargeScoreStartTime)
            {
                // Bytes 248, 13 give key 1784: field 223.
                stream.Write(new byte[]{ 248, 13 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RechargeScoreStartTime);
            }

            if(instance.has_RechargeScoreEndTime)
            {
                // Bytes 128, 14 give key 1792: field 224.
                stream.Write(new byte[]{ 128, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RechargeScoreEndTime);
            }

            if(instance.has_RechargeScoreShopStartTime)
            {
                // Bytes 136, 14 give key 1800: field 225.
                stream.Write(new byte[]{ 136, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RechargeScoreShopStartTime);
            }

            if(instance.has_RechargeScoreShopEndTime)
            {
                // Bytes 144, 14 give key 1808: field 226.
                stream.Write(new byte[]{ 144, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RechargeScoreShopEndTime);
            }

            if(instance.has_SpringFestivalStartTime)
            {
                // Bytes 152, 14 give key 1816: field 227.
                stream.Write(new byte[]{ 152, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpringFestivalStartTime);
            }

            if(instance.has_SpringFestivalEndTime)
            {
                // Bytes 160, 14 give key 1824: field 228.
                stream.Write(new byte[]{ 160, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpringFestivalEndTime);
            }

            if(instance.has_OpenMonsterNian)
            {
                // Bytes 168, 14 give key 1832: field 229.
                stream.Write(new byte[]{ 168, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenMonsterNian);
            }

            if(instance.has_OpenHongBaoSpringFestival)
            {
                // Bytes 176, 14 give key 1840: field 230.
                stream.Write(new byte[]{ 176, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenHongBaoSpringFestival);
            }

            if(instance.has_ValentineStartTime)
            {
                // Bytes 184, 14 give key 1848: field 231.
                stream.Write(new byte[]{ 184, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ValentineStartTime);
            }

            if(instance.has_ValentineEndTime)
            {
                // Bytes 192, 14 give key 1856: field 232.
                stream.Write(new byte[]{ 192, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ValentineEndTime);
            }

            if(instance.has_ValentineRankEndTime)
            {
                // Bytes 200, 14 give key 1864: field 233.
                stream.Write(new byte[]{ 200, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ValentineRankEndTime);
            }

            if(instance.has_OpenValentine)
            {
                // Bytes 208, 14 give key 1872: field 234.
                stream.Write(new byte[]{ 208, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenValentine);
            }

            if(instance.has_isopendaycard3)
            {
                // Bytes 216, 14 give key 1880: field 235.
                stream.Write(new byte[]{ 216, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isopendaycard3);
            }

            if(instance.has_openBWDragon)
            {
                // Bytes 224, 14 give key 1888: field 236.
                stream.Write(new byte[]{ 224, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openBWDragon);
            }

            if(instance.has_BWDragonOpenDay)
            {
                // Bytes 232, 14 give key 1896: field 237.
                stream.Write(new byte[]{ 232, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWDragonOpenDay);
            }

            if(instance.has_BWDragonStartTime)
            {
                // Bytes 240, 14 give key 1904: field 238.
                stream.Write(new byte[]{ 240, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWDragonStartTime);
            }

            if(instance.has_BWDragonEndTime)
            {
                // Bytes 248, 14 give key 1912: field 239.
                stream.Write(new byte[]{ 248, 14 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWDragonEndTime);
            }

            if(instance.has_BWDragonMinLevel)
            {
                // Bytes 128, 15 give key 1920: field 240.
                stream.Write(new byte[]{ 128, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWDragonMinLevel);
            }

            if(instance.has_openItemCompensate)
            {
                // Bytes 136, 15 give key 1928: field 241.
                stream.Write(new byte[]{ 136, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.openItemCompensate);
            }

            if(instance.has_OpenGemSet)
            {
                // Bytes 144, 15 give key 1936: field 242.
                stream.Write(new byte[]{ 144, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenGemSet);
            }

            if(instance.has_LanternFestivalStartDate)
            {
                // Bytes 152, 15 give key 1944: field 243.
                stream.Write(new byte[]{ 152, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LanternFestivalStartDate);
            }

            if(instance.has_LanternFestivalEndDate)
            {
                // Bytes 160, 15 give key 1952: field 244.
                stream.Write(new byte[]{ 160, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LanternFestivalEndDate);
            }

            if(instance.has_OpenLanternFestival)
            {
                // Bytes 168, 15 give key 1960: field 245.
                stream.Write(new byte[]{ 168, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenLanternFestival);
            }

            if(instance.has_LanternFestivalStartTime)
            {
                // Bytes 176, 15 give key 1968: field 246.
                stream.Write(new byte[]{ 176, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LanternFestivalStartTime);
            }

            if(instance.has_OpenGemSlotLevel)
            {
                // Bytes 184, 15 give key 1976: field 247.
                stream.Write(new byte[]{ 184, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenGemSlotLevel);
            }

            if(instance.has_ItemCompensateActiveness1)
            {
                // Bytes 192, 15 give key 1984: field 248.
                stream.Write(new byte[]{ 192, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemCompensateActiveness1);
            }

            if(instance.has_ItemCompensateActiveness2)
            {
                // Bytes 200, 15 give key 1992: field 249.
                stream.Write(new byte[]{ 200, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemCompensateActiveness2);
            }

            if(instance.has_LanternExamAnswerTime)
            {
                // Bytes 208, 15 give key 2000: field 250.
                stream.Write(new byte[]{ 208, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LanternExamAnswerTime);
            }

            if(instance.has_LanternExamRefreshTime)
            {
                // Bytes 216, 15 give key 2008: field 251.
                stream.Write(new byte[]{ 216, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LanternExamRefreshTime);
            }

            if(instance.has_MaxLanternEaxmPerDay)
            {
                // Bytes 224, 15 give key 2016: field 252.
                stream.Write(new byte[]{ 224, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxLanternEaxmPerDay);
            }

            if(instance.has_OpenForceGuildDigUpTheHatchet)
            {
                // Bytes 232, 15 give key 2024: field 253.
                stream.Write(new byte[]{ 232, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenForceGuildDigUpTheHatchet);
            }

            if(instance.has_OpenGetInfo)
            {
                // Bytes 240, 15 give key 2032: field 254.
                stream.Write(new byte[]{ 240, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenGetInfo);
            }

            if(instance.has_OpenQRFunc)
            {
                // Bytes 248, 15 give key 2040: field 255.
                stream.Write(new byte[]{ 248, 15 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenQRFunc);
            }

            if(instance.has_OpenRechargeScore)
            {
                // Bytes 128, 16 give key 2048: field 256. Keys stay two bytes up to 16383, so
                // fields up to 2047 still fit this form.
                stream.Write(new byte[]{ 128, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenRechargeScore);
            }

            if(instance.has_OpenRechargeScoreShop)
            {
                // Bytes 136, 16 give key 2056: field 257.
                stream.Write(new byte[]{ 136, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenRechargeScoreShop);
            }

            if(instance.has_IsOpenFashionColor)
            {
                // Bytes 144, 16 give key 2064: field 258.
                stream.Write(new byte[]{ 144, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenFashionColor);
            }

            if(instance.has_IsOpenTransStone)
            {
                // Bytes 152, 16 give key 2072: field 259.
                stream.Write(new byte[]{ 152, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenTransStone);
            }

            if(instance.has_IsOpenCoupleCopyScene)
            {
                // Bytes 160, 16 give key 2080: field 260.
                stream.Write(new byte[]{ 160, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenCoupleCopyScene);
            }

            if(instance.has_IsOpenTalismanFVElem)
            {
                // Bytes 168, 16 give key 2088: field 261.
                stream.Write(new byte[]{ 168, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenTalismanFVElem);
            }

            if(instance.has_TalismanFVElemOpenLevel)
            {
                // Bytes 176, 16 give key 2096: field 262.
                stream.Write(new byte[]{ 176, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TalismanFVElemOpenLevel);
            }

            if(instance.has_ItemCompensateOpenLevel)
            {
                // Bytes 184, 16 give key 2104: field 263.
                stream.Write(new byte[]{ 184, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemCompensateOpenLevel);
            }

            if(instance.has_TalismanFVESwithCost)
            {
                // Bytes 192, 16 give key 2112: field 264.
                stream.Write(new byte[]{ 192, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TalismanFVESwithCost);
            }

            if(instance.has_IsOpenEquipGem)
            {
                // Bytes 200, 16 give key 2120: field 265.
                stream.Write(new byte[]{ 200, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenEquipGem);
            }

            if(instance.has_OpenEquipGemLevel)
            {
                // Bytes 208, 16 give key 2128: field 266.
                stream.Write(new byte[]{ 208, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenEquipGemLevel);
            }

            if(instance.has_OpenSpiritsMultiMatrix)
            {
                // Bytes 216, 16 give key 2136: field 267.
                stream.Write(new byte[]{ 216, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenSpiritsMultiMatrix);
            }

            if(instance.has_SpiritsMultiMatrixOpenLevel)
            {
                // Bytes 224, 16 give key 2144: field 268.
                stream.Write(new byte[]{ 224, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsMultiMatrixOpenLevel);
            }

            if(instance.has_TreasureStartTime)
            {
                // Bytes 232, 16 give key 2152: field 269.
                stream.Write(new byte[]{ 232, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TreasureStartTime);
            }

            if(instance.has_TreasureEndTime)
            {
                // Bytes 240, 16 give key 2160: field 270.
                stream.Write(new byte[]{ 240, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TreasureEndTime);
            }

            if(instance.has_BWWildSceneShowPet)
            {
                // Bytes 248, 16 give key 2168: field 271.
                stream.Write(new byte[]{ 248, 16 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.BWWildSceneShowPet);
            }

            if(instance.has_OpenChangeSex)
            {
                // Bytes 128, 17 give key 2176: field 272.
                stream.Write(new byte[]{ 128, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenChangeSex);
            }

            if(instance.has_ChangeSexNeedMoney)
            {
                // Bytes 136, 17 give key 2184: field 273.
                stream.Write(new byte[]{ 136, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChangeSexNeedMoney);
            }

            if(instance.has_BWPVPFinalNeedRound)
            {
                // Bytes 144, 17 give key 2192: field 274.
                stream.Write(new byte[]{ 144, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPVPFinalNeedRound);
            }

            if(instance.has_OpenPetIllusion)
            {
                // Bytes 152, 17 give key 2200: field 275.
                stream.Write(new byte[]{ 152, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenPetIllusion);
            }

            if(instance.has_OpenPetIllusionLv)
            {
                // Bytes 160, 17 give key 2208: field 276.
                stream.Write(new byte[]{ 160, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenPetIllusionLv);
            }

            if(instance.has_OpenPetInherit)
            {
                // Bytes 168, 17 give key 2216: field 277.
                stream.Write(new byte[]{ 168, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenPetInherit);
            }

            if(instance.has_OpenPetInheritLv)
            {
                // Bytes 176, 17 give key 2224: field 278.
                stream.Write(new byte[]{ 176, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenPetInheritLv);
            }

            if(instance.has_OpenFamilyRecruit)
            {
                // Bytes 184, 17 give key 2232: field 279.
                stream.Write(new byte[]{ 184, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenFamilyRecruit);
            }

            if(instance.has_OpenFamilyUnion)
            {
                // Bytes 192, 17 give key 2240: field 280.
                stream.Write(new byte[]{ 192, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenFamilyUnion);
            }

            if(instance.has_ProApprenticeCD)
            {
                // Bytes 200, 17 give key 2248: field 281.
                stream.Write(new byte[]{ 200, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ProApprenticeCD);
            }

            if(instance.has_ShowForbidAddFriend)
            {
                // Bytes 208, 17 give key 2256: field 282.
                stream.Write(new byte[]{ 208, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.ShowForbidAddFriend);
            }

            if(instance.has_ShowRealeaseProbability)
            {
                // Bytes 216, 17 give key 2264: field 283.
                stream.Write(new byte[]{ 216, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.ShowRealeaseProbability);
            }

            if(instance.has_OpenGuildStuffFight)
            {
                // Bytes 224, 17 give key 2272: field 284.
                stream.Write(new byte[]{ 224, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenGuildStuffFight);
            }

            if(instance.has_GuildStuffFightOpenDayOfWeekPre)
            {
                // Bytes 232, 17 give key 2280: field 285.
                stream.Write(new byte[]{ 232, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightOpenDayOfWeekPre);
            }

            if(instance.has_GuildStuffFightBeginTimePre)
            {
                // Bytes 240, 17 give key 2288: field 286.
                stream.Write(new byte[]{ 240, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightBeginTimePre);
            }

            if(instance.has_GuildStuffFightEndTimePre)
            {
                // Bytes 248, 17 give key 2296: field 287.
                stream.Write(new byte[]{ 248, 17 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightEndTimePre);
            }

            if(instance.has_GuildStuffFightAwardTimePre)
            {
                // Bytes 128, 18 give key 2304: field 288.
                stream.Write(new byte[]{ 128, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightAwardTimePre);
            }

            if(instance.has_GuildStuffFightNeedLevel)
            {
                // Bytes 136, 18 give key 2312: field 289.
                stream.Write(new byte[]{ 136, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightNeedLevel);
            }

            if(instance.has_GuildStuffFightNoticeTimePre)
            {
                // Bytes 144, 18 give key 2320: field 290.
                stream.Write(new byte[]{ 144, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightNoticeTimePre);
            }

            if(instance.has_ChangeProMinLv)
            {
                // Bytes 152, 18 give key 2328: field 291.
                stream.Write(new byte[]{ 152, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChangeProMinLv);
            }

            if(instance.has_ChangeProCD)
            {
                // Bytes 160, 18 give key 2336: field 292.
                stream.Write(new byte[]{ 160, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChangeProCD);
            }

            if(instance.has_IsOpenSoulBody)
            {
                // Bytes 168, 18 give key 2344: field 293.
                stream.Write(new byte[]{ 168, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenSoulBody);
            }

            if(instance.has_OpenSoulBodyLevel)
            {
                // Bytes 176, 18 give key 2352: field 294.
                stream.Write(new byte[]{ 176, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenSoulBodyLevel);
            }

            if(instance.has_GuildStuffFightOpenDayOfWeekFinal)
            {
                // Bytes 184, 18 give key 2360: field 295.
                stream.Write(new byte[]{ 184, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightOpenDayOfWeekFinal);
            }

            if(instance.has_GuildStuffFightBeginTimeFinal)
            {
                // Bytes 192, 18 give key 2368: field 296.
                stream.Write(new byte[]{ 192, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightBeginTimeFinal);
            }

            if(instance.has_GuildStuffFightEndTimeFinal)
            {
                // Bytes 200, 18 give key 2376: field 297.
                stream.Write(new byte[]{ 200, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightEndTimeFinal);
            }

            if(instance.has_GuildStuffFightAwardTimeFinal)
            {
                // Bytes 208, 18 give key 2384: field 298.
                stream.Write(new byte[]{ 208, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightAwardTimeFinal);
            }

            if(instance.has_GuildStuffFightNoticeTimeFinal)
            {
                // Bytes 216, 18 give key 2392: field 299.
                stream.Write(new byte[]{ 216, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightNoticeTimeFinal);
            }

            if(instance.has_ChangeToNewPro)
            {
                // Bytes 224, 18 give key 2400: field 300.
                stream.Write(new byte[]{ 224, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChangeToNewPro);
            }

            if(instance.has_IsOpenChangeToNewPro)
            {
                // Bytes 232, 18 give key 2408: field 301.
                stream.Write(new byte[]{ 232, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenChangeToNewPro);
            }

            if(instance.has_ShowOpenBoxKeyBtn)
            {
                // Bytes 240, 18 give key 2416: field 302.
                stream.Write(new byte[]{ 240, 18 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.ShowOpenBoxKeyBtn);
            }

            // This is the one field gated on the value itself instead of a has_ flag. A null
            // string is skipped, but an empty string is not null, so it is written with length
            // zero.
            if(instance.RealeaseProbabilityUrl != null)
            {
                // Bytes 250, 18 give key (250 − 128) + 18 × 128 = 2426, so 2426 >> 3 = field 303
                // and 2426 & 7 = wire type 2, length-delimited. The body is therefore a varint
                // byte count followed by that many bytes.
                stream.Write(new byte[]{ 250, 18 }, 0, 2);
                // The string is turned into UTF-8 first, and that byte array is what WriteBytes
                // writes, so the byte count follows the encoded bytes rather than the character
                // count. For example, "ab" yields 2 bytes and the field reads 250, 18, 2, 97, 98,
                // while a single "é" yields 2 bytes from one character.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.RealeaseProbabilityUrl));
            }

            if(instance.has_verifyCodeAnsTime)
            {
                // Bytes 128, 19 give key 2432: field 304, wire type 0 after the string.
                stream.Write(new byte[]{ 128, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.verifyCodeAnsTime);
            }

            if(instance.has_isOpenGemSlotLevelup)
            {
                // Bytes 136, 19 give key 2440: field 305.
                stream.Write(new byte[]{ 136, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isOpenGemSlotLevelup);
            }

            if(instance.has_GuildStuffFightNeedItem)
            {
                // Bytes 144, 19 give key 2448: field 306.
                stream.Write(new byte[]{ 144, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GuildStuffFightNeedItem);
            }

            if(instance.has_IsOpenAnchor)
            {
                // Bytes 152, 19 give key 2456: field 307.
                stream.Write(new byte[]{ 152, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenAnchor);
            }

            if(instance.has_AnchorEnterLevel)
            {
                // Bytes 160, 19 give key 2464: field 308.
                stream.Write(new byte[]{ 160, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AnchorEnterLevel);
            }

            if(instance.has_AnchorSendGiftLevel)
            {
                // Bytes 168, 19 give key 2472: field 309.
                stream.Write(new byte[]{ 168, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AnchorSendGiftLevel);
            }

            if(instance.has_IsOpenChangePro)
            {
                // Bytes 176, 19 give key 2480: field 310.
                stream.Write(new byte[]{ 176, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenChangePro);
            }

            if(instance.has_SoulBodyGuijieMaxLockNum)
            {
                // Bytes 184, 19 give key 2488: field 311.
                stream.Write(new byte[]{ 184, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SoulBodyGuijieMaxLockNum);
            }

            if(instance.has_IsOpenBigWorldPvPView)
            {
                // Bytes 192, 19 give key 2496: field 312.
                stream.Write(new byte[]{ 192, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenBigWorldPvPView);
            }

            if(instance.has_IsOpenChangeScenePKNotice)
            {
                // Bytes 200, 19 give key 2504: field 313.
                stream.Write(new byte[]{ 200, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenChangeScenePKNotice);
            }

            if(instance.has_AnchorGameId)
            {
                // Bytes 208, 19 give key 2512: field 314.
                stream.Write(new byte[]{ 208, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AnchorGameId);
            }

            if(instance.has_OpenSpiritsPairedActivity)
            {
                // Bytes 216, 19 give key 2520: field 315.
                stream.Write(new byte[]{ 216, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenSpiritsPairedActivity);
            }

            if(instance.has_SpiritsPairedActivityStartTime)
            {
                // Bytes 224, 19 give key 2528: field 316.
                stream.Write(new byte[]{ 224, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsPairedActivityStartTime);
            }

            if(instance.has_SpiritsPairedActivityEndTime)
            {
                // Bytes 232, 19 give key 2536: field 317.
                stream.Write(new byte[]{ 232, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsPairedActivityEndTime);
            }

            if(instance.has_SpiritsPairedActivityLevelLimit)
            {
                // Bytes 240, 19 give key 2544: field 318.
                stream.Write(new byte[]{ 240, 19 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SpiritsPairedActivityLevelLimit);
            }

            if(instance.has_OpenChessBoard)
            {
                // Bytes 176, 22 give key 48 + 22 × 128 = 2864, and 2864 >> 3 = field 358. The
                // second byte jumps from 19 to 22 because no block here writes fields 319 to 357.
                stream.Write(new byte[]{ 176, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenChessBoard);
            }

            if(instance.has_ChessBoardStartTime)
            {
                // Bytes 184, 22 give key 2872: field 359.
                stream.Write(new byte[]{ 184, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChessBoardStartTime);
            }

            if(instance.has_ChessBoardEndTime)
            {
                // Bytes 192, 22 give key 2880: field 360.
                stream.Write(new byte[]{ 192, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChessBoardEndTime);
            }

            if(instance.has_ChessBoardOpenLevel)
            {
                // Bytes 200, 22 give key 2888: field 361.
                stream.Write(new byte[]{ 200, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ChessBoardOpenLevel);
            }

            if(instance.has_OpenJusticeOrEvilActivity)
            {
                // Bytes 208, 22 give key 2896: field 362.
                stream.Write(new byte[]{ 208, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.OpenJusticeOrEvilActivity);
            }

            if(instance.has_JusticeOrEvilActivityLevelLimit)
            {
                // Bytes 216, 22 give key 2904: field 363.
                stream.Write(new byte[]{ 216, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.JusticeOrEvilActivityLevelLimit);
            }

            if(instance.has_IsOpenMoneyTreeActivity)
            {
                // Bytes 224, 22 give key 2912: field 364.
                stream.Write(new byte[]{ 224, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOpenMoneyTreeActivity);
            }

            if(instance.has_MoneyTreeActivityLevelLimit)
            {
                // Bytes 232, 22 give key 2920: field 365.
                stream.Write(new byte[]{ 232, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MoneyTreeActivityLevelLimit);
            }

            if(instance.has_MoneyTreeActivityTimesLimit)
            {
                // Bytes 240, 22 give key 2928: field 366.
                stream.Write(new byte[]{ 240, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MoneyTreeActivityTimesLimit);
            }

            if(instance.has_IsStarPvPServer)
            {
                // Bytes 248, 22 give key 2936: field 367, the highest number written. After this
                // value the method returns without writing a terminator or flushing the
                // BinaryWriter.
                stream.Write(new byte[]{ 248, 22 }, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsStarPvPServer);
            }
        }

    }

}

#pragma warning restore CS1591, CS0612, NUD011
