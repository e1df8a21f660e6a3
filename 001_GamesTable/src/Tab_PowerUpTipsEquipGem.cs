/*
 * Holds one row of the equipment-gem tips table. Each row links a record id to six equipment ids
 * (weapon, hat, armor, pants, glove and shoes), and each of those has four gem data ids. LoadTable
 * passes the table path and the static SerializableTable method to TableManager.ReaderPList.
 * SerializableTable turns one array of column strings into a new instance and files it under a key
 * in a dictionary of lists. Callers then read ids through the properties and gem ids through the
 * count and by-index methods.
 */
namespace Games.Table
{
    // Header
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Only SerializableTable writes the private fields, so a loaded instance does not change
    /// afterwards.
    /// </summary>
    [System.Serializable]
    public class Tab_PowerUpTipsEquipGem
    {
        /// <summary>
        /// Each member is an index into the split row. Reordering or inserting a member shifts
        /// every column after it.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// ID_ID is column 0 and ID_WEAPONID is pinned to 2, so no member names column 1 and it
            /// is never read.
            /// </summary>
            ID_ID,
            /// <summary>
            /// Members count up by one from here. The blocks are weapon 2–6, hat 7–11, armor 12–16,
            /// pants 17–21, glove 22–26 and shoes 27–31. Each block is an equipment id followed by
            /// its four gem columns.
            /// </summary>
            ID_WEAPONID = 2,
            ID_WEAPONGEMDATAID1,
            ID_WEAPONGEMDATAID2,
            ID_WEAPONGEMDATAID3,
            ID_WEAPONGEMDATAID4,
            ID_HATID,
            ID_HATGEMDATAID1,
            ID_HATGEMDATAID2,
            ID_HATGEMDATAID3,
            ID_HATGEMDATAID4,
            ID_ARMORID,
            ID_ARMORGEMDATAID1,
            ID_ARMORGEMDATAID2,
            ID_ARMORGEMDATAID3,
            ID_ARMORGEMDATAID4,
            ID_PANTSID,
            ID_PANTSGEMDATAID1,
            ID_PANTSGEMDATAID2,
            ID_PANTSGEMDATAID3,
            ID_PANTSGEMDATAID4,
            ID_GLOVEID,
            ID_GLOVEGEMDATAID1,
            ID_GLOVEGEMDATAID2,
            ID_GLOVEGEMDATAID3,
            ID_GLOVEGEMDATAID4,
            ID_SHOESID,
            ID_SHOESGEMDATAID1,
            ID_SHOESGEMDATAID2,
            ID_SHOESGEMDATAID3,
            ID_SHOESGEMDATAID4,
            /// <summary>
            /// Pinned to 32, one past ID_SHOESGEMDATAID4 (31). SerializableTable rejects rows of
            /// any other length, so adding a column means raising this value too.
            /// </summary>
            MAX_RECORD = 32,
        }

        private const string TAB_FILE_DATA = "Table/PowerUpTips_EquipGem.txt";
        private int        m_ArmorId;		
        private int        m_GloveId;		
        private int        m_HatId;		
        private int        m_Id;		
        private int        m_PantsId;		
        private int        m_ShoesId;		
        private int        m_WeaponId;		
        /// <summary>
        /// Each gem array is sized from its enum span, GEMDATAID4 − GEMDATAID1 + 1 = 4. Slot 0
        /// holds column GEMDATAID1 and slot 3 holds GEMDATAID4.
        /// </summary>
        private int[]      m_ArmorGemDataId = new int[(int)(_ID.ID_ARMORGEMDATAID4 - _ID.ID_ARMORGEMDATAID1 + 1)];
        private int[]      m_GloveGemDataId = new int[(int)(_ID.ID_GLOVEGEMDATAID4 - _ID.ID_GLOVEGEMDATAID1 + 1)];
        private int[]      m_HatGemDataId = new int[(int)(_ID.ID_HATGEMDATAID4 - _ID.ID_HATGEMDATAID1 + 1)];
        private int[]      m_PantsGemDataId = new int[(int)(_ID.ID_PANTSGEMDATAID4 - _ID.ID_PANTSGEMDATAID1 + 1)];
        private int[]      m_ShoesGemDataId = new int[(int)(_ID.ID_SHOESGEMDATAID4 - _ID.ID_SHOESGEMDATAID1 + 1)];
        private int[]      m_WeaponGemDataId = new int[(int)(_ID.ID_WEAPONGEMDATAID4 - _ID.ID_WEAPONGEMDATAID1 + 1)];


        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Uses the same span as the array size, so it returns 4 and matches the index range
        /// GetArmorGemDataIdbyIndex accepts. The other get...Count methods work the same way.
        /// </summary>
        public int getArmorGemDataIdCount()
        {
            return (int)(_ID.ID_ARMORGEMDATAID4 - _ID.ID_ARMORGEMDATAID1 + 1);
        }

        /// <summary>
        /// Returns -1 for any index outside 0..3 instead of throwing. For example, idx 2 gives the
        /// value from column 15 (ID_ARMORGEMDATAID3), while idx 4 gives -1. A caller cannot tell
        /// that -1 from a column that itself holds -1.
        /// </summary>
        public int GetArmorGemDataIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_ARMORGEMDATAID4 - _ID.ID_ARMORGEMDATAID1 + 1))
               return m_ArmorGemDataId[idx];
            return -1;
        }


        public int ArmorId { get { return m_ArmorId; } }

        public int getGloveGemDataIdCount()
        {
            return (int)(_ID.ID_GLOVEGEMDATAID4 - _ID.ID_GLOVEGEMDATAID1 + 1);
        }

        public int GetGloveGemDataIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_GLOVEGEMDATAID4 - _ID.ID_GLOVEGEMDATAID1 + 1))
               return m_GloveGemDataId[idx];
            return -1;
        }


        public int GloveId { get { return m_GloveId; } }

        public int getHatGemDataIdCount()
        {
            return (int)(_ID.ID_HATGEMDATAID4 - _ID.ID_HATGEMDATAID1 + 1);
        }

        public int GetHatGemDataIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_HATGEMDATAID4 - _ID.ID_HATGEMDATAID1 + 1))
               return m_HatGemDataId[idx];
            return -1;
        }


        public int HatId { get { return m_HatId; } }

        public int Id { get { return m_Id; } }

        public int getPantsGemDataIdCount()
        {
            return (int)(_ID.ID_PANTSGEMDATAID4 - _ID.ID_PANTSGEMDATAID1 + 1);
        }

        public int GetPantsGemDataIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_PANTSGEMDATAID4 - _ID.ID_PANTSGEMDATAID1 + 1))
               return m_PantsGemDataId[idx];
            return -1;
        }


        public int PantsId { get { return m_PantsId; } }

        public int getShoesGemDataIdCount()
        {
            return (int)(_ID.ID_SHOESGEMDATAID4 - _ID.ID_SHOESGEMDATAID1 + 1);
        }

        public int GetShoesGemDataIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_SHOESGEMDATAID4 - _ID.ID_SHOESGEMDATAID1 + 1))
               return m_ShoesGemDataId[idx];
            return -1;
        }


        public int ShoesId { get { return m_ShoesId; } }

        public int getWeaponGemDataIdCount()
        {
            return (int)(_ID.ID_WEAPONGEMDATAID4 - _ID.ID_WEAPONGEMDATAID1 + 1);
        }

        public int GetWeaponGemDataIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_WEAPONGEMDATAID4 - _ID.ID_WEAPONGEMDATAID1 + 1))
               return m_WeaponGemDataId[idx];
            return -1;
        }


        public int WeaponId { get { return m_WeaponId; } }




        /// <summary>
        /// Wraps the static method below in a SerializableTable delegate and passes it, the file
        /// path and the caller's dictionary to ReaderPList. A false result becomes a TableException
        /// naming the file, so this method returns true or throws, never false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab )
        {

            // Loader 
            if(!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
                throw TableException.ErrorReader( "Load File{0} Fail!!!", GetInstanceFile() );


            return true;
        }

        /// <summary>
        /// Builds one instance from valuesList and appends it to the list under skey in _hash. If
        /// the length check or a conversion throws, nothing is added to _hash.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row must have exactly 32 strings. A shorter row would otherwise fail partway
            // through with an index error, and a longer one would parse with its extra columns
            // ignored.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length );

            Tab_PowerUpTipsEquipGem _p = new Tab_PowerUpTipsEquipGem();

            // Assignments follow field-name order, not column order. Each one reads a fixed enum
            // index, so their order does not matter.
            _p.m_ArmorGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ARMORGEMDATAID1]);
            _p.m_ArmorGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ARMORGEMDATAID2]);
            _p.m_ArmorGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ARMORGEMDATAID3]);
            _p.m_ArmorGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ARMORGEMDATAID4]);
            _p.m_ArmorId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ARMORID]);
            _p.m_GloveGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GLOVEGEMDATAID1]);
            _p.m_GloveGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GLOVEGEMDATAID2]);
            _p.m_GloveGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GLOVEGEMDATAID3]);
            _p.m_GloveGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GLOVEGEMDATAID4]);
            _p.m_GloveId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GLOVEID]);
            _p.m_HatGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HATGEMDATAID1]);
            _p.m_HatGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HATGEMDATAID2]);
            _p.m_HatGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HATGEMDATAID3]);
            _p.m_HatGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HATGEMDATAID4]);
            _p.m_HatId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HATID]);
            // Id is read from the row like any other column and is separate from skey, which the
            // caller supplies.
            _p.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _p.m_PantsGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PANTSGEMDATAID1]);
            _p.m_PantsGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PANTSGEMDATAID2]);
            _p.m_PantsGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PANTSGEMDATAID3]);
            _p.m_PantsGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PANTSGEMDATAID4]);
            _p.m_PantsId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PANTSID]);
            _p.m_ShoesGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOESGEMDATAID1]);
            _p.m_ShoesGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOESGEMDATAID2]);
            _p.m_ShoesGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOESGEMDATAID3]);
            _p.m_ShoesGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOESGEMDATAID4]);
            _p.m_ShoesId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOESID]);
            _p.m_WeaponGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAPONGEMDATAID1]);
            _p.m_WeaponGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAPONGEMDATAID2]);
            _p.m_WeaponGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAPONGEMDATAID3]);
            _p.m_WeaponGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAPONGEMDATAID4]);
            _p.m_WeaponId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAPONID]);


            // Rows sharing a skey collect in one list in arrival order, and the first row for a
            // key creates that list.
            if(_hash.ContainsKey( skey ))
            {
                List<object> itemList = _hash[skey];
                itemList.Add(_p);
            }
            else
            {
                // The list is typed as object, so readers must cast entries back to
                // Tab_PowerUpTipsEquipGem.
                List<object> itemList = new List<object>();
                itemList.Add(_p);
                _hash.Add( skey, itemList );
            }


        }

    }
}
