/*
 * Rebuilds static, typed lookup tables from rows that each Tab_ type's LoadTable places into an
 * untyped Dictionary<int, List<object>>. Every InitTable_ method takes the same path: clear its
 * own static field, let LoadTable fill a fresh scratch dictionary, then copy each key's object
 * list into a new strongly typed list by casting every row, and store it under the same key. Each
 * method touches only its own field and returns false when LoadTable does, true otherwise, so the
 * methods share no state and their relative call order does not matter. Because clearing comes
 * first, a failed load leaves that field empty rather than holding earlier rows.
 */
using System.Collections.Generic;

namespace Games.Table
{
    public partial class TableManager
    {
        /// <summary>
        /// Returns true once g_HongBaoFestival holds one typed list per key that
        /// Tab_HongBaoFestival.LoadTable produced, and false as soon as that loader reports
        /// failure; calling it again replaces the previous contents rather than merging with them.
        /// </summary>
        public static bool InitTable_HongBaoFestival()
        {
            // Clearing before loading makes repeated calls give the same result for the same data,
            // and it also means that on a false return the field is left empty, not holding the
            // rows of an earlier successful load.
            g_HongBaoFestival.Clear();
            // A fresh scratch dictionary per call, so nothing from a previous load can leak into
            // this one; LoadTable receives it empty and fills it.
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_HongBaoFestival.LoadTable(dictionary))
            {
                return false;
            }
            // Example: if LoadTable yields {3: [rowA, rowB], 7: [rowC]}, the loop stores
            // g_HongBaoFestival[3] as a two-element list in the order rowA, rowB and
            // g_HongBaoFestival[7] as a one-element list.
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                // A new list per key keeps groups independent; reusing one list across keys would
                // make every key share the same rows.
                List<Tab_HongBaoFestival> list = new List<Tab_HongBaoFestival>();
                foreach (object item in pair.Value)
                {
                    // The explicit cast throws InvalidCastException if a stored object is not a
                    // Tab_HongBaoFestival, which ends the method by exception with only the keys
                    // copied so far present in the field.
                    list.Add((Tab_HongBaoFestival)item);
                }
                // The source keys are distinct and the field was just cleared, so each key is
                // added exactly once; a key whose object list is empty still gets an entry holding
                // an empty list.
                g_HongBaoFestival.Add(pair.Key, list);
            }
            return true;
        }
        
        /// <summary>
        /// Same clear, load, cast and copy sequence as the HongBaoFestival loader, applied to
        /// g_IllusionItem and Tab_IllusionItem rows.
        /// </summary>
        public static bool InitTable_IllusionItem()
        {
            g_IllusionItem.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_IllusionItem.LoadTable(dictionary))
            {
                // On false the method returns at once; whatever the loader put into the scratch
                // dictionary is discarded and none of it reaches g_IllusionItem.
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_IllusionItem> list = new List<Tab_IllusionItem>();
                foreach (object item in pair.Value)
                {
                    // Row order inside each key's list follows the order of the object list the
                    // loader built for that key.
                    list.Add((Tab_IllusionItem)item);
                }
                g_IllusionItem.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_Impact()
        {
            // Until this method returns true, code reading g_Impact sees it empty or only partly
            // filled, since rows are added key by key after this Clear.
            g_Impact.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_Impact.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_Impact> list = new List<Tab_Impact>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_Impact)item);
                }
                // The key written here is the loader's own int key, unchanged, so lookups in
                // g_Impact use the same ids the loader grouped rows under.
                g_Impact.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_ItemVisual()
        {
            g_ItemVisual.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            // The boolean result is the only failure signal checked; an exception thrown inside
            // LoadTable is not caught here and reaches the caller with g_ItemVisual already
            // cleared.
            if (!Tab_ItemVisual.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_ItemVisual> list = new List<Tab_ItemVisual>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_ItemVisual)item);
                }
                g_ItemVisual.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LanternFestivalExam()
        {
            g_LanternFestivalExam.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LanternFestivalExam.LoadTable(dictionary))
            {
                return false;
            }
            // The outer loop visits each key once and the inner loop copies that key's rows, so
            // the work grows with the total number of rows loaded.
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LanternFestivalExam> list = new List<Tab_LanternFestivalExam>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LanternFestivalExam)item);
                }
                g_LanternFestivalExam.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LevelBonusBase()
        {
            g_LevelBonusBase.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LevelBonusBase.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                // The list starts with default capacity and grows as rows are added; its final
                // contents match pair.Value element for element.
                List<Tab_LevelBonusBase> list = new List<Tab_LevelBonusBase>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LevelBonusBase)item);
                }
                g_LevelBonusBase.Add(pair.Key, list);
            }
            // True is returned even when the loader produced no keys at all, leaving g_LevelReward
            // as an empty but valid table.
            return true;
        }
        
        public static bool InitTable_LevelReward()
        {
            g_LevelReward.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LevelReward.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LevelReward> list = new List<Tab_LevelReward>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LevelReward)item);
                }
                // Example: a loader key 12 holding three rows becomes g_LevelReward[12] with three
                // Tab_LevelReward entries in their loaded order.
                g_LevelReward.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LevelUp()
        {
            g_LevelUp.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LevelUp.LoadTable(dictionary))
            {
                // A false result here means g_LevelUp stays empty, because the Clear above has
                // already run and nothing is copied afterwards.
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LevelUp> list = new List<Tab_LevelUp>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LevelUp)item);
                }
                g_LevelUp.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LinkInfo()
        {
            // Clearing g_LinkInfo first guarantees the Add calls below cannot collide with keys
            // left over from an earlier load.
            g_LinkInfo.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LinkInfo.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LinkInfo> list = new List<Tab_LinkInfo>();
                foreach (object item in pair.Value)
                {
                    // Any row of another type aborts the copy with an exception partway through,
                    // leaving g_LinkInfo holding only the keys processed before it.
                    list.Add((Tab_LinkInfo)item);
                }
                g_LinkInfo.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LiveMake()
        {
            g_LiveMake.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LiveMake.LoadTable(dictionary))
            {
                // Failure of Tab_LiveMake.LoadTable is reported to the caller as false, with
                // g_LiveMake left empty.
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LiveMake> list = new List<Tab_LiveMake>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LiveMake)item);
                }
                g_LiveMake.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LiveMakeSkill()
        {
            // Same sequence for g_LiveMakeSkill; reloading discards every earlier group before the
            // new rows are read.
            g_LiveMakeSkill.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LiveMakeSkill.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LiveMakeSkill> list = new List<Tab_LiveMakeSkill>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LiveMakeSkill)item);
                }
                // Each skill group is stored under its loader key with its own list, so later
                // edits to one group's list do not affect another's.
                g_LiveMakeSkill.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LiveShowPresent()
        {
            g_LiveShowPresent.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LiveShowPresent.LoadTable(dictionary))
            {
                // Returns false without touching g_LiveShowPresent further; it was already emptied
                // by the Clear above.
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LiveShowPresent> list = new List<Tab_LiveShowPresent>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LiveShowPresent)item);
                }
                g_LiveShowPresent.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LoadingTips()
        {
            g_LoadingTips.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LoadingTips.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LoadingTips> list = new List<Tab_LoadingTips>();
                foreach (object item in pair.Value)
                {
                    // Every tip row for a key lands in the same list, so one key can map to
                    // several rows and all of them are kept.
                    list.Add((Tab_LoadingTips)item);
                }
                g_LoadingTips.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_LoginModelOffset()
        {
            // Emptied before loading so a reload of g_LoginModelOffset never mixes old and new
            // offset rows.
            g_LoginModelOffset.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_LoginModelOffset.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_LoginModelOffset> list = new List<Tab_LoginModelOffset>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_LoginModelOffset)item);
                }
                g_LoginModelOffset.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MagicWeaponItem()
        {
            // The MagicWeaponItem table is reset here; if the load then fails, callers find no
            // entries rather than stale ones.
            g_MagicWeaponItem.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MagicWeaponItem.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MagicWeaponItem> list = new List<Tab_MagicWeaponItem>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MagicWeaponItem)item);
                }
                g_MagicWeaponItem.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MapConnection()
        {
            g_MapConnection.Clear();
            // A new scratch dictionary is required because LoadTable fills the one it is given;
            // reusing a filled one would carry its rows into this table.
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MapConnection.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MapConnection> list = new List<Tab_MapConnection>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MapConnection)item);
                }
                // Each map key gets exactly one list, built from all rows the loader grouped under
                // that key.
                g_MapConnection.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MarriageAdvancedMission()
        {
            g_MarriageAdvancedMission.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            // A false from Tab_MarriageAdvancedMission.LoadTable short-circuits the method before
            // any rows are copied.
            if (!Tab_MarriageAdvancedMission.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MarriageAdvancedMission> list = new List<Tab_MarriageAdvancedMission>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MarriageAdvancedMission)item);
                }
                g_MarriageAdvancedMission.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MarriageCommonMission()
        {
            g_MarriageCommonMission.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MarriageCommonMission.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MarriageCommonMission> list = new List<Tab_MarriageCommonMission>();
                foreach (object item in pair.Value)
                {
                    // Casting row by row fails on the first object that is not a
                    // Tab_MarriageCommonMission, stopping the copy at that point.
                    list.Add((Tab_MarriageCommonMission)item);
                }
                g_MarriageCommonMission.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MarriageCommonMissionBonus()
        {
            // Reset first, so the bonus table reflects only the rows from this load once the
            // method returns true.
            g_MarriageCommonMissionBonus.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MarriageCommonMissionBonus.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MarriageCommonMissionBonus> list = new List<Tab_MarriageCommonMissionBonus>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MarriageCommonMissionBonus)item);
                }
                g_MarriageCommonMissionBonus.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MasterAndPupilAnswer()
        {
            g_MasterAndPupilAnswer.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            // Answer rows are loaded into the scratch dictionary and copied only after this check
            // passes.
            if (!Tab_MasterAndPupilAnswer.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MasterAndPupilAnswer> list = new List<Tab_MasterAndPupilAnswer>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MasterAndPupilAnswer)item);
                }
                g_MasterAndPupilAnswer.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MasterAndPupilLable()
        {
            // The method name, type and field spelling Lable are used consistently here; renaming
            // one without the others breaks compilation.
            g_MasterAndPupilLable.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MasterAndPupilLable.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MasterAndPupilLable> list = new List<Tab_MasterAndPupilLable>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MasterAndPupilLable)item);
                }
                g_MasterAndPupilLable.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MasterAndPupilQuestion()
        {
            g_MasterAndPupilQuestion.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MasterAndPupilQuestion.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                // One new typed list per question key; rows are appended in the loader's order, so
                // the list order follows the order in which LoadTable added them.
                List<Tab_MasterAndPupilQuestion> list = new List<Tab_MasterAndPupilQuestion>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MasterAndPupilQuestion)item);
                }
                g_MasterAndPupilQuestion.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MasterAnswerReward()
        {
            // Clearing g_MasterAnswerReward here means a failed reward load yields an empty table
            // instead of partly old data.
            g_MasterAnswerReward.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MasterAnswerReward.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MasterAnswerReward> list = new List<Tab_MasterAnswerReward>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MasterAnswerReward)item);
                }
                g_MasterAnswerReward.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MasterLableGroup()
        {
            g_MasterLableGroup.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MasterLableGroup.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MasterLableGroup> list = new List<Tab_MasterLableGroup>();
                foreach (object item in pair.Value)
                {
                    list.Add((Tab_MasterLableGroup)item);
                }
                // Groups with no rows are still stored, so a key lookup in g_MasterLableGroup
                // succeeds and returns an empty list.
                g_MasterLableGroup.Add(pair.Key, list);
            }
            return true;
        }
        
        public static bool InitTable_MisBase()
        {
            // Same reset for g_MisBase; any code reading it afterwards sees only rows from this
            // load once true is returned.
            g_MisBase.Clear();
            Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
            if (!Tab_MisBase.LoadTable(dictionary))
            {
                return false;
            }
            foreach (KeyValuePair<int, List<object>> pair in dictionary)
            {
                List<Tab_MisBase> list = new List<Tab_MisBase>();
                foreach (object item in pair.Value)
                {
                    // A row that cannot be cast to Tab_MisBase ends the method with an
                    // InvalidCastException instead of a false return.
                    list.Add((Tab_MisBase)item);
                }
                g_MisBase.Add(pair.Key, list);
            }
            // True means every key from the loader now has a typed list in g_MisBase, including
            // keys whose lists are empty.
            return true;
        }
        
    }
}
