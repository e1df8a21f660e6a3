/*
 * Holds one profession's configuration row from Table/ProfessionConfig_All.txt. The row covers the
 * display name, male and female model data, skills shown on the character screens, combat tuning
 * values, and create- and choose-screen animation, sound and model offset IDs. It also carries
 * icon and text strings and two further IDs for the main interface. LoadTable passes the file
 * path, SerializableTable and the caller's dictionary to TableManager.ReaderPList.
 * SerializableTable validates one row's field count, fills a new instance from the columns named
 * in _ID, and appends it under the row's key. The fields are private and set only there, so
 * callers read a loaded row through the getters and GetDemoSkillIdbyIndex.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
    /// The class exposes getters only; its private fields are written solely by SerializableTable
    /// while a row is parsed.
    /// </summary>
    [Serializable]
    public class Tab_ProfessionConfigAll
    {
        
#region Rigion FLAT_TAB_FORMAT
        const string TAB_FILE_DATA = "Table/ProfessionConfig_All.txt";
        
        /// <summary>
        /// Gives the zero-based column position of each field. Column 1 has no entry and is
        /// skipped, so the fields run from column 2 to 37 and MAX_RECORD is 38, the last column
        /// plus one. Male and female variants sit in adjacent columns with the male one first, for
        /// example animation at 17 and 18. Swapping an _M and an _F value here would swap those
        /// settings between genders in every loaded row.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0, /** 职业ID */
            ID_PRONAME = 2, /** 职业中文名 */
            ID_DATAID_MALE = 3, /** 模型数据_男 */
            ID_DATAID_FEMALE = 4, /** 模型数据_女 */
            ID_INITBASESKILLID = 5, /** 选角色界面普通技能ID */
            ID_INITXPSKILLID = 6, /** 选角色界面XP技能ID */
            ID_DEMOSKILLID1 = 7, /** 预览技能ID1 */
            ID_DEMOSKILLID2 = 8, /** 预览技能ID2 */
            ID_DEMOSKILLID3 = 9, /** 预览技能ID3 */
            ID_DEMOSKILLID4 = 10, /** 预览技能ID4 */
            ID_DEMOSKILLID5 = 11, /** 预览技能ID5 */
            ID_ISCLOSEORLONGCOMBAT = 12, /** 1表示近战，2表示远程 */
            ID_DEBUFFATTACK = 13, /** 防御减伤 */
            ID_COMBATVALUEREFIX = 14, /** 战力修正 */
            ID_ROLECREATETEXTSPIRITS = 15, /** 创角介绍文字 */
            ID_ROLECREATEICONSPIRITS = 16, /** 选角色界面介绍图标 */
            ID_ROLECREATEANIMID_M = 17, /** 创建界面职业动作ID_男 */
            ID_ROLECREATEANIMID_F = 18, /** 创建界面职业动作ID_女 */
            ID_ROLECREATESOUNDID_M = 19, /** 创建界面职业音效ID_男 */
            ID_ROLECREATESOUNDID_F = 20, /** 创建界面职业音效ID_女 */
            ID_CREATEROLEMODELOFFESTID_M = 21, /** 创建界面模型坐标偏移量ID_男 */
            ID_CREATEROLEMODELOFFESTID_F = 22, /** 创建界面模型坐标偏移量ID_女 */
            ID_CHOOSEROLEMODELOFFESTID_M = 23, /** 选择人物界面模型坐标偏移量ID */
            ID_CHOOSEROLEMODELOFFESTID_F = 24, /** 选择人物界面模型坐标偏移量ID_女 */
            ID_CREATEROLEFARMODELOFFESTID_M = 25, /** 创建界面远景模型坐标偏移量ID_男 */
            ID_CREATEROLEFARMODELOFFESTID_F = 26, /** 创建界面远景模型坐标偏移量ID_女 */
            ID_CREATEROLENEARMODELOFFESTID_M = 27, /** 创建界面近景模型坐标偏移量ID_男 */
            ID_CREATEROLENEARMODELOFFESTID_F = 28, /** 创建界面近景模型坐标偏移量ID_女 */
            ID_FIRSTCHARGEWEAPONID = 29, /** 首冲武器ID */
            ID_ADDSECONDSKILLMISSKILLID = 30, /** 主界面开启披风的任务ID */
            ID_ADDTHIRDSKILLMISSKILLID = 31, /** 主界面开启套装技能的任务ID */
            ID_SELECTROLEPROICONHIGHLIGHT = 32, /** 选择人物职业图标选中态 */
            ID_SELECTROLEPROICONNORMAL = 33, /** 选择人物职业图标弹出态 */
            ID_APPEARANCECREATEWINDOWFACETAB_M = 34, /** 创建界面脸部TAB资源路径_男 */
            ID_APPEARANCECREATEWINDOWFACETAB_F = 35, /** 创建界面脸部TAB资源路径_女 */
            ID_APPEARANCECREATEWINDOWHAIRTAB_M = 36, /** 创建界面头发TAB资源路径_男 */
            ID_APPEARANCECREATEWINDOWHAIRTAB_F = 37, /** 创建界面头发TAB资源路径_女 */
            MAX_RECORD = 38,
        };
        
        /// <summary>
        /// Returns the relative table path. LoadTable reads this path, and both load error messages
        /// report it, so it names the file in any failure.
        /// </summary>
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
        private int m_AddSecondSkillMisSkillId;
        private int m_AddThirdSkillMisSkillId;
        /// <summary>
        /// The four appearance tab fields hold cell text unchanged. Their columns 34 to 37 run face
        /// male, face female, hair male, hair female.
        /// </summary>
        private string m_AppearanceCreateWindowFaceTabF;
        private string m_AppearanceCreateWindowFaceTabM;
        private string m_AppearanceCreateWindowHairTabF;
        private string m_AppearanceCreateWindowHairTabM;
        /// <summary>
        /// The offset IDs come in male/female pairs for four views: choose screen (columns 23, 24),
        /// create screen (21, 22), far view (25, 26) and near view (27, 28).
        /// </summary>
        private int m_ChooseRoleModelOffestIDF;
        private int m_ChooseRoleModelOffestIDM;
        private int m_CombatValueRefix;
        private int m_CreateRoleFarModelOffestIDF;
        private int m_CreateRoleFarModelOffestIDM;
        private int m_CreateRoleModelOffestIDF;
        private int m_CreateRoleModelOffestIDM;
        private int m_CreateRoleNearModelOffestIDF;
        private int m_CreateRoleNearModelOffestIDM;
        /// <summary>
        /// The model data IDs come from two adjacent columns: male from column 3, female from
        /// column 4.
        /// </summary>
        private int m_DataIDFemale;
        private int m_DataIDMale;
        private int m_DebuffAttack;
        /// <summary>
        /// Holds five preview skill IDs filled from columns 7 to 11 in order. The length 5 is
        /// repeated in getDemoSkillIdCount and in the bound of GetDemoSkillIdbyIndex, so all three
        /// must change together.
        /// </summary>
        private int[] m_DemoSkillId = new int[5];
        private int m_FirstChargeWeaponId;
        private int m_Id;
        private int m_InitBaseSkillId;
        private int m_InitXpSkillId;
        /// <summary>
        /// Stores the integer from column 12 as converted, with no check against the values listed
        /// in the column comment.
        /// </summary>
        private int m_IsCloseOrLongCombat;
        private string m_ProName;
        private int m_RoleCreateAnimIDF;
        private int m_RoleCreateAnimIDM;
        private string m_RoleCreateIconSpirits;
        private int m_RoleCreateSoundIDF;
        private int m_RoleCreateSoundIDM;
        private string m_RoleCreateTextSpirits;
        private string m_SelectRoleProIconHighlight;
        private string m_SelectRoleProIconNormal;
        
        
        /** 主界面开启披风的任务ID */
        public int AddSecondSkillMisSkillId
        {
            get
            {
                return m_AddSecondSkillMisSkillId;
            }
        }
        
        /** 主界面开启套装技能的任务ID */
        public int AddThirdSkillMisSkillId
        {
            get
            {
                return m_AddThirdSkillMisSkillId;
            }
        }
        
        /** 创建界面脸部TAB资源路径_女 */
        public string AppearanceCreateWindowFaceTabF
        {
            get
            {
                return m_AppearanceCreateWindowFaceTabF;
            }
        }
        
        /** 创建界面脸部TAB资源路径_男 */
        public string AppearanceCreateWindowFaceTabM
        {
            get
            {
                return m_AppearanceCreateWindowFaceTabM;
            }
        }
        
        /** 创建界面头发TAB资源路径_女 */
        public string AppearanceCreateWindowHairTabF
        {
            get
            {
                return m_AppearanceCreateWindowHairTabF;
            }
        }
        
        /** 创建界面头发TAB资源路径_男 */
        public string AppearanceCreateWindowHairTabM
        {
            get
            {
                return m_AppearanceCreateWindowHairTabM;
            }
        }
        
        /** 选择人物界面模型坐标偏移量ID_女 */
        public int ChooseRoleModelOffestIDF
        {
            get
            {
                return m_ChooseRoleModelOffestIDF;
            }
        }
        
        /** 选择人物界面模型坐标偏移量ID */
        public int ChooseRoleModelOffestIDM
        {
            get
            {
                return m_ChooseRoleModelOffestIDM;
            }
        }
        
        /** 战力修正 */
        public int CombatValueRefix
        {
            get
            {
                return m_CombatValueRefix;
            }
        }
        
        /** 创建界面远景模型坐标偏移量ID_女 */
        public int CreateRoleFarModelOffestIDF
        {
            get
            {
                return m_CreateRoleFarModelOffestIDF;
            }
        }
        
        /** 创建界面远景模型坐标偏移量ID_男 */
        public int CreateRoleFarModelOffestIDM
        {
            get
            {
                return m_CreateRoleFarModelOffestIDM;
            }
        }
        
        /** 创建界面模型坐标偏移量ID_女 */
        public int CreateRoleModelOffestIDF
        {
            get
            {
                return m_CreateRoleModelOffestIDF;
            }
        }
        
        /** 创建界面模型坐标偏移量ID_男 */
        public int CreateRoleModelOffestIDM
        {
            get
            {
                return m_CreateRoleModelOffestIDM;
            }
        }
        
        /** 创建界面近景模型坐标偏移量ID_女 */
        public int CreateRoleNearModelOffestIDF
        {
            get
            {
                return m_CreateRoleNearModelOffestIDF;
            }
        }
        
        /** 创建界面近景模型坐标偏移量ID_男 */
        public int CreateRoleNearModelOffestIDM
        {
            get
            {
                return m_CreateRoleNearModelOffestIDM;
            }
        }
        
        /** 模型数据_女 */
        public int DataIDFemale
        {
            get
            {
                return m_DataIDFemale;
            }
        }
        
        /** 模型数据_男 */
        public int DataIDMale
        {
            get
            {
                return m_DataIDMale;
            }
        }
        
        /** 防御减伤 */
        public int DebuffAttack
        {
            get
            {
                return m_DebuffAttack;
            }
        }
        
        /// <summary>
        /// Returns the fixed array length, not the number of filled IDs, so callers looping from 0
        /// to 4 visit every slot.
        /// </summary>
        public int getDemoSkillIdCount()
        {
            return 5;
        }
        /** 预览技能ID5 */
        public int GetDemoSkillIdbyIndex(int idx)
        {
            // idx 0 yields the column 7 value and idx 4 the column 11 value. Any index outside 0
            // to 4 returns -1 rather than throwing IndexOutOfRangeException.
            if(idx>=0 && idx < 5) {
                return m_DemoSkillId[idx];
            }
            return -1;
        }
        
        /** 首冲武器ID */
        public int FirstChargeWeaponId
        {
            get
            {
                return m_FirstChargeWeaponId;
            }
        }
        
        /** 职业ID */
        public int Id
        {
            get
            {
                return m_Id;
            }
        }
        
        /** 选角色界面普通技能ID */
        public int InitBaseSkillId
        {
            get
            {
                return m_InitBaseSkillId;
            }
        }
        
        /** 选角色界面XP技能ID */
        public int InitXpSkillId
        {
            get
            {
                return m_InitXpSkillId;
            }
        }
        
        /** 1表示近战，2表示远程 */
        public int IsCloseOrLongCombat
        {
            get
            {
                return m_IsCloseOrLongCombat;
            }
        }
        
        /** 职业中文名 */
        public string ProName
        {
            get
            {
                return m_ProName;
            }
        }
        
        /** 创建界面职业动作ID_女 */
        public int RoleCreateAnimIDF
        {
            get
            {
                return m_RoleCreateAnimIDF;
            }
        }
        
        /** 创建界面职业动作ID_男 */
        public int RoleCreateAnimIDM
        {
            get
            {
                return m_RoleCreateAnimIDM;
            }
        }
        
        /** 选角色界面介绍图标 */
        public string RoleCreateIconSpirits
        {
            get
            {
                return m_RoleCreateIconSpirits;
            }
        }
        
        /** 创建界面职业音效ID_女 */
        public int RoleCreateSoundIDF
        {
            get
            {
                return m_RoleCreateSoundIDF;
            }
        }
        
        /** 创建界面职业音效ID_男 */
        public int RoleCreateSoundIDM
        {
            get
            {
                return m_RoleCreateSoundIDM;
            }
        }
        
        /** 创角介绍文字 */
        public string RoleCreateTextSpirits
        {
            get
            {
                return m_RoleCreateTextSpirits;
            }
        }
        
        /** 选择人物职业图标选中态 */
        public string SelectRoleProIconHighlight
        {
            get
            {
                return m_SelectRoleProIconHighlight;
            }
        }
        
        /** 选择人物职业图标弹出态 */
        public string SelectRoleProIconNormal
        {
            get
            {
                return m_SelectRoleProIconNormal;
            }
        }
#endregion
        /// <summary>
        /// Returns true or throws the exception built by TableException.ErrorReader when
        /// ReaderPList reports failure. False is never returned, so the result carries no
        /// information beyond success.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
                                       throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        /// <summary>
        /// PList结构描述
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // Exactly 38 fields are required. Any other count aborts the load, so the fixed column
            // indices below never read the wrong cells of a short or long row.
            if(valuesList.Length != (int)Tab_ProfessionConfigAll._ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_ProfessionConfigAll._ID.MAX_RECORD, valuesList.Length);
            }
            // The assignments follow field-name order, not column order. Each reads its own column
            // through _ID, so reordering these lines changes nothing, but every new field needs
            // its own line here or it stays at its default value.
            Tab_ProfessionConfigAll Instance = new Tab_ProfessionConfigAll();
            Instance.m_AddSecondSkillMisSkillId = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ADDSECONDSKILLMISSKILLID]);
            Instance.m_AddThirdSkillMisSkillId = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ADDTHIRDSKILLMISSKILLID]);
            // String columns are stored as the cell text with no conversion; only the integer
            // columns pass through TableManager.ConvertToInt32.
            Instance.m_AppearanceCreateWindowFaceTabF = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_APPEARANCECREATEWINDOWFACETAB_F];
            Instance.m_AppearanceCreateWindowFaceTabM = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_APPEARANCECREATEWINDOWFACETAB_M];
            Instance.m_AppearanceCreateWindowHairTabF = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_APPEARANCECREATEWINDOWHAIRTAB_F];
            Instance.m_AppearanceCreateWindowHairTabM = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_APPEARANCECREATEWINDOWHAIRTAB_M];
            Instance.m_ChooseRoleModelOffestIDF = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CHOOSEROLEMODELOFFESTID_F]);
            Instance.m_ChooseRoleModelOffestIDM = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CHOOSEROLEMODELOFFESTID_M]);
            Instance.m_CombatValueRefix = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_COMBATVALUEREFIX]);
            Instance.m_CreateRoleFarModelOffestIDF = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CREATEROLEFARMODELOFFESTID_F]);
            Instance.m_CreateRoleFarModelOffestIDM = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CREATEROLEFARMODELOFFESTID_M]);
            Instance.m_CreateRoleModelOffestIDF = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CREATEROLEMODELOFFESTID_F]);
            Instance.m_CreateRoleModelOffestIDM = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CREATEROLEMODELOFFESTID_M]);
            Instance.m_CreateRoleNearModelOffestIDF = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CREATEROLENEARMODELOFFESTID_F]);
            Instance.m_CreateRoleNearModelOffestIDM = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_CREATEROLENEARMODELOFFESTID_M]);
            Instance.m_DataIDFemale = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DATAID_FEMALE]);
            Instance.m_DataIDMale = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DATAID_MALE]);
            Instance.m_DebuffAttack = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DEBUFFATTACK]);
            // The preview skills are read from columns 7, 8, 9, 10 and 11 into elements 0 through
            // 4 of m_DemoSkillId.
            Instance.m_DemoSkillId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DEMOSKILLID1]);
            Instance.m_DemoSkillId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DEMOSKILLID2]);
            Instance.m_DemoSkillId[2] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DEMOSKILLID3]);
            Instance.m_DemoSkillId[3] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DEMOSKILLID4]);
            Instance.m_DemoSkillId[4] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_DEMOSKILLID5]);
            Instance.m_FirstChargeWeaponId = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_FIRSTCHARGEWEAPONID]);
            // The instance's Id comes from column 0, while the dictionary key is the separate skey
            // argument; this method does not check that they match.
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ID]);
            Instance.m_InitBaseSkillId = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_INITBASESKILLID]);
            Instance.m_InitXpSkillId = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_INITXPSKILLID]);
            Instance.m_IsCloseOrLongCombat = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ISCLOSEORLONGCOMBAT]);
            Instance.m_ProName = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_PRONAME];
            Instance.m_RoleCreateAnimIDF = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ROLECREATEANIMID_F]);
            Instance.m_RoleCreateAnimIDM = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ROLECREATEANIMID_M]);
            Instance.m_RoleCreateIconSpirits = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ROLECREATEICONSPIRITS];
            Instance.m_RoleCreateSoundIDF = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ROLECREATESOUNDID_F]);
            Instance.m_RoleCreateSoundIDM = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ROLECREATESOUNDID_M]);
            Instance.m_RoleCreateTextSpirits = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_ROLECREATETEXTSPIRITS];
            Instance.m_SelectRoleProIconHighlight = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_SELECTROLEPROICONHIGHLIGHT];
            Instance.m_SelectRoleProIconNormal = (System.String)valuesList[(int)Tab_ProfessionConfigAll._ID.ID_SELECTROLEPROICONNORMAL];
            // Groups rows by skey. The first row for a key creates a one-element list, and each
            // later row with the same key is appended in the order SerializableTable is called, so
            // nothing is overwritten.
            if(_hash.ContainsKey(skey)) {
                List<object> _array = _hash[skey];
                _array.Add(Instance);
            }else {
                List<object> _array = new List<object>();
                _array.Add(Instance);
                _hash.Add(skey, _array);
            }
        }
    }
}
