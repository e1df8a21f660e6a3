/*
 * Reads one length-prefixed, protobuf-encoded GC_SYNC_GAMECONFIG message from a stream into an
 * instance the caller already holds, assigning each field as it is met. A varint length prefix
 * fixes the absolute end offset, and a loop then reads keys until the stream position reaches that
 * offset. Keys that fit in one byte and carry varint fields 1 to 15 are matched directly on the
 * raw byte. Every other key is decoded into a field number and wire type, checked against the type
 * each field expects, and stored, while field numbers with no case are passed over with SkipKey.
 * Nothing is reset first, so fields missing from the data keep whatever values the instance held
 * on entry.
 */
namespace ProtobufPacket
{
	#region Messages
	public partial class GC_SYNC_GAMECONFIG
	{
        /// <summary>
        /// Static entry point that fills and returns the same object passed as instance; no new
        /// message is created. The stream must report Position, because both the end offset and the
        /// final check are computed from it. instance is dereferenced as soon as the first known
        /// field is stored, so a null instance only survives an empty body or a body made of
        /// skipped fields. When a field appears twice, the later value overwrites the earlier one.
        /// </summary>
        public static GC_SYNC_GAMECONFIG DeserializeLengthDelimited(System.IO.Stream stream, GC_SYNC_GAMECONFIG instance)
        {
            // The BinaryReader wraps the same stream, so its reads move stream.Position just as
            // the parser's reads do. It is only used for the two Fixed32 float fields, 66 and 92,
            // whose four bytes it reads as a little-endian IEEE 754 single.
            System.IO.BinaryReader IOReader = new System.IO.BinaryReader(stream);

            // The prefix is a varint byte count for the message body only; it does not count its
            // own bytes. It is widened to long before Position is added, so the sum cannot wrap
            // the way an int could.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            // Turns the body size into an absolute end offset. Example: the stream sits at 10, the
            // prefix is the single byte 5, and reading it moves Position to 11, so length becomes
            // 5 + 11 = 16 and the loop reads bytes 11 through 15.
            length += stream.Position;
            // With a zero-length body the end offset equals the current position, so the loop
            // never runs and the instance comes back unchanged. The loop can stop at a position
            // past the end offset; the check after the loop catches that case.
            while (stream.Position < length)
            {
                // The first key byte is read raw, so one-byte keys can be matched without going
                // through the key decoder. The value -1 from ReadByte means the stream ran out.
                int keyByte = stream.ReadByte();
                // Reaching the end of the stream here means the body is shorter than its prefix
                // claimed, since the position is still below the end offset.
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }
                // A protobuf key is (field number << 3) | wire type, written as a varint. Values
                // below 128 fit in one byte, and every case here is a varint key (wire type 0) for
                // fields 1 to 15: 8 is 1<<3|0 and 120 is 15<<3|0. A byte of 128 or more has its
                // continuation bit set and starts a longer key, so it never matches here and falls
                // through to ReadKey.
                switch (keyByte)
                {
                    // Byte 8 is field 1 with wire type 0.
                    case 8:
                        {
                            // The varint that follows the key is read as a bool. If field 1
                            // appears again later in the body, this assignment runs again and the
                            // last value wins.
                            instance.dailydraw = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            // continue returns to the while test, so a value handled here never
                            // reaches the ReadKey path below. Every case that stores a value, in
                            // both switches, ends the same way.
                            continue;
                        }
                    // Byte 16 here is the raw key of field 2 (2<<3|0), not field 16. Field 16
                    // arrives as the two bytes 128 and 1 and is matched by key.Field in the second
                    // switch.
                    case 16:
                        {
                            // ReadUInt64 returns a ulong, and the int cast keeps only the low 32
                            // bits in the default unchecked context. A negative int32 sent as the
                            // ten-byte varint 18446744073709551615 therefore becomes -1, and
                            // 4294967301 (2^32 + 5) becomes 5.
                            instance.ddfreetime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 24 is field 3 as a varint.
                    case 24:
                        {
                            // Same int truncation as field 2: a value up to 2147483647 passes
                            // through unchanged, and anything larger wraps into the negative range
                            // or loses its high bits.
                            instance.ddcd = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 32 is field 4 (4<<3|0).
                    case 32:
                        {
                            instance.ddcost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 40 is field 5 (5<<3|0).
                    case 40:
                        {
                            instance.ddchangepoolcost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 48 is field 6.
                    case 48:
                        {
                            instance.liveshowopen = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 56 is field 7.
                    case 56:
                        {
                            instance.liveshowpresentopen = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 64 is field 8.
                    case 64:
                        {
                            instance.liveshowrosecost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 72 is field 9.
                    case 72:
                        {
                            instance.liveshoweggcost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Byte 80 is field 10, read as a bool varint.
                    case 80:
                        {
                            instance.openvip = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Byte 88 is field 11.
                    case 88:
                        {
                            instance.opengem = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Byte 96 is field 12.
                    case 96:
                        {
                            instance.openfellow = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Byte 104 is field 13.
                    case 104:
                        {
                            instance.openfellowskill = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Byte 112 is field 14.
                    case 112:
                        {
                            instance.openfellowfly = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Byte 120 is field 15, the highest field number whose varint key fits in a
                    // single byte. Field 16 needs key value 128, which takes two bytes.
                    case 120:
                        {
                            instance.openfellowpoint = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                }
                // ReadKey takes the key byte already consumed, reads any continuation bytes, and
                // splits the result into field number and wire type. Two kinds of key reach it:
                // keys for fields 16 and above, and keys for fields 1 to 15 whose wire type is not
                // varint. For example, byte 9 (field 1, wire type 1) is skipped by the default
                // case below. The cast to byte is lossless because keyByte is already known to lie
                // in 0 to 255.
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                // Here the switch is on the decoded field number alone, so each case checks the
                // wire type itself before reading. The case labels are field numbers, even where
                // they look like the raw bytes of the first switch.
                switch (key.Field)
                {
                    // The default case takes every field number without a case: 1 to 15 when they
                    // arrive with a non-varint wire type, 53, 129, 201 to 206, 209 to 212, 319 to
                    // 357, and anything above 367.
                    default:
                        {
                            // SkipKey uses the wire type to pass over the value: a varint, 4 or 8
                            // fixed bytes, or a length prefix plus that many bytes. The skipped
                            // bytes still count toward the end offset, so parsing resumes at the
                            // next key inside the same body.
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                    // Field number 0 is never valid in protobuf. A raw key byte of 0 to 7 reaches
                    // this case: none of them matches the first switch, and each decodes to field
                    // 0.
                    case 0:
                        {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                    // Field 16 is the first two-byte key: 16<<3 = 128 is sent as bytes 128 and 1.
                    // The value is taken only when the wire type is Varint.
                    case 16:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            // The bool is read only after the wire-type check has passed, so the
                            // key's type and the reader always agree on this path.
                            instance.openfellowtrain = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 17 arrives as key bytes 136 and 1. The pattern for any varint field f
                    // from 16 to 2047 is a first byte of 128 + 8 × (f mod 16) and a second byte of
                    // f / 16.
                    case 17:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openfellowstar = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 18: key bytes 144 and 1.
                    case 18:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openfellowkiss = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 19: key bytes 152 and 1.
                    case 19:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openfellowpicture = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 20 is a varint read as int: key bytes 160 and 1.
                    case 20:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            // The int cast truncates the 64-bit varint. A value of 5000000000
                            // keeps only its low 32 bits and comes out as 705032704.
                            instance.forrefineopenscore = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 21: key bytes 168 and 1.
                    case 21:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.opensamsara = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 22: key bytes 176 and 1.
                    case 22:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openRefine = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 23: key bytes 184 and 1.
                    case 23:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openPerfusion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 24: key bytes 192 and 1. In the first switch, raw byte 24 means field
                    // 3, so the two never collide.
                    case 24:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openInherit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 25: key bytes 200 and 1.
                    case 25:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openEquipLevelUp = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 26: key bytes 208 and 1.
                    case 26:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openTalismanFunction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 27: key bytes 216 and 1.
                    case 27:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openTalismanJuqi = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 28: key bytes 224 and 1.
                    case 28:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openTalismanGuanmo = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 29: key bytes 232 and 1.
                    case 29:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openTalismanBloodRefine = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 30: key bytes 240 and 1.
                    case 30:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openTalismanCollcet = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 31: key bytes 248 and 1, the last field whose second key byte is 1.
                    case 31:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openTalismanInherit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 32: the second key byte steps up to 2, giving bytes 128 and 2.
                    case 32:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openLiveSkill = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 33: key bytes 136 and 2.
                    case 33:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openSelfDefinitionPhoto = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 34: key bytes 144 and 2.
                    case 34:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openMonthCardSign = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 35 is an int read from a varint: key bytes 152 and 2.
                    case 35:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            // A sender that writes -1 as a ten-byte varint gets -1 back through
                            // the unchecked cast. A sender that writes 4294967295 also gets -1,
                            // because both share the same low 32 bits.
                            instance.openFellowStarLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 36: key bytes 160 and 2.
                    case 36:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.opensamsarashow = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 37: key bytes 168 and 2.
                    case 37:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openbindphone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 38: key bytes 176 and 2.
                    case 38:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openworldboss = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 39: key bytes 184 and 2.
                    case 39:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openheptaduel = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 40: key bytes 192 and 2. Raw byte 40 in the first switch is field 5, a
                    // separate case.
                    case 40:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openguildinfall = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 41: key bytes 200 and 2.
                    case 41:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openguildrush = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 42: key bytes 208 and 2.
                    case 42:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenSNSFashion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 43 is stored as a long: key bytes 216 and 2.
                    case 43:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            // The long cast of the ulong keeps all 64 bits in the default
                            // unchecked context. Values up to 9223372036854775807 come through
                            // unchanged, and larger ones turn negative; 18446744073709551615
                            // becomes -1.
                            instance.SNSFashionStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 44, also a long, arrives with key bytes 224 and 2. It is assigned
                    // independently of field 43, so either can arrive alone or in any order.
                    case 44:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SNSFashionEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 45: key bytes 232 and 2.
                    case 45:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenSNSShare = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 46: key bytes 240 and 2.
                    case 46:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenCDKEY = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 47: key bytes 248 and 2.
                    case 47:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPrayExp = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 48: key bytes 128 and 3.
                    case 48:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenOldAccountPacket = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 49: key bytes 136 and 3.
                    case 49:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenZhenMoGuDong = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 50: key bytes 144 and 3.
                    case 50:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenFriendPointMileStone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 51: key bytes 152 and 3.
                    case 51:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openGuild = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 52: key bytes 160 and 3. The next case is 54, so field 53 (key bytes
                    // 168 and 3) falls to the default case and is skipped.
                    case 52:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openGuildCity = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 54: key bytes 176 and 3.
                    case 54:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openFamily = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 55: key bytes 184 and 3.
                    case 55:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openPAMonthAccrual = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 56: key bytes 192 and 3.
                    case 56:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openPAForeverAccrual = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 57: key bytes 200 and 3.
                    case 57:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openPAGrowUp = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 58 is an int varint: key bytes 208 and 3.
                    case 58:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.HongBaoMaxRobGcoinDaily = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 59: key bytes 216 and 3.
                    case 59:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.HongBaoMaxSendGcoinWeek = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 60: key bytes 224 and 3.
                    case 60:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.HongBaoMaxRobBindYuanBaoDaily = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 61: key bytes 232 and 3.
                    case 61:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openDailySign = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 62: key bytes 240 and 3.
                    case 62:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openFellowSkillLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 63: key bytes 248 and 3.
                    case 63:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openFellowTrainLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 64: key bytes 128 and 4.
                    case 64:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openFellowKissLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 65: key bytes 136 and 4.
                    case 65:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openFellowTrainTabPageLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 66 is one of only two fields that expect Fixed32 (wire type 5). Its
                    // key is 66<<3|5 = 533, sent as bytes 149 and 4.
                    case 66:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                            {
                                break;
                            }
                            // The value is read through the BinaryReader rather than
                            // ProtocolParser. It takes exactly four bytes as a little-endian
                            // float, so after this read stream.Position has moved by four.
                            instance.TeamFactorScope = IOReader.ReadSingle();
                            continue;
                        }
                    // Field 67: key bytes 152 and 4.
                    case 67:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.dailydrawyuanbao = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 68: key bytes 160 and 4.
                    case 68:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsCardConvCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 69: key bytes 168 and 4.
                    case 69:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsFragConvCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 70: key bytes 176 and 4.
                    case 70:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenShouChongWindow = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 71: key bytes 184 and 4.
                    case 71:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenAppScore = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 72: key bytes 192 and 4.
                    case 72:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openGuildAddtionLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 73: key bytes 200 and 4.
                    case 73:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ShowTimeGoods = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 74: key bytes 208 and 4.
                    case 74:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BuyStaminaNeedYuanBao = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 75: key bytes 216 and 4.
                    case 75:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenFamilyFriendPointFactor = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 76: key bytes 224 and 4.
                    case 76:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.dailydrawchangepool = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 77: key bytes 232 and 4.
                    case 77:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openSNS = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 78: key bytes 240 and 4.
                    case 78:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MaxGemLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 79: key bytes 248 and 4.
                    case 79:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openHuZhu = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 80: key bytes 128 and 5. Raw byte 80 in the first switch is field 10,
                    // a different field.
                    case 80:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.dailydrawtentimes = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 81: key bytes 136 and 5.
                    case 81:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.appPushNotification = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 82: key bytes 144 and 5.
                    case 82:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.dailydrawtentimescost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 83: key bytes 152 and 5.
                    case 83:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openSwitchSkillLev = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 84: key bytes 160 and 5.
                    case 84:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openMaster = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 85: key bytes 168 and 5.
                    case 85:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openMasterMission = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 86: key bytes 176 and 5.
                    case 86:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenGuildBox = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 87 starts a run of int fields, 87 to 91, each read and truncated on
                    // its own: key bytes 184 and 5.
                    case 87:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxStartDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 88: key bytes 192 and 5.
                    case 88:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxStartTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 89: key bytes 200 and 5.
                    case 89:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxEndDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 90: key bytes 208 and 5.
                    case 90:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxEndTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 91: key bytes 216 and 5.
                    case 91:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxActiveTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 92 is the second Fixed32 float. Its key is 92<<3|5 = 741, sent as
                    // bytes 229 and 5.
                    case 92:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                            {
                                break;
                            }
                            // Four little-endian bytes are read through the shared BinaryReader.
                            // Any float bit pattern, including NaN or infinity, is stored as it
                            // is.
                            instance.GuildBoxFullMoneyRefix = IOReader.ReadSingle();
                            continue;
                        }
                    // Field 93: key bytes 232 and 5.
                    case 93:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxSendMoneyBoxMin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 94: key bytes 240 and 5. No ordering between fields 93 and 94 is
                    // checked here; each is stored as it arrives.
                    case 94:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxSendMoneyBoxMax = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 95: key bytes 248 and 5.
                    case 95:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MasterMissionMax = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 96: key bytes 128 and 6.
                    case 96:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ApprenticeMissionMax = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 97 is typed int here even though the name reads like a flag; whatever
                    // varint arrives is truncated to 32 bits and kept as a number.
                    case 97:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isOpenMasterAndpupilLb = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 98: key bytes 144 and 6.
                    case 98:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MasterAndPupilPurPageCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 99: key bytes 152 and 6.
                    case 99:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OrnamentRefineMinLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 100: key bytes 160 and 6.
                    case 100:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildWarWinCon = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 101: key bytes 168 and 6.
                    case 101:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildWarDrawCon = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 102: key bytes 176 and 6.
                    case 102:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildWarLoseCon = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 103 is an int read from a varint: key bytes 184 and 6.
                    case 103:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenSupDrawing = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 104: key bytes 192 and 6.
                    case 104:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsZhuanSupDraw = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 105: key bytes 200 and 6.
                    case 105:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MasterAndPrenticeDifLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 106: key bytes 208 and 6.
                    case 106:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.PremasterMissionMax = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 107: key bytes 216 and 6.
                    case 107:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenGemSplit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 108: key bytes 224 and 6.
                    case 108:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenTalismanCastVigour = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 109: key bytes 232 and 6.
                    case 109:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPowerUpTips = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 110: key bytes 240 and 6.
                    case 110:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpeniOSLiveShow = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 111: key bytes 248 and 6.
                    case 111:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenActivityMis = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 112: key bytes 128 and 7. Unlike fields 43 and 44, this one is cast to
                    // int, not long.
                    case 112:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ActivityMisStartTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 113: key bytes 136 and 7; it is also truncated to int.
                    case 113:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ActivityMisEndTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 114: key bytes 144 and 7.
                    case 114:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ActivityMaxCircleNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 115: key bytes 152 and 7.
                    case 115:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenAutoAgreeCp = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 116: key bytes 160 and 7.
                    case 116:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.monthaccrual_itemid = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 117: key bytes 168 and 7.
                    case 117:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.monthaccrual_itemnum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 118: key bytes 176 and 7. Fields 118 to 123 alternate between two
                    // paired names, and each is stored independently.
                    case 118:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.foreveraccrual_itemid1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 119: key bytes 184 and 7.
                    case 119:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.foreveraccrual_itemnum1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 120: key bytes 192 and 7. Raw byte 120 in the first switch is field
                    // 15, the last one-byte key.
                    case 120:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.foreveraccrual_itemid2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 121: key bytes 200 and 7.
                    case 121:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.foreveraccrual_itemnum2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 122: key bytes 208 and 7.
                    case 122:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.foreveraccrual_itemid3 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 123: key bytes 216 and 7.
                    case 123:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.foreveraccrual_itemnum3 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 124: key bytes 224 and 7.
                    case 124:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopendaycard1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 125: key bytes 232 and 7.
                    case 125:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopendaycard2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 126: key bytes 240 and 7.
                    case 126:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopenreviewbindphone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 127: key bytes 248 and 7, the last key whose second byte is 7.
                    case 127:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.reviewbindphoneseries = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 128: key value 1024, sent as bytes 128 and 8. The key is still two
                    // bytes, and it stays so up to field 2047.
                    case 128:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopenrefinelucky = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 130: key bytes 144 and 8. There is no case for field 129 (bytes 136
                    // and 8), so it is skipped by the default case.
                    case 130:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.maxrefineluckyval = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 131: key bytes 152 and 8.
                    case 131:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildBoxOpenSuccessDayMax = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 132: key bytes 160 and 8.
                    case 132:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopenxiaojijoystick = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 133: key bytes 168 and 8.
                    case 133:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopensecpassword = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 134: key bytes 176 and 8.
                    case 134:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopenrevertrefine = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 135: key bytes 184 and 8.
                    case 135:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.revertrefinecost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 136: key bytes 192 and 8.
                    case 136:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.moonboxusecd = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 137: key bytes 200 and 8.
                    case 137:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openPASamsaraGrowUp = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 138: key bytes 208 and 8.
                    case 138:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openPASamsaraGrowUp_Show = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 139: key bytes 216 and 8.
                    case 139:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPullBack = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 140: key bytes 224 and 8.
                    case 140:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackActiveDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 141: key bytes 232 and 8.
                    case 141:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 142: key bytes 240 and 8.
                    case 142:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLoginDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 143 opens five groups of five int fields (143 to 167), one group per
                    // numbered prefix, in the order Gold, Silver, BindYB, ItemId1, ItemCount1. Key
                    // bytes are 248 and 8.
                    case 143:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_Gold = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 144: key bytes 128 and 9.
                    case 144:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_Silver = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 145: key bytes 136 and 9.
                    case 145:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_BindYB = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 146: key bytes 144 and 9.
                    case 146:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_ItemId1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 147: key bytes 152 and 9.
                    case 147:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_ItemCount1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 148 starts the second group of five: key bytes 160 and 9.
                    case 148:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_Gold = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 149: key bytes 168 and 9.
                    case 149:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_Silver = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 150: key bytes 176 and 9.
                    case 150:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_BindYB = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 151: key bytes 184 and 9.
                    case 151:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_ItemId1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 152: key bytes 192 and 9.
                    case 152:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_ItemCount1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 153 starts the third group: key bytes 200 and 9.
                    case 153:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_Gold = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 154: key bytes 208 and 9.
                    case 154:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_Silver = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 155: key bytes 216 and 9.
                    case 155:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_BindYB = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 156: key bytes 224 and 9.
                    case 156:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_ItemId1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 157: key bytes 232 and 9.
                    case 157:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_ItemCount1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 158 starts the fourth group: key bytes 240 and 9.
                    case 158:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_Gold = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 159: key bytes 248 and 9.
                    case 159:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_Silver = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 160: key bytes 128 and 10.
                    case 160:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_BindYB = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 161: key bytes 136 and 10.
                    case 161:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_ItemId1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 162: key bytes 144 and 10.
                    case 162:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_ItemCount1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 163 starts the fifth group: key bytes 152 and 10.
                    case 163:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_Gold = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 164: key bytes 160 and 10.
                    case 164:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_Silver = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 165: key bytes 168 and 10.
                    case 165:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_BindYB = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 166: key bytes 176 and 10.
                    case 166:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_ItemId1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 167: key bytes 184 and 10.
                    case 167:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_ItemCount1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 168: key bytes 192 and 10.
                    case 168:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openmanualchangetobigworld = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 169: key bytes 200 and 10.
                    case 169:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openSoarPreheat = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 170: key bytes 208 and 10.
                    case 170:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openequippolish = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 171 begins the second-item pairs, ItemId2 and ItemCount2, for prefixes
                    // 1 to 5 in field order 171 to 180. These numbers sit apart from their groups
                    // at 143 to 167. Key bytes are 216 and 10.
                    case 171:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_ItemId2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 172: key bytes 224 and 10.
                    case 172:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin1_ItemCount2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 173: key bytes 232 and 10.
                    case 173:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_ItemId2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 174: key bytes 240 and 10.
                    case 174:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin2_ItemCount2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 175: key bytes 248 and 10.
                    case 175:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_ItemId2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 176: key bytes 128 and 11.
                    case 176:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin3_ItemCount2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 177: key bytes 136 and 11.
                    case 177:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_ItemId2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 178: key bytes 144 and 11.
                    case 178:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin4_ItemCount2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 179: key bytes 152 and 11.
                    case 179:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_ItemId2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 180: key bytes 160 and 11.
                    case 180:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BackLogin5_ItemCount2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 181: key bytes 168 and 11.
                    case 181:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openswordteam = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 182 opens a run of int fields, 182 to 188, under one name prefix: key
                    // bytes 176 and 11.
                    case 182:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPOpenDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 183: key bytes 184 and 11.
                    case 183:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPStartTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 184: key bytes 192 and 11.
                    case 184:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPPrepareTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 185: key bytes 200 and 11.
                    case 185:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPVerifyTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 186: key bytes 208 and 11.
                    case 186:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPSignUpTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 187: key bytes 216 and 11.
                    case 187:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPMatchTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 188: key bytes 224 and 11.
                    case 188:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPPEndTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 189 is the bool that goes with the 182 to 188 run, placed after it in
                    // field order: key bytes 232 and 11.
                    case 189:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openBWPP = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 190: key bytes 240 and 11.
                    case 190:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPVPNeedLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 191: key bytes 248 and 11.
                    case 191:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenMoShenJiangLin = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 192 is read as a long: key bytes 128 and 12. The full 64 bits are
                    // kept, with ulong values above long.MaxValue turning negative.
                    case 192:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.YanHuaRankStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 193, also a long: key bytes 136 and 12.
                    case 193:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.YanHuaRankEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 194: key bytes 144 and 12.
                    case 194:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openbigworldcopyscene = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 195: key bytes 152 and 12.
                    case 195:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ActivityMisLowLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 196: key bytes 160 and 12.
                    case 196:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.istodayshowpreheatred = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 197: key bytes 168 and 12.
                    case 197:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.StallReviewGMTime_Review = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 198: key bytes 176 and 12.
                    case 198:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.StallReviewGMTime_ReviewFail = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 199: key bytes 184 and 12.
                    case 199:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.StallReviewGMTime_Appeal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 200: key bytes 192 and 12. Fields 201 to 206 (first key bytes 200 to
                    // 240, second byte 12) have no case and are skipped through the default case.
                    case 200:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.StallReviewGMTime_AppealFail = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 207: key bytes 248 and 12.
                    case 207:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.refineluckyequiplv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 208: key bytes 128 and 13. Fields 209 to 212 that follow have no case
                    // and are skipped.
                    case 208:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.refineluckyplayerlv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 213: key bytes 168 and 13.
                    case 213:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenFellowReceiveItemReplaceLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 214: key bytes 176 and 13.
                    case 214:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.TreasureOpen = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 215: key bytes 184 and 13.
                    case 215:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsMatrixActiveCountMax = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 216: key bytes 192 and 13.
                    case 216:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenBigWorldSceneBoss = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 217: key bytes 200 and 13.
                    case 217:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BigWorldSceneBossCreateTime1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 218: key bytes 208 and 13.
                    case 218:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BigWorldSceneBossCreateTime2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 219: key bytes 216 and 13.
                    case 219:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenCopySceneMasterPoint = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 220: key bytes 224 and 13.
                    case 220:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MasterPointPerCopyScene = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 221: key bytes 232 and 13.
                    case 221:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MasterPointPerYaoShou = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 222: key bytes 240 and 13.
                    case 222:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MasterPointYaoShouTimes = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 223 begins four long fields, 223 to 226, each read from a varint with
                    // the 64-bit unchecked cast. Key bytes are 248 and 13.
                    case 223:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.RechargeScoreStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 224: key bytes 128 and 14.
                    case 224:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.RechargeScoreEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 225: key bytes 136 and 14.
                    case 225:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.RechargeScoreShopStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 226: key bytes 144 and 14.
                    case 226:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.RechargeScoreShopEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 227, a long: key bytes 152 and 14.
                    case 227:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpringFestivalStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 228, a long: key bytes 160 and 14.
                    case 228:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpringFestivalEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 229: key bytes 168 and 14.
                    case 229:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenMonsterNian = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 230: key bytes 176 and 14.
                    case 230:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenHongBaoSpringFestival = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 231, a long: key bytes 184 and 14.
                    case 231:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ValentineStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 232, a long: key bytes 192 and 14.
                    case 232:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ValentineEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 233, a long: key bytes 200 and 14.
                    case 233:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ValentineRankEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 234: key bytes 208 and 14.
                    case 234:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenValentine = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 235: key bytes 216 and 14.
                    case 235:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isopendaycard3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 236: key bytes 224 and 14.
                    case 236:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openBWDragon = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 237: key bytes 232 and 14.
                    case 237:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWDragonOpenDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 238: key bytes 240 and 14.
                    case 238:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWDragonStartTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 239: key bytes 248 and 14.
                    case 239:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWDragonEndTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 240: key bytes 128 and 15.
                    case 240:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWDragonMinLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 241: key bytes 136 and 15.
                    case 241:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.openItemCompensate = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 242: key bytes 144 and 15.
                    case 242:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenGemSet = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 243 is a long, while field 246 further down is an int. Each keeps the
                    // width its own cast gives it. Key bytes are 152 and 15.
                    case 243:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.LanternFestivalStartDate = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 244, a long: key bytes 160 and 15.
                    case 244:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.LanternFestivalEndDate = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 245: key bytes 168 and 15.
                    case 245:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenLanternFestival = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 246 is cast to int, so a varint above 2147483647 does not survive as
                    // it was sent. Key bytes are 176 and 15.
                    case 246:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.LanternFestivalStartTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 247: key bytes 184 and 15.
                    case 247:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenGemSlotLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 248: key bytes 192 and 15.
                    case 248:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ItemCompensateActiveness1 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 249: key bytes 200 and 15.
                    case 249:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ItemCompensateActiveness2 = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 250: key bytes 208 and 15.
                    case 250:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.LanternExamAnswerTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 251: key bytes 216 and 15.
                    case 251:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.LanternExamRefreshTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 252: key bytes 224 and 15.
                    case 252:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MaxLanternEaxmPerDay = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 253: key bytes 232 and 15.
                    case 253:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenForceGuildDigUpTheHatchet = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 254: key bytes 240 and 15.
                    case 254:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenGetInfo = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 255: key bytes 248 and 15.
                    case 255:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenQRFunc = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 256: key bytes 128 and 16.
                    case 256:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenRechargeScore = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 257: key bytes 136 and 16.
                    case 257:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenRechargeScoreShop = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 258: key bytes 144 and 16.
                    case 258:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenFashionColor = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 259: key bytes 152 and 16.
                    case 259:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenTransStone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 260: key bytes 160 and 16.
                    case 260:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenCoupleCopyScene = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 261: key bytes 168 and 16.
                    case 261:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenTalismanFVElem = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 262: key bytes 176 and 16.
                    case 262:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.TalismanFVElemOpenLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 263: key bytes 184 and 16.
                    case 263:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ItemCompensateOpenLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 264: key bytes 192 and 16.
                    case 264:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.TalismanFVESwithCost = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 265: key bytes 200 and 16.
                    case 265:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenEquipGem = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 266: key bytes 208 and 16.
                    case 266:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenEquipGemLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 267: key bytes 216 and 16.
                    case 267:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenSpiritsMultiMatrix = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 268: key bytes 224 and 16.
                    case 268:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsMultiMatrixOpenLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 269, a long: key bytes 232 and 16.
                    case 269:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.TreasureStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 270, a long: key bytes 240 and 16.
                    case 270:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.TreasureEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 271: key bytes 248 and 16.
                    case 271:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWWildSceneShowPet = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 272: key bytes 128 and 17.
                    case 272:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenChangeSex = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 273: key bytes 136 and 17.
                    case 273:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChangeSexNeedMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 274: key bytes 144 and 17.
                    case 274:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.BWPVPFinalNeedRound = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 275 is a bool, and field 276 beside it is an int; 277 and 278 repeat
                    // the same bool-then-int pairing. Key bytes are 152 and 17.
                    case 275:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPetIllusion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 276: key bytes 160 and 17.
                    case 276:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPetIllusionLv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 277: key bytes 168 and 17.
                    case 277:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPetInherit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 278: key bytes 176 and 17.
                    case 278:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenPetInheritLv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 279: key bytes 184 and 17.
                    case 279:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenFamilyRecruit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 280: key bytes 192 and 17.
                    case 280:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenFamilyUnion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 281: key bytes 200 and 17.
                    case 281:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ProApprenticeCD = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 282: key bytes 208 and 17.
                    case 282:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ShowForbidAddFriend = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 283: key bytes 216 and 17.
                    case 283:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ShowRealeaseProbability = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 284: key bytes 224 and 17.
                    case 284:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenGuildStuffFight = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 285 starts the "Pre" group of 285 to 290, whose "Final" counterparts
                    // come later at 295 to 299. Key bytes are 232 and 17.
                    case 285:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightOpenDayOfWeekPre = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 286: key bytes 240 and 17.
                    case 286:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightBeginTimePre = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 287: key bytes 248 and 17.
                    case 287:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightEndTimePre = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 288: key bytes 128 and 18.
                    case 288:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightAwardTimePre = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 289: key bytes 136 and 18.
                    case 289:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightNeedLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 290: key bytes 144 and 18.
                    case 290:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightNoticeTimePre = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 291: key bytes 152 and 18.
                    case 291:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChangeProMinLv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 292: key bytes 160 and 18.
                    case 292:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChangeProCD = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 293: key bytes 168 and 18.
                    case 293:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenSoulBody = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 294: key bytes 176 and 18.
                    case 294:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenSoulBodyLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 295 starts the "Final" group: key bytes 184 and 18.
                    case 295:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightOpenDayOfWeekFinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 296: key bytes 192 and 18.
                    case 296:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightBeginTimeFinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 297: key bytes 200 and 18.
                    case 297:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightEndTimeFinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 298: key bytes 208 and 18.
                    case 298:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightAwardTimeFinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 299: key bytes 216 and 18.
                    case 299:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightNoticeTimeFinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 300: key bytes 224 and 18.
                    case 300:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChangeToNewPro = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 301: key bytes 232 and 18.
                    case 301:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenChangeToNewPro = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 302: key bytes 240 and 18.
                    case 302:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ShowOpenBoxKeyBtn = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 303 is the only string field and expects wire type LengthDelimited
                    // (2). Its key is 303<<3|2 = 2426, sent as bytes 250 and 18.
                    case 303:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                            {
                                break;
                            }
                            // ReadString reads a varint byte count and then that many bytes as
                            // text. A zero count gives an empty string, and a count that runs past
                            // the end offset is caught by the check after the loop.
                            instance.RealeaseProbabilityUrl = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                            continue;
                        }
                    // Field 304: key bytes 128 and 19.
                    case 304:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.verifyCodeAnsTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 305: key bytes 136 and 19.
                    case 305:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.isOpenGemSlotLevelup = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 306: key bytes 144 and 19.
                    case 306:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.GuildStuffFightNeedItem = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 307: key bytes 152 and 19.
                    case 307:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenAnchor = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 308: key bytes 160 and 19.
                    case 308:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.AnchorEnterLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 309: key bytes 168 and 19.
                    case 309:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.AnchorSendGiftLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 310: key bytes 176 and 19.
                    case 310:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenChangePro = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 311: key bytes 184 and 19.
                    case 311:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SoulBodyGuijieMaxLockNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 312: key bytes 192 and 19.
                    case 312:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenBigWorldPvPView = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 313: key bytes 200 and 19.
                    case 313:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenChangeScenePKNotice = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 314 is a long: key bytes 208 and 19. A varint above
                    // 9223372036854775807 is stored as a negative number.
                    case 314:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.AnchorGameId = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 315: key bytes 216 and 19.
                    case 315:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenSpiritsPairedActivity = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 316, a long: key bytes 224 and 19.
                    case 316:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsPairedActivityStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 317, a long: key bytes 232 and 19.
                    case 317:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsPairedActivityEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 318: key bytes 240 and 19. Fields 319 to 357 that follow have no case,
                    // so every one of them goes to the default case and is skipped.
                    case 318:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.SpiritsPairedActivityLevelLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 358: key bytes 176 and 22, the first known field after the gap.
                    case 358:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenChessBoard = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 359, a long: key bytes 184 and 22.
                    case 359:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChessBoardStartTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 360, a long: key bytes 192 and 22.
                    case 360:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChessBoardEndTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 361: key bytes 200 and 22.
                    case 361:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.ChessBoardOpenLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 362: key bytes 208 and 22.
                    case 362:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.OpenJusticeOrEvilActivity = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 363: key bytes 216 and 22.
                    case 363:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.JusticeOrEvilActivityLevelLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 364: key bytes 224 and 22.
                    case 364:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsOpenMoneyTreeActivity = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                    // Field 365: key bytes 232 and 22.
                    case 365:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MoneyTreeActivityLevelLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 366: key bytes 240 and 22.
                    case 366:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.MoneyTreeActivityTimesLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                    // Field 367 is the highest field number with a case; its key goes out as bytes
                    // 248 and 22. Anything numbered higher is skipped by the default case.
                    case 367:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
                            {
                                break;
                            }
                            instance.IsStarPvPServer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                }
            }
            // The loop exits only once Position is at or beyond the end offset, so inequality here
            // means the last value read crossed it. Example: with an end offset of 16, a key at 15
            // whose varint value ends at 18 leaves Position at 18, and the exception fires even
            // though every field was assigned.
            if (stream.Position != length)
            {
                throw new System.InvalidOperationException("Read past max limit");
            }
            // The same object passed in is returned, now holding every field read from this body.
            return instance;
        }
    }
	#endregion
	
}
