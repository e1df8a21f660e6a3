/*
 * Holds one message's worth of optional numeric and boolean values and converts it to and from the
 * Protocol Buffers wire format, using the SilentOrbit ProtocolBuffers parser for varints, keys and
 * skipping. Each value pairs a private field with a presence flag, and the flag is set only by
 * that value's setter. The static Deserialize overloads create or fill an instance: the plain
 * forms read to the end of the stream, the Length and LengthDelimited forms stop at a byte limit.
 * Serialize walks the values in ascending field-number order and writes a key and a varint for
 * each present value. SerializeLengthDelimited writes a length prefix that
 * DeserializeLengthDelimited reads back.
 */
namespace ProtobufPacket {
    /// <summary>
    /// The attribute marks the type for .NET runtime serialization, which works on the fields, so
    /// the presence flags are stored along with the values. Every property maps to one wire field
    /// number, and every value on the wire is a varint. The field numbers are 1 to 7 and 9 to 41;
    /// no property uses field 8. No member of the class clears a presence flag, so once a value has
    /// been set, it stays marked as present for the life of the instance.
    /// </summary>
    [System.Serializable]
    public class GC_SYN_ATTR {
        /// <summary>
        /// Presence flag and value for wire field 1, key byte 8 (1 × 8 + wire type 0). Unlike every
        /// other value, Serialize writes ObjId without checking this flag, so an instance whose
        /// ObjId was never set still writes the bytes 8, 0.
        /// </summary>
        private bool m_isHave_ObjId;
        private int m_ObjId;
        /// <summary>
        /// Reports whether ObjId was assigned, either directly or by a deserializer that met key
        /// byte 8. Serialize does not read this flag.
        /// </summary>
        public bool has_ObjId {
            get {
                return m_isHave_ObjId;
            }
        }
        public int ObjId {
            get {
                return m_ObjId;
            }
            // Assigning any value, 0 included, marks the field as present. A value that has been
            // set cannot be unset again, because no member resets the flag.
            set {
                m_ObjId = value;
                m_isHave_ObjId = true;
            }
        }
        /// <summary>
        /// Wire field 2, key byte 16, int as a varint. This key byte 16 must not be confused with
        /// the case 16 in the deserializers' inner switch, which matches field number 16
        /// (skillPoint), not a key byte.
        /// </summary>
        private bool m_isHave_CurHp;
        private int m_CurHp;
        public bool has_CurHp {
            get {
                return m_isHave_CurHp;
            }
        }
        public int CurHp {
            get {
                return m_CurHp;
            }
            set {
                m_CurHp = value;
                m_isHave_CurHp = true;
            }
        }
        /// <summary>
        /// Wire field 3, key byte 24 (3 × 8). A value from 0 to 127 fits in one varint byte, so a
        /// present CurMp of 100 costs two bytes on the wire: 24, 100.
        /// </summary>
        private bool m_isHave_CurMp;
        private int m_CurMp;
        public bool has_CurMp {
            get {
                return m_isHave_CurMp;
            }
        }
        public int CurMp {
            get {
                return m_CurMp;
            }
            set {
                m_CurMp = value;
                m_isHave_CurMp = true;
            }
        }
        /// <summary>
        /// Wire field 4, key byte 32. Values of 128 or more take more than one varint byte, for
        /// example 300 is written as 0xAC 0x02 after the key.
        /// </summary>
        private bool m_isHave_CurXp;
        private int m_CurXp;
        public bool has_CurXp {
            get {
                return m_isHave_CurXp;
            }
        }
        public int CurXp {
            get {
                return m_CurXp;
            }
            set {
                m_CurXp = value;
                m_isHave_CurXp = true;
            }
        }
        /// <summary>
        /// Wire field 5, key byte 40, int. A positive int needs at most five varint bytes, for
        /// example 2147483647 is written as five bytes after the key.
        /// </summary>
        private bool m_isHave_MaxHP;
        private int m_MaxHP;
        public bool has_MaxHP {
            get {
                return m_isHave_MaxHP;
            }
        }
        public int MaxHP {
            get {
                return m_MaxHP;
            }
            set {
                m_MaxHP = value;
                m_isHave_MaxHP = true;
            }
        }
        /// <summary>
        /// Wire field 6, key byte 48. It is emitted only when its flag is set, so a receiver that
        /// reuses an instance keeps its old MaxMP when a message leaves this field out.
        /// </summary>
        private bool m_isHave_MaxMP;
        private int m_MaxMP;
        public bool has_MaxMP {
            get {
                return m_isHave_MaxMP;
            }
        }
        public int MaxMP {
            get {
                return m_MaxMP;
            }
            set {
                m_MaxMP = value;
                m_isHave_MaxMP = true;
            }
        }
        /// <summary>
        /// Wire field 7, key byte 56. The next field in the file is number 9, key byte 72, so key
        /// byte 64 (field 8) has no fast-path case and ends up in SkipKey.
        /// </summary>
        private bool m_isHave_MaxXP;
        private int m_MaxXP;
        public bool has_MaxXP {
            get {
                return m_isHave_MaxXP;
            }
        }
        public int MaxXP {
            get {
                return m_MaxXP;
            }
            set {
                m_MaxXP = value;
                m_isHave_MaxXP = true;
            }
        }
        /// <summary>
        /// Wire field 9, key byte 72, long as a varint. A negative value is written from its
        /// two's-complement ulong form, which takes ten bytes, and the long cast on read brings
        /// back the same number.
        /// </summary>
        private bool m_isHave_CurExp;
        private long m_CurExp;
        public bool has_CurExp {
            get {
                return m_isHave_CurExp;
            }
        }
        public long CurExp {
            get {
                return m_CurExp;
            }
            set {
                m_CurExp = value;
                m_isHave_CurExp = true;
            }
        }
        /// <summary>
        /// Wire field 10, key byte 80, long. The deserializers cast the raw ulong from ReadUInt64
        /// straight to long, so all 64 bits are kept.
        /// </summary>
        private bool m_isHave_CurSilverCoin;
        private long m_CurSilverCoin;
        public bool has_CurSilverCoin {
            get {
                return m_isHave_CurSilverCoin;
            }
        }
        public long CurSilverCoin {
            get {
                return m_CurSilverCoin;
            }
            set {
                m_CurSilverCoin = value;
                m_isHave_CurSilverCoin = true;
            }
        }
        /// <summary>
        /// Wire field 11, key byte 88, long. It is written only when has_CurGoldCoin is true. A
        /// value of 0 that was set explicitly is still written, as 88, 0.
        /// </summary>
        private bool m_isHave_CurGoldCoin;
        private long m_CurGoldCoin;
        public bool has_CurGoldCoin {
            get {
                return m_isHave_CurGoldCoin;
            }
        }
        public long CurGoldCoin {
            get {
                return m_CurGoldCoin;
            }
            set {
                m_CurGoldCoin = value;
                m_isHave_CurGoldCoin = true;
            }
        }
        /// <summary>
        /// Wire field 12, key byte 96, long varint. The has flag lets a receiver tell a value of 0
        /// that was sent apart from a value that was never sent.
        /// </summary>
        private bool m_isHave_CurYuanBao;
        private long m_CurYuanBao;
        public bool has_CurYuanBao {
            get {
                return m_isHave_CurYuanBao;
            }
        }
        public long CurYuanBao {
            get {
                return m_CurYuanBao;
            }
            set {
                m_CurYuanBao = value;
                m_isHave_CurYuanBao = true;
            }
        }
        /// <summary>
        /// Wire field 13, key byte 104, long. It follows the same read and write path as the other
        /// long fields in the 9 to 13 range.
        /// </summary>
        private bool m_isHave_CurBDYuanBao;
        private long m_CurBDYuanBao;
        public bool has_CurBDYuanBao {
            get {
                return m_isHave_CurBDYuanBao;
            }
        }
        public long CurBDYuanBao {
            get {
                return m_CurBDYuanBao;
            }
            set {
                m_CurBDYuanBao = value;
                m_isHave_CurBDYuanBao = true;
            }
        }
        /// <summary>
        /// Wire field 14, key byte 112, int. It is read in the single-byte fast path because 112 is
        /// below 128.
        /// </summary>
        private bool m_isHave_Stamina;
        private int m_Stamina;
        public bool has_Stamina {
            get {
                return m_isHave_Stamina;
            }
        }
        public int Stamina {
            get {
                return m_Stamina;
            }
            set {
                m_Stamina = value;
                m_isHave_Stamina = true;
            }
        }
        /// <summary>
        /// Wire field 15, key byte 120, the highest field whose key fits in one byte. Every field
        /// after it needs a two-byte key, so it is read through ReadKey in the default branch.
        /// </summary>
        private bool m_isHave_combatvalue;
        private int m_combatvalue;
        public bool has_combatvalue {
            get {
                return m_isHave_combatvalue;
            }
        }
        public int combatvalue {
            get {
                return m_combatvalue;
            }
            set {
                m_combatvalue = value;
                m_isHave_combatvalue = true;
            }
        }
        /// <summary>
        /// Wire field 16, the first field with a two-byte key: 16 × 8 = 128 does not fit in seven
        /// bits, so it is sent as 128, 1. On read, the first byte 128 falls to the default branch,
        /// and ReadKey rebuilds field 16 with the varint wire type.
        /// </summary>
        private bool m_isHave_skillPoint;
        private int m_skillPoint;
        public bool has_skillPoint {
            get {
                return m_isHave_skillPoint;
            }
        }
        public int skillPoint {
            get {
                return m_skillPoint;
            }
            set {
                m_skillPoint = value;
                m_isHave_skillPoint = true;
            }
        }
        /// <summary>
        /// Wire field 17, key 136 = 17 × 8, written as 136, 1. For fields 16 to 31, the first key
        /// byte is exactly field × 8 and the second byte is 1.
        /// </summary>
        private bool m_isHave_skillWashFreeTime;
        private int m_skillWashFreeTime;
        public bool has_skillWashFreeTime {
            get {
                return m_isHave_skillWashFreeTime;
            }
        }
        public int skillWashFreeTime {
            get {
                return m_skillWashFreeTime;
            }
            set {
                m_skillWashFreeTime = value;
                m_isHave_skillWashFreeTime = true;
            }
        }
        /// <summary>
        /// Wire field 18, key bytes 144, 1, long. In the inner switch, it is accepted only when the
        /// decoded wire type is varint.
        /// </summary>
        private bool m_isHave_DebtSilverCoin;
        private long m_DebtSilverCoin;
        public bool has_DebtSilverCoin {
            get {
                return m_isHave_DebtSilverCoin;
            }
        }
        public long DebtSilverCoin {
            get {
                return m_DebtSilverCoin;
            }
            set {
                m_DebtSilverCoin = value;
                m_isHave_DebtSilverCoin = true;
            }
        }
        /// <summary>
        /// Wire field 19, key bytes 152, 1, long varint. A negative value takes ten bytes after the
        /// two key bytes.
        /// </summary>
        private bool m_isHave_DebtGoldCoin;
        private long m_DebtGoldCoin;
        public bool has_DebtGoldCoin {
            get {
                return m_isHave_DebtGoldCoin;
            }
        }
        public long DebtGoldCoin {
            get {
                return m_DebtGoldCoin;
            }
            set {
                m_DebtGoldCoin = value;
                m_isHave_DebtGoldCoin = true;
            }
        }
        /// <summary>
        /// Wire field 20, key bytes 160, 1, long. It is set through the inner-switch case 20 in
        /// each of the three deserializers.
        /// </summary>
        private bool m_isHave_DebtYuanBao;
        private long m_DebtYuanBao;
        public bool has_DebtYuanBao {
            get {
                return m_isHave_DebtYuanBao;
            }
        }
        public long DebtYuanBao {
            get {
                return m_DebtYuanBao;
            }
            set {
                m_DebtYuanBao = value;
                m_isHave_DebtYuanBao = true;
            }
        }
        /// <summary>
        /// Wire field 21, key bytes 168, 1, long. Its presence flag is independent of the other
        /// Debt values, so each one is written or left out on its own.
        /// </summary>
        private bool m_isHave_DebtYuanBaoBind;
        private long m_DebtYuanBaoBind;
        public bool has_DebtYuanBaoBind {
            get {
                return m_isHave_DebtYuanBaoBind;
            }
        }
        public long DebtYuanBaoBind {
            get {
                return m_DebtYuanBaoBind;
            }
            set {
                m_DebtYuanBaoBind = value;
                m_isHave_DebtYuanBaoBind = true;
            }
        }
        /// <summary>
        /// Wire field 22, key bytes 176, 1, int. The (int) cast on read keeps the low 32 bits of
        /// the decoded varint.
        /// </summary>
        private bool m_isHave_skillLayer;
        private int m_skillLayer;
        public bool has_skillLayer {
            get {
                return m_isHave_skillLayer;
            }
        }
        public int skillLayer {
            get {
                return m_skillLayer;
            }
            set {
                m_skillLayer = value;
                m_isHave_skillLayer = true;
            }
        }
        /// <summary>
        /// Wire field 23, key bytes 184, 1, int varint.
        /// </summary>
        private bool m_isHave_TalismanEnergy;
        private int m_TalismanEnergy;
        public bool has_TalismanEnergy {
            get {
                return m_isHave_TalismanEnergy;
            }
        }
        public int TalismanEnergy {
            get {
                return m_TalismanEnergy;
            }
            set {
                m_TalismanEnergy = value;
                m_isHave_TalismanEnergy = true;
            }
        }
        /// <summary>
        /// Wire field 24, key bytes 192, 1. The number is stored as a plain int, and the code puts
        /// no restriction on its range.
        /// </summary>
        private bool m_isHave_PKProtectMode;
        private int m_PKProtectMode;
        public bool has_PKProtectMode {
            get {
                return m_isHave_PKProtectMode;
            }
        }
        public int PKProtectMode {
            get {
                return m_PKProtectMode;
            }
            set {
                m_PKProtectMode = value;
                m_isHave_PKProtectMode = true;
            }
        }
        /// <summary>
        /// Wire field 25, key bytes 200, 1, int. This is not the same as field 41, whose first key
        /// byte is also 200 but whose second byte is 2.
        /// </summary>
        private bool m_isHave_PrayExp_Activity;
        private int m_PrayExp_Activity;
        public bool has_PrayExp_Activity {
            get {
                return m_isHave_PrayExp_Activity;
            }
        }
        public int PrayExp_Activity {
            get {
                return m_PrayExp_Activity;
            }
            set {
                m_PrayExp_Activity = value;
                m_isHave_PrayExp_Activity = true;
            }
        }
        /// <summary>
        /// Wire field 26, key bytes 208, 1, int.
        /// </summary>
        private bool m_isHave_talentLayer;
        private int m_talentLayer;
        public bool has_talentLayer {
            get {
                return m_isHave_talentLayer;
            }
        }
        public int talentLayer {
            get {
                return m_talentLayer;
            }
            set {
                m_talentLayer = value;
                m_isHave_talentLayer = true;
            }
        }
        /// <summary>
        /// Wire field 27, key bytes 216, 1, int varint.
        /// </summary>
        private bool m_isHave_talentAddPoint;
        private int m_talentAddPoint;
        public bool has_talentAddPoint {
            get {
                return m_isHave_talentAddPoint;
            }
        }
        public int talentAddPoint {
            get {
                return m_talentAddPoint;
            }
            set {
                m_talentAddPoint = value;
                m_isHave_talentAddPoint = true;
            }
        }
        /// <summary>
        /// Wire field 28, key bytes 224, 1, int.
        /// </summary>
        private bool m_isHave_talentRemainPoint;
        private int m_talentRemainPoint;
        public bool has_talentRemainPoint {
            get {
                return m_isHave_talentRemainPoint;
            }
        }
        public int talentRemainPoint {
            get {
                return m_talentRemainPoint;
            }
            set {
                m_talentRemainPoint = value;
                m_isHave_talentRemainPoint = true;
            }
        }
        /// <summary>
        /// Wire field 29, key bytes 232, 1, bool. It is written with WriteBool and read with
        /// ReadBool as a varint of 0 or 1, so its value takes a single byte.
        /// </summary>
        private bool m_isHave_isOldAccountPlayer;
        private bool m_isOldAccountPlayer;
        public bool has_isOldAccountPlayer {
            get {
                return m_isHave_isOldAccountPlayer;
            }
        }
        public bool isOldAccountPlayer {
            get {
                return m_isOldAccountPlayer;
            }
            set {
                m_isOldAccountPlayer = value;
                m_isHave_isOldAccountPlayer = true;
            }
        }
        /// <summary>
        /// Wire field 30, key bytes 240, 1, bool. A value of false that was set explicitly is still
        /// written, because only the presence flag decides whether the field is emitted.
        /// </summary>
        private bool m_isHave_isHaveOldAccountBonus;
        private bool m_isHaveOldAccountBonus;
        public bool has_isHaveOldAccountBonus {
            get {
                return m_isHave_isHaveOldAccountBonus;
            }
        }
        public bool isHaveOldAccountBonus {
            get {
                return m_isHaveOldAccountBonus;
            }
            set {
                m_isHaveOldAccountBonus = value;
                m_isHave_isHaveOldAccountBonus = true;
            }
        }
        /// <summary>
        /// Wire field 31, key bytes 248, 1, int. This is the last field whose second key byte is 1,
        /// since 31 × 8 = 248 is the largest multiple of 8 below 256.
        /// </summary>
        private bool m_isHave_Honour;
        private int m_Honour;
        public bool has_Honour {
            get {
                return m_isHave_Honour;
            }
        }
        public int Honour {
            get {
                return m_Honour;
            }
            set {
                m_Honour = value;
                m_isHave_Honour = true;
            }
        }
        /// <summary>
        /// Wire field 32, key 256, written as 128, 2: the low seven bits are 0 with the
        /// continuation bit set, and then 2. Its first byte matches field 16's, and only the second
        /// byte tells them apart, which is why ReadKey must decode the full key.
        /// </summary>
        private bool m_isHave_isBindPhone;
        private bool m_isBindPhone;
        public bool has_isBindPhone {
            get {
                return m_isHave_isBindPhone;
            }
        }
        public bool isBindPhone {
            get {
                return m_isBindPhone;
            }
            set {
                m_isBindPhone = value;
                m_isHave_isBindPhone = true;
            }
        }
        /// <summary>
        /// Wire field 33, key bytes 136, 2, bool. For fields 32 to 41, the first byte is field × 8
        /// − 128 and the second byte is 2, for example 33 × 8 = 264, 264 − 128 = 136.
        /// </summary>
        private bool m_isHave_isHaveBindPhoneBonus;
        private bool m_isHaveBindPhoneBonus;
        public bool has_isHaveBindPhoneBonus {
            get {
                return m_isHave_isHaveBindPhoneBonus;
            }
        }
        public bool isHaveBindPhoneBonus {
            get {
                return m_isHaveBindPhoneBonus;
            }
            set {
                m_isHaveBindPhoneBonus = value;
                m_isHave_isHaveBindPhoneBonus = true;
            }
        }
        /// <summary>
        /// Wire field 34, key bytes 144, 2, bool read through ReadBool.
        /// </summary>
        private bool m_isHave_isPvPAudience;
        private bool m_isPvPAudience;
        public bool has_isPvPAudience {
            get {
                return m_isHave_isPvPAudience;
            }
        }
        public bool isPvPAudience {
            get {
                return m_isPvPAudience;
            }
            set {
                m_isPvPAudience = value;
                m_isHave_isPvPAudience = true;
            }
        }
        /// <summary>
        /// Wire field 35, key bytes 152, 2, int varint.
        /// </summary>
        private bool m_isHave_EnergyValue;
        private int m_EnergyValue;
        public bool has_EnergyValue {
            get {
                return m_isHave_EnergyValue;
            }
        }
        public int EnergyValue {
            get {
                return m_EnergyValue;
            }
            set {
                m_EnergyValue = value;
                m_isHave_EnergyValue = true;
            }
        }
        /// <summary>
        /// Wire field 36, key bytes 160, 2, long. The 64-bit value is kept unchanged by the (long)
        /// cast on read.
        /// </summary>
        private bool m_isHave_HPStore;
        private long m_HPStore;
        public bool has_HPStore {
            get {
                return m_isHave_HPStore;
            }
        }
        public long HPStore {
            get {
                return m_HPStore;
            }
            set {
                m_HPStore = value;
                m_isHave_HPStore = true;
            }
        }
        /// <summary>
        /// Wire field 37, key bytes 168, 2, long varint.
        /// </summary>
        private bool m_isHave_MPStore;
        private long m_MPStore;
        public bool has_MPStore {
            get {
                return m_isHave_MPStore;
            }
        }
        public long MPStore {
            get {
                return m_MPStore;
            }
            set {
                m_MPStore = value;
                m_isHave_MPStore = true;
            }
        }
        /// <summary>
        /// Wire field 38, key bytes 176, 2, int.
        /// </summary>
        private bool m_isHave_GuildContribute;
        private int m_GuildContribute;
        public bool has_GuildContribute {
            get {
                return m_isHave_GuildContribute;
            }
        }
        public int GuildContribute {
            get {
                return m_GuildContribute;
            }
            set {
                m_GuildContribute = value;
                m_isHave_GuildContribute = true;
            }
        }
        /// <summary>
        /// Wire field 39, key bytes 184, 2, int. It is independent of field 40, and each of the two
        /// has its own flag.
        /// </summary>
        private bool m_isHave_PkValue_OrgBak;
        private int m_PkValue_OrgBak;
        public bool has_PkValue_OrgBak {
            get {
                return m_isHave_PkValue_OrgBak;
            }
        }
        public int PkValue_OrgBak {
            get {
                return m_PkValue_OrgBak;
            }
            set {
                m_PkValue_OrgBak = value;
                m_isHave_PkValue_OrgBak = true;
            }
        }
        /// <summary>
        /// Wire field 40, key bytes 192, 2, int.
        /// </summary>
        private bool m_isHave_PkValue_BwBak;
        private int m_PkValue_BwBak;
        public bool has_PkValue_BwBak {
            get {
                return m_isHave_PkValue_BwBak;
            }
        }
        public int PkValue_BwBak {
            get {
                return m_PkValue_BwBak;
            }
            set {
                m_PkValue_BwBak = value;
                m_isHave_PkValue_BwBak = true;
            }
        }
        /// <summary>
        /// Wire field 41, the highest field number handled: 41 × 8 = 328 = 2 × 128 + 72, so its key
        /// is written as 72 + 128 = 200, then 2. Any higher field number arriving on the wire
        /// reaches the inner default branch and is skipped.
        /// </summary>
        private bool m_isHave_QiankunCoin;
        private int m_QiankunCoin;
        public bool has_QiankunCoin {
            get {
                return m_isHave_QiankunCoin;
            }
        }
        public int QiankunCoin {
            get {
                return m_QiankunCoin;
            }
            set {
                m_QiankunCoin = value;
                m_isHave_QiankunCoin = true;
            }
        }
        /// <summary>
        /// A new instance has every value at 0 or false and every presence flag false. Serialize
        /// still writes ObjId from it.
        /// </summary>
        public GC_SYN_ATTR() {
        }
        /// <summary>
        /// Reads the rest of the stream as one message, so the stream must end where the message
        /// ends. Extra trailing bytes would be parsed as further keys.
        /// </summary>
        public static GC_SYN_ATTR Deserialize(System.IO.Stream stream) {
            GC_SYN_ATTR instance = new GC_SYN_ATTR();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Expects the varint length prefix written by SerializeLengthDelimited, and leaves the
        /// stream positioned just after the message, so several messages can be read one after
        /// another.
        /// </summary>
        public static GC_SYN_ATTR DeserializeLengthDelimited(System.IO.Stream stream) {
            GC_SYN_ATTR instance = new GC_SYN_ATTR();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// For callers that already know the message size from their own framing; no prefix is
        /// read. A length of 0 returns a fresh instance with nothing set.
        /// </summary>
        public static GC_SYN_ATTR DeserializeLength(System.IO.Stream stream, int length) {
            GC_SYN_ATTR instance = new GC_SYN_ATTR();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Wraps the array in a MemoryStream, which the using block disposes after parsing. The
        /// whole array is one message, and an empty array gives an instance with every flag false.
        /// </summary>
        public static GC_SYN_ATTR Deserialize(byte[] buffer) {
            GC_SYN_ATTR instance = new GC_SYN_ATTR();
            using (var ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        /// <summary>
        /// Fills the caller's instance and returns the same reference. Fields that are absent from
        /// the buffer keep their earlier values and flags, so reusing an instance merges messages
        /// instead of replacing them.
        /// </summary>
        public static GC_SYN_ATTR Deserialize(byte[] buffer, GC_SYN_ATTR instance) {
            using (var ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        /// <summary>
        /// The core reader that the other unbounded overloads call. It applies every key it meets
        /// to the instance, and a field that appears twice ends up with the later value.
        /// </summary>
        public static GC_SYN_ATTR Deserialize(System.IO.Stream stream, GC_SYN_ATTR instance) {
            // The only way out of the loop, apart from an exception, is ReadByte returning -1 at
            // the end of the stream. There is no byte limit here.
            while (true) {
                // The first byte of the key varint. Keys below 128 are complete in this one byte,
                // and larger keys continue into the next bytes.
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                // The fast path matches whole key bytes of the form field × 8 + 0, meaning fields
                // 1 to 15 with the varint wire type. Any other byte falls to the default branch.
                switch (keyByte) {
                case 8:
                    // ReadUInt64 decodes a varint. In C#'s default unchecked context, the (int)
                    // cast keeps the low 32 bits, so -1, which Serialize writes as ten 0xFF-style
                    // bytes, comes back as -1.
                    instance.ObjId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    // continue moves straight to the next key and skips the break after the inner
                    // switch.
                    continue;
                case 16:
                    instance.CurHp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.CurMp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 32:
                    instance.CurXp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 40:
                    instance.MaxHP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 48:
                    instance.MaxMP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 56:
                    instance.MaxXP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // 72 = 9 × 8, so field 9. Key byte 64, which would be field 8, is not listed, so
                // it reaches ReadKey and then SkipKey.
                case 72:
                    // Casting the decoded ulong to long reinterprets all 64 bits, so negative
                    // longs round-trip.
                    instance.CurExp = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 80:
                    instance.CurSilverCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 88:
                    instance.CurGoldCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 96:
                    instance.CurYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 104:
                    instance.CurBDYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 112:
                    instance.Stamina = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 120:
                    instance.combatvalue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
            
                // Reached for keys whose first byte is 128 or more (fields 16 and up), for fields
                // 1 to 15 sent with a non-varint wire type, and for unlisted fields. ReadKey
                // combines the byte already read with any continuation bytes into a field number
                // and a wire type.
                default:
                    // The byte is passed in because it has already been taken from the stream. For
                    // example, 128 followed by 1 decodes to key 128, that is field 16 with wire
                    // type 0.
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field) {
                        // Field number 0 is never valid in the protobuf format, so the stream is
                        // treated as corrupt and the exception stops parsing.
                        case 0: throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                    
                        // The labels in this inner switch are field numbers, not key bytes. Case
                        // 16 here is skillPoint, while key byte 16 in the outer switch is CurHp
                        // (field 2).
                        case 16:
                        {
                            // Only the varint wire type is accepted for this field. With any other
                            // wire type, the case leaves the inner switch without assigning the
                            // property.
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            // Inside the nested switches, continue still applies to the while
                            // loop, so parsing resumes at the next key.
                            continue;
                        }
                        case 17:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillWashFreeTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 18:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtSilverCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 19:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtGoldCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 20:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 21:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtYuanBaoBind = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 22:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillLayer = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 23:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.TalismanEnergy = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 24:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PKProtectMode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 25:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PrayExp_Activity = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 26:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentLayer = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 27:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentAddPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 28:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentRemainPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 29:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            // The bool fields 29, 30, 32, 33 and 34 are read with ReadBool instead
                            // of the integer cast.
                            instance.isOldAccountPlayer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 30:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isHaveOldAccountBonus = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 31:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.Honour = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 32:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isBindPhone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 33:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isHaveBindPhoneBonus = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 34:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isPvPAudience = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 35:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.EnergyValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 36:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            // Fields 18 to 21, 36 and 37 are read as long, and the other numeric
                            // fields at and above 16 are read as int.
                            instance.HPStore = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 37:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.MPStore = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 38:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.GuildContribute = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 39:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PkValue_OrgBak = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 40:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PkValue_BwBak = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 41:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.QiankunCoin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        // Field numbers with no case, such as 8 or 42 and above, are consumed by
                        // SkipKey according to their wire type. For example, key byte 10 (field 1,
                        // length-delimited) is read as field 1 here, has no inner case, and is
                        // skipped, so ObjId is not changed.
                        default:
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                    // This break leaves the outer switch, after which the while loop reads the
                    // next key.
                    break;
                }
            }
            // Returns the same object that was passed in.
            return instance;
        }
        /// <summary>
        /// Reads a varint length prefix and then parses only that many bytes. The stream must
        /// support Position.
        /// </summary>
        public static GC_SYN_ATTR DeserializeLengthDelimited(System.IO.Stream stream, GC_SYN_ATTR instance) {
            // The prefix is a varint uint32. For the bytes 2, 8, 5, the limit covers the two bytes
            // 8, 5, which set ObjId to 5.
            long limit = SilentOrbit.ProtocolBuffers. ProtocolParser.ReadUInt32(stream);
            // The prefix length is turned into an absolute end position, so the loop compares
            // against Position and not against a running byte count.
            limit += stream.Position;
            // Stopping at the limit leaves any bytes after this message, such as the next prefixed
            // message, unread.
            while (stream.Position < limit) {
                int keyByte = stream.ReadByte();
                // Running out of stream before the limit means the prefix promised more bytes than
                // exist, so the method throws instead of returning a partial message.
                if (keyByte == -1) {
                    throw new System.IO.EndOfStreamException();
                }
                // Same key dispatch as the unbounded reader. A field added or changed in one of
                // the three readers must also be changed in the other two.
                switch (keyByte) {
                case 8:
                    instance.ObjId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.CurHp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.CurMp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 32:
                    instance.CurXp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 40:
                    instance.MaxHP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 48:
                    instance.MaxMP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 56:
                    instance.MaxXP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 72:
                    instance.CurExp = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 80:
                    instance.CurSilverCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 88:
                    instance.CurGoldCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 96:
                    instance.CurYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 104:
                    instance.CurBDYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 112:
                    instance.Stamina = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 120:
                    instance.combatvalue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
            
                default:
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field) {
                        case 0: throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                    
                        case 16:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 17:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillWashFreeTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 18:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtSilverCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 19:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtGoldCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 20:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 21:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtYuanBaoBind = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 22:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillLayer = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 23:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.TalismanEnergy = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 24:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PKProtectMode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 25:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PrayExp_Activity = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 26:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentLayer = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 27:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentAddPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 28:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentRemainPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 29:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isOldAccountPlayer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 30:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isHaveOldAccountBonus = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 31:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.Honour = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 32:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isBindPhone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 33:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isHaveBindPhoneBonus = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 34:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isPvPAudience = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 35:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.EnergyValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 36:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.HPStore = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 37:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.MPStore = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 38:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.GuildContribute = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 39:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PkValue_OrgBak = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 40:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PkValue_BwBak = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 41:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.QiankunCoin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        default:
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                    break;
                }
            }
            
            // Position can pass the limit when the last field's value runs past the declared end.
            // For example, with the limit at 10 and a three-byte varint starting at 9, the loop
            // ends at 12 and the method throws.
            if (stream.Position != limit) {
                throw new System.InvalidOperationException("Read past max limit");
            }
            return instance;
        }
        /// <summary>
        /// Same as the length-delimited reader, but the caller supplies the byte count and no
        /// prefix is read. Position must be readable.
        /// </summary>
        public static GC_SYN_ATTR DeserializeLength(System.IO.Stream stream, int length, GC_SYN_ATTR instance) {
            // The limit is computed from the current position, so the caller must position the
            // stream at the first key byte before calling.
            long limit = stream.Position + length;
            while (stream.Position < limit) {
                int keyByte = stream.ReadByte();
                // A stream that ends before position + length throws EndOfStreamException instead
                // of returning the fields read so far.
                if (keyByte == -1) {
                    throw new System.IO.EndOfStreamException();
                }
                // The same field table as the other readers, repeated in full.
                switch (keyByte) {
                case 8:
                    instance.ObjId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.CurHp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.CurMp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 32:
                    instance.CurXp = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 40:
                    instance.MaxHP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 48:
                    instance.MaxMP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 56:
                    instance.MaxXP = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 72:
                    instance.CurExp = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 80:
                    instance.CurSilverCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 88:
                    instance.CurGoldCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 96:
                    instance.CurYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 104:
                    instance.CurBDYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 112:
                    instance.Stamina = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 120:
                    instance.combatvalue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
            
                default:
                    // Two-byte and non-varint keys are decoded here, exactly as in the other two
                    // readers.
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field) {
                        case 0: throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                    
                        case 16:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 17:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillWashFreeTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 18:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtSilverCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 19:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtGoldCoin = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 20:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtYuanBao = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 21:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.DebtYuanBaoBind = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 22:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.skillLayer = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 23:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.TalismanEnergy = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 24:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PKProtectMode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 25:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PrayExp_Activity = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 26:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentLayer = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 27:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentAddPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 28:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.talentRemainPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 29:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isOldAccountPlayer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 30:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isHaveOldAccountBonus = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 31:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.Honour = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 32:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isBindPhone = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 33:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isHaveBindPhoneBonus = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 34:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.isPvPAudience = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }
                        case 35:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.EnergyValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 36:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.HPStore = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 37:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.MPStore = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 38:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.GuildContribute = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 39:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PkValue_OrgBak = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 40:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.PkValue_BwBak = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        case 41:
                        {
                            if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                            instance.QiankunCoin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }
                        default:
                            // Skipped fields still move Position forward, so the limit check below
                            // accounts for them.
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                    break;
                }
            }
            
            
            // The message must end exactly at the limit. Ending early is impossible because the
            // loop runs until Position is at least limit, so only overshooting throws.
            if (stream.Position != limit) {
                throw new System.InvalidOperationException("Read past max limit");
            }
            return instance;
        }
        /// <summary>
        /// Writes each present field's key bytes and then its varint value, in ascending
        /// field-number order. The readers accept fields in any order. Nothing writes a length
        /// here, so the output can only be read by an overload that reads to the end of the stream
        /// or is given the length.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_SYN_ATTR instance) {
            // ObjId has no presence check, so every serialized message starts with key byte 8 and
            // its value. A message with nothing else set is just 8, 0.
            stream.WriteByte(8);
            // Casting an int to ulong sign-extends it, so a negative ObjId takes ten varint bytes
            // while a positive one takes at most five.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.ObjId)));
            // Every other field is written only when its has flag is true, so a value that was
            // never set is left out entirely rather than being written as 0.
            if (instance.has_CurHp) {
                stream.WriteByte(16);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurHp)));
            }
            if (instance.has_CurMp) {
                stream.WriteByte(24);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurMp)));
            }
            if (instance.has_CurXp) {
                stream.WriteByte(32);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurXp)));
            }
            if (instance.has_MaxHP) {
                stream.WriteByte(40);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MaxHP)));
            }
            if (instance.has_MaxMP) {
                stream.WriteByte(48);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MaxMP)));
            }
            if (instance.has_MaxXP) {
                stream.WriteByte(56);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MaxXP)));
            }
            if (instance.has_CurExp) {
                stream.WriteByte(72);
                // Long values are cast to ulong bit for bit, and the (long) cast on read reverses
                // this.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurExp)));
            }
            if (instance.has_CurSilverCoin) {
                stream.WriteByte(80);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurSilverCoin)));
            }
            if (instance.has_CurGoldCoin) {
                stream.WriteByte(88);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurGoldCoin)));
            }
            if (instance.has_CurYuanBao) {
                stream.WriteByte(96);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurYuanBao)));
            }
            if (instance.has_CurBDYuanBao) {
                stream.WriteByte(104);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.CurBDYuanBao)));
            }
            if (instance.has_Stamina) {
                stream.WriteByte(112);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.Stamina)));
            }
            if (instance.has_combatvalue) {
                stream.WriteByte(120);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.combatvalue)));
            }
            // Fields 16 and up need two key bytes: key 16 × 8 = 128 becomes the varint 128, 1.
            // These must match what ReadKey decodes in the readers' default branch.
            if (instance.has_skillPoint) {
                stream.WriteByte(128);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.skillPoint)));
            }
            if (instance.has_skillWashFreeTime) {
                // 17 × 8 = 136, which is below 256, so the first byte is 136 with the continuation
                // bit already set and the second byte is 1.
                stream.WriteByte(136);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.skillWashFreeTime)));
            }
            if (instance.has_DebtSilverCoin) {
                stream.WriteByte(144);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.DebtSilverCoin)));
            }
            if (instance.has_DebtGoldCoin) {
                stream.WriteByte(152);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.DebtGoldCoin)));
            }
            if (instance.has_DebtYuanBao) {
                stream.WriteByte(160);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.DebtYuanBao)));
            }
            if (instance.has_DebtYuanBaoBind) {
                stream.WriteByte(168);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.DebtYuanBaoBind)));
            }
            if (instance.has_skillLayer) {
                stream.WriteByte(176);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.skillLayer)));
            }
            if (instance.has_TalismanEnergy) {
                stream.WriteByte(184);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.TalismanEnergy)));
            }
            if (instance.has_PKProtectMode) {
                stream.WriteByte(192);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.PKProtectMode)));
            }
            if (instance.has_PrayExp_Activity) {
                stream.WriteByte(200);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.PrayExp_Activity)));
            }
            if (instance.has_talentLayer) {
                stream.WriteByte(208);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.talentLayer)));
            }
            if (instance.has_talentAddPoint) {
                stream.WriteByte(216);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.talentAddPoint)));
            }
            if (instance.has_talentRemainPoint) {
                stream.WriteByte(224);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.talentRemainPoint)));
            }
            if (instance.has_isOldAccountPlayer) {
                stream.WriteByte(232);
                stream.WriteByte(1);
                // Booleans are written through WriteBool rather than cast, which pairs with
                // ReadBool on the read side.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isOldAccountPlayer);
            }
            if (instance.has_isHaveOldAccountBonus) {
                stream.WriteByte(240);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isHaveOldAccountBonus);
            }
            if (instance.has_Honour) {
                // 31 × 8 = 248, the last key whose varint second byte is 1.
                stream.WriteByte(248);
                stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.Honour)));
            }
            if (instance.has_isBindPhone) {
                // 32 × 8 = 256: the low seven bits are 0, plus the continuation bit, giving 128,
                // then the high part 2. The first byte is shared with field 16, and only the
                // second byte differs.
                stream.WriteByte(128);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isBindPhone);
            }
            if (instance.has_isHaveBindPhoneBonus) {
                stream.WriteByte(136);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isHaveBindPhoneBonus);
            }
            if (instance.has_isPvPAudience) {
                stream.WriteByte(144);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.isPvPAudience);
            }
            if (instance.has_EnergyValue) {
                // 35 × 8 = 280 = 2 × 128 + 24, so the bytes are 24 + 128 = 152, then 2.
                stream.WriteByte(152);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.EnergyValue)));
            }
            if (instance.has_HPStore) {
                stream.WriteByte(160);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.HPStore)));
            }
            if (instance.has_MPStore) {
                stream.WriteByte(168);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MPStore)));
            }
            if (instance.has_GuildContribute) {
                stream.WriteByte(176);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.GuildContribute)));
            }
            if (instance.has_PkValue_OrgBak) {
                stream.WriteByte(184);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.PkValue_OrgBak)));
            }
            if (instance.has_PkValue_BwBak) {
                stream.WriteByte(192);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.PkValue_BwBak)));
            }
            if (instance.has_QiankunCoin) {
                // 41 × 8 = 328 = 2 × 128 + 72, so the bytes are 200, then 2. This is the last
                // field written.
                stream.WriteByte(200);
                stream.WriteByte(2);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.QiankunCoin)));
            }
        }
        /// <summary>
        /// Serializes into an in-memory stream and returns its contents as a new array. Because
        /// ObjId is always written, the result is never shorter than two bytes.
        /// </summary>
        public static byte[] SerializeToBytes(GC_SYN_ATTR instance) {
            using (var ms = new System.IO.MemoryStream()) {
                Serialize(ms, instance);
                // ToArray is called inside the using block, before the stream is disposed.
                return ms.ToArray();
            }
        }
        /// <summary>
        /// The whole message is buffered first because the length prefix must be known before the
        /// body is written. A message with only ObjId 5 becomes 2, 8, 5.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_SYN_ATTR instance) {
            byte[] buffer = SerializeToBytes(instance);
            // This varint uint32 prefix is what DeserializeLengthDelimited reads with ReadUInt32
            // to set its limit.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)(buffer.Length)));
            // The body follows the prefix directly, with nothing between them, so a reader that
            // consumes the prefix is positioned at the first key byte.
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
