/*
 * Gives static, lazily loaded read access to a run of keyed data tables, each held in a shared
 * dictionary that maps an integer key to a list of rows. Each table has a getter that returns the
 * whole row list for a key; most also have one that returns a single row by key and position, and
 * one that returns the dictionary itself. Every getter first checks whether its dictionary is
 * empty and, if it is, calls that table's InitTable_ method before reading, so no separate load
 * call is needed before the first lookup. A lookup that misses returns null instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    public partial class TableManager
    {
		    /// <summary>
		    /// Returns the list stored for nKey itself, not a copy, so rows a caller adds to it or
		    /// removes from it change what later calls see. A key with no entry gives null, but a
		    /// key mapped to an empty list gives that empty list, so callers must test for null
		    /// before reading Count or iterating.
		    /// </summary>
		    public static List<Tab_PowerUpTipsRecommendCombat> GetPowerUpTipsRecommendCombatByID ( int nKey )
        {
		    // The emptiness test is the only loaded flag. If InitTable_PowerUpTipsRecommendCombat
		    // leaves the dictionary empty, the next call runs it again, so an empty table is
		    // reloaded on every lookup rather than once.
		    if(g_PowerUpTipsRecommendCombat.Count == 0)
		    {InitTable_PowerUpTipsRecommendCombat();}
            // Testing ContainsKey before indexing keeps a missing key from raising
            // KeyNotFoundException; an unknown key falls through to the null return instead.
            if( g_PowerUpTipsRecommendCombat.ContainsKey(nKey ) )
	        {
			    return g_PowerUpTipsRecommendCombat[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// Called with two ints, this overload is chosen over the list version and returns a single
	    /// row. For a key whose list holds 3 rows, nIndex 0, 1 or 2 returns that row, while -1 or 3
	    /// returns null.
	    /// </summary>
	    public static Tab_PowerUpTipsRecommendCombat GetPowerUpTipsRecommendCombatByID ( int nKey, int nIndex  )
        {
		    if(g_PowerUpTipsRecommendCombat.Count == 0)
		    {InitTable_PowerUpTipsRecommendCombat();}
            // The && chain short-circuits from left to right, so ContainsKey must pass before
            // [nKey].Count is read. The nIndex >= 0 test is needed because a List indexer throws
            // on a negative index just as it does past the end.
            if( g_PowerUpTipsRecommendCombat.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PowerUpTipsRecommendCombat[nKey].Count )
	        {
			    return g_PowerUpTipsRecommendCombat[nKey][nIndex];
		    }
		    return null;
	    }
        /// <summary>
        /// Returns the shared dictionary itself after the same lazy load, so any change a caller
        /// makes to it is seen by the other getters for this table. If a caller clears it, the next
        /// call of any of those getters runs the init again.
        /// </summary>
        public static Dictionary<int,List<Tab_PowerUpTipsRecommendCombat>>  GetPowerUpTipsRecommendCombat() { 
		    if(g_PowerUpTipsRecommendCombat.Count == 0)
		    {InitTable_PowerUpTipsRecommendCombat();}
		    return g_PowerUpTipsRecommendCombat;}
		    /// <summary>
		    /// Follows the same pattern for the Spirit table, with its own dictionary and its own
		    /// init method. These getters call only that table's init, so using them never triggers
		    /// another table's load.
		    /// </summary>
		    public static List<Tab_PowerUpTipsSpirit> GetPowerUpTipsSpiritByID ( int nKey )
        {
		    if(g_PowerUpTipsSpirit.Count == 0)
		    {InitTable_PowerUpTipsSpirit();}
            if( g_PowerUpTipsSpirit.ContainsKey(nKey ) )
	        {
			    return g_PowerUpTipsSpirit[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// Example: GetPowerUpTipsSpiritByID(7, 0) returns the first row under key 7. It returns
	    /// null if key 7 is absent, or if its list is empty, because 0 &lt; 0 fails.
	    /// </summary>
	    public static Tab_PowerUpTipsSpirit GetPowerUpTipsSpiritByID ( int nKey, int nIndex  )
        {
		    if(g_PowerUpTipsSpirit.Count == 0)
		    {InitTable_PowerUpTipsSpirit();}
            if( g_PowerUpTipsSpirit.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PowerUpTipsSpirit[nKey].Count )
	        {
			    return g_PowerUpTipsSpirit[nKey][nIndex];
		    }
		    return null;
	    }
        /// <summary>
        /// Anyone iterating the result sees each key once, with all rows stored under that key
        /// grouped in that key's list.
        /// </summary>
        public static Dictionary<int,List<Tab_PowerUpTipsSpirit>>  GetPowerUpTipsSpirit() { 
		    if(g_PowerUpTipsSpirit.Count == 0)
		    {InitTable_PowerUpTipsSpirit();}
		    return g_PowerUpTipsSpirit;}
		    /// <summary>
		    /// A key that is not found and a table that is still empty after its init look the same
		    /// to the caller: both end in null, because the init runs first and only then is the
		    /// key checked.
		    /// </summary>
		    public static List<Tab_PowerUpTipsSpiritLNAll> GetPowerUpTipsSpiritLNAllByID ( int nKey )
        {
		    if(g_PowerUpTipsSpiritLNAll.Count == 0)
		    {InitTable_PowerUpTipsSpiritLNAll();}
            if( g_PowerUpTipsSpiritLNAll.ContainsKey(nKey ) )
	        {
			    return g_PowerUpTipsSpiritLNAll[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// Neither bound check clamps nIndex. An out-of-range position is reported only as null and
	    /// is never moved to the nearest valid row.
	    /// </summary>
	    public static Tab_PowerUpTipsSpiritLNAll GetPowerUpTipsSpiritLNAllByID ( int nKey, int nIndex  )
        {
		    if(g_PowerUpTipsSpiritLNAll.Count == 0)
		    {InitTable_PowerUpTipsSpiritLNAll();}
            if( g_PowerUpTipsSpiritLNAll.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PowerUpTipsSpiritLNAll[nKey].Count )
	        {
			    return g_PowerUpTipsSpiritLNAll[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PowerUpTipsSpiritLNAll>>  GetPowerUpTipsSpiritLNAll() { 
		    if(g_PowerUpTipsSpiritLNAll.Count == 0)
		    {InitTable_PowerUpTipsSpiritLNAll();}
		    return g_PowerUpTipsSpiritLNAll;}
		    /// <summary>
		    /// Once the dictionary is filled, each call pays only a Count check before the lookup,
		    /// so repeated calls do not rerun InitTable_PowerUpTipsSpiritZFAll.
		    /// </summary>
		    public static List<Tab_PowerUpTipsSpiritZFAll> GetPowerUpTipsSpiritZFAllByID ( int nKey )
        {
		    if(g_PowerUpTipsSpiritZFAll.Count == 0)
		    {InitTable_PowerUpTipsSpiritZFAll();}
            if( g_PowerUpTipsSpiritZFAll.ContainsKey(nKey ) )
	        {
			    return g_PowerUpTipsSpiritZFAll[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// The row is read through the dictionary on each call, so the result reflects whatever
	    /// list is stored under nKey at that moment.
	    /// </summary>
	    public static Tab_PowerUpTipsSpiritZFAll GetPowerUpTipsSpiritZFAllByID ( int nKey, int nIndex  )
        {
		    if(g_PowerUpTipsSpiritZFAll.Count == 0)
		    {InitTable_PowerUpTipsSpiritZFAll();}
            if( g_PowerUpTipsSpiritZFAll.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PowerUpTipsSpiritZFAll[nKey].Count )
	        {
			    return g_PowerUpTipsSpiritZFAll[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PowerUpTipsSpiritZFAll>>  GetPowerUpTipsSpiritZFAll() { 
		    if(g_PowerUpTipsSpiritZFAll.Count == 0)
		    {InitTable_PowerUpTipsSpiritZFAll();}
		    return g_PowerUpTipsSpiritZFAll;}
		    /// <summary>
		    /// A key can hold several rows, which is why this getter returns a list. Use the
		    /// two-argument overload below when only one position is needed and the bounds checks
		    /// are wanted.
		    /// </summary>
		    public static List<Tab_PowerUpTipsSpiritsMatrixLevelUp> GetPowerUpTipsSpiritsMatrixLevelUpByID ( int nKey )
        {
		    if(g_PowerUpTipsSpiritsMatrixLevelUp.Count == 0)
		    {InitTable_PowerUpTipsSpiritsMatrixLevelUp();}
            if( g_PowerUpTipsSpiritsMatrixLevelUp.ContainsKey(nKey ) )
	        {
			    return g_PowerUpTipsSpiritsMatrixLevelUp[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// Example: with key 2 holding rows [a, b], the call (2, 1) returns b and the call (2, 2)
	    /// returns null.
	    /// </summary>
	    public static Tab_PowerUpTipsSpiritsMatrixLevelUp GetPowerUpTipsSpiritsMatrixLevelUpByID ( int nKey, int nIndex  )
        {
		    if(g_PowerUpTipsSpiritsMatrixLevelUp.Count == 0)
		    {InitTable_PowerUpTipsSpiritsMatrixLevelUp();}
            if( g_PowerUpTipsSpiritsMatrixLevelUp.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PowerUpTipsSpiritsMatrixLevelUp[nKey].Count )
	        {
			    return g_PowerUpTipsSpiritsMatrixLevelUp[nKey][nIndex];
		    }
		    return null;
	    }
        /// <summary>
        /// Returning the dictionary avoids a copy, which keeps this call cheap. It also means the
        /// result should be treated as read-only unless a change to the shared table is intended.
        /// </summary>
        public static Dictionary<int,List<Tab_PowerUpTipsSpiritsMatrixLevelUp>>  GetPowerUpTipsSpiritsMatrixLevelUp() { 
		    if(g_PowerUpTipsSpiritsMatrixLevelUp.Count == 0)
		    {InitTable_PowerUpTipsSpiritsMatrixLevelUp();}
		    return g_PowerUpTipsSpiritsMatrixLevelUp;}
		    /// <summary>
		    /// nKey itself is never range-checked. Zero or negative keys are ordinary lookups and
		    /// return null when they are absent.
		    /// </summary>
		    public static List<Tab_PowerUpTipsTalismanZY> GetPowerUpTipsTalismanZYByID ( int nKey )
        {
		    if(g_PowerUpTipsTalismanZY.Count == 0)
		    {InitTable_PowerUpTipsTalismanZY();}
            if( g_PowerUpTipsTalismanZY.ContainsKey(nKey ) )
	        {
			    return g_PowerUpTipsTalismanZY[nKey];
		    }
		    return null;
	    }
	    public static Tab_PowerUpTipsTalismanZY GetPowerUpTipsTalismanZYByID ( int nKey, int nIndex  )
        {
		    if(g_PowerUpTipsTalismanZY.Count == 0)
		    {InitTable_PowerUpTipsTalismanZY();}
            if( g_PowerUpTipsTalismanZY.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PowerUpTipsTalismanZY[nKey].Count )
	        {
			    return g_PowerUpTipsTalismanZY[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PowerUpTipsTalismanZY>>  GetPowerUpTipsTalismanZY() { 
		    if(g_PowerUpTipsTalismanZY.Count == 0)
		    {InitTable_PowerUpTipsTalismanZY();}
		    return g_PowerUpTipsTalismanZY;}
		    /// <summary>
		    /// Each Profession table here keeps its own lazy load. Fetching ProfessionConfigAll
		    /// leaves the FakeObject, Mis, Notice and PreEffect dictionaries untouched by this
		    /// code.
		    /// </summary>
		    public static List<Tab_ProfessionConfigAll> GetProfessionConfigAllByID ( int nKey )
        {
		    if(g_ProfessionConfigAll.Count == 0)
		    {InitTable_ProfessionConfigAll();}
            if( g_ProfessionConfigAll.ContainsKey(nKey ) )
	        {
			    return g_ProfessionConfigAll[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// The list's Count is read on every call, so the valid index range always follows the
	    /// list's current size.
	    /// </summary>
	    public static Tab_ProfessionConfigAll GetProfessionConfigAllByID ( int nKey, int nIndex  )
        {
		    if(g_ProfessionConfigAll.Count == 0)
		    {InitTable_ProfessionConfigAll();}
            if( g_ProfessionConfigAll.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_ProfessionConfigAll[nKey].Count )
	        {
			    return g_ProfessionConfigAll[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_ProfessionConfigAll>>  GetProfessionConfigAll() { 
		    if(g_ProfessionConfigAll.Count == 0)
		    {InitTable_ProfessionConfigAll();}
		    return g_ProfessionConfigAll;}
		    /// <summary>
		    /// When an empty list is stored under a key, this getter returns that empty list. The
		    /// indexed overload below returns null for every index in the same case.
		    /// </summary>
		    public static List<Tab_ProfessionConfigFakeObject> GetProfessionConfigFakeObjectByID ( int nKey )
        {
		    if(g_ProfessionConfigFakeObject.Count == 0)
		    {InitTable_ProfessionConfigFakeObject();}
            if( g_ProfessionConfigFakeObject.ContainsKey(nKey ) )
	        {
			    return g_ProfessionConfigFakeObject[nKey];
		    }
		    return null;
	    }
	    public static Tab_ProfessionConfigFakeObject GetProfessionConfigFakeObjectByID ( int nKey, int nIndex  )
        {
		    if(g_ProfessionConfigFakeObject.Count == 0)
		    {InitTable_ProfessionConfigFakeObject();}
            if( g_ProfessionConfigFakeObject.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_ProfessionConfigFakeObject[nKey].Count )
	        {
			    return g_ProfessionConfigFakeObject[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_ProfessionConfigFakeObject>>  GetProfessionConfigFakeObject() { 
		    if(g_ProfessionConfigFakeObject.Count == 0)
		    {InitTable_ProfessionConfigFakeObject();}
		    return g_ProfessionConfigFakeObject;}
		    /// <summary>
		    /// GetProfessionConfigMisByID(k)[i] and GetProfessionConfigMisByID(k, i) read the same
		    /// row when i is in range. Only the second form guards against a missing key or a bad
		    /// i.
		    /// </summary>
		    public static List<Tab_ProfessionConfigMis> GetProfessionConfigMisByID ( int nKey )
        {
		    if(g_ProfessionConfigMis.Count == 0)
		    {InitTable_ProfessionConfigMis();}
            if( g_ProfessionConfigMis.ContainsKey(nKey ) )
	        {
			    return g_ProfessionConfigMis[nKey];
		    }
		    return null;
	    }
	    public static Tab_ProfessionConfigMis GetProfessionConfigMisByID ( int nKey, int nIndex  )
        {
		    if(g_ProfessionConfigMis.Count == 0)
		    {InitTable_ProfessionConfigMis();}
            if( g_ProfessionConfigMis.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_ProfessionConfigMis[nKey].Count )
	        {
			    return g_ProfessionConfigMis[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_ProfessionConfigMis>>  GetProfessionConfigMis() { 
		    if(g_ProfessionConfigMis.Count == 0)
		    {InitTable_ProfessionConfigMis();}
		    return g_ProfessionConfigMis;}
		    /// <summary>
		    /// The lazy load and the lookup happen in the same call, so the first request for any
		    /// Notice key may run InitTable_ProfessionConfigNotice before it answers.
		    /// </summary>
		    public static List<Tab_ProfessionConfigNotice> GetProfessionConfigNoticeByID ( int nKey )
        {
		    if(g_ProfessionConfigNotice.Count == 0)
		    {InitTable_ProfessionConfigNotice();}
            if( g_ProfessionConfigNotice.ContainsKey(nKey ) )
	        {
			    return g_ProfessionConfigNotice[nKey];
		    }
		    return null;
	    }
	    public static Tab_ProfessionConfigNotice GetProfessionConfigNoticeByID ( int nKey, int nIndex  )
        {
		    if(g_ProfessionConfigNotice.Count == 0)
		    {InitTable_ProfessionConfigNotice();}
            if( g_ProfessionConfigNotice.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_ProfessionConfigNotice[nKey].Count )
	        {
			    return g_ProfessionConfigNotice[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_ProfessionConfigNotice>>  GetProfessionConfigNotice() { 
		    if(g_ProfessionConfigNotice.Count == 0)
		    {InitTable_ProfessionConfigNotice();}
		    return g_ProfessionConfigNotice;}
		    /// <summary>
		    /// A null result carries no reason. To tell a missing key from a table that stayed
		    /// empty, call GetProfessionConfigPreEffect and check its Count.
		    /// </summary>
		    public static List<Tab_ProfessionConfigPreEffect> GetProfessionConfigPreEffectByID ( int nKey )
        {
		    if(g_ProfessionConfigPreEffect.Count == 0)
		    {InitTable_ProfessionConfigPreEffect();}
            if( g_ProfessionConfigPreEffect.ContainsKey(nKey ) )
	        {
			    return g_ProfessionConfigPreEffect[nKey];
		    }
		    return null;
	    }
	    public static Tab_ProfessionConfigPreEffect GetProfessionConfigPreEffectByID ( int nKey, int nIndex  )
        {
		    if(g_ProfessionConfigPreEffect.Count == 0)
		    {InitTable_ProfessionConfigPreEffect();}
            if( g_ProfessionConfigPreEffect.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_ProfessionConfigPreEffect[nKey].Count )
	        {
			    return g_ProfessionConfigPreEffect[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_ProfessionConfigPreEffect>>  GetProfessionConfigPreEffect() { 
		    if(g_ProfessionConfigPreEffect.Count == 0)
		    {InitTable_ProfessionConfigPreEffect();}
		    return g_ProfessionConfigPreEffect;}
		    /// <summary>
		    /// Keys are matched exactly, with no ordering or range search. Key 10 and key 100 are
		    /// unrelated entries, and a key between stored keys finds nothing.
		    /// </summary>
		    public static List<Tab_PsychicAttr> GetPsychicAttrByID ( int nKey )
        {
		    if(g_PsychicAttr.Count == 0)
		    {InitTable_PsychicAttr();}
            if( g_PsychicAttr.ContainsKey(nKey ) )
	        {
			    return g_PsychicAttr[nKey];
		    }
		    return null;
	    }
	    public static Tab_PsychicAttr GetPsychicAttrByID ( int nKey, int nIndex  )
        {
		    if(g_PsychicAttr.Count == 0)
		    {InitTable_PsychicAttr();}
            if( g_PsychicAttr.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PsychicAttr[nKey].Count )
	        {
			    return g_PsychicAttr[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PsychicAttr>>  GetPsychicAttr() { 
		    if(g_PsychicAttr.Count == 0)
		    {InitTable_PsychicAttr();}
		    return g_PsychicAttr;}
		    public static List<Tab_PsychicSlot> GetPsychicSlotByID ( int nKey )
        {
		    if(g_PsychicSlot.Count == 0)
		    {InitTable_PsychicSlot();}
            if( g_PsychicSlot.ContainsKey(nKey ) )
	        {
			    return g_PsychicSlot[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// Example: if key 4 maps to an empty list, Count is 0 and no nIndex satisfies 0 &lt;=
	    /// nIndex &lt; 0, so every call with key 4 returns null.
	    /// </summary>
	    public static Tab_PsychicSlot GetPsychicSlotByID ( int nKey, int nIndex  )
        {
		    if(g_PsychicSlot.Count == 0)
		    {InitTable_PsychicSlot();}
            if( g_PsychicSlot.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PsychicSlot[nKey].Count )
	        {
			    return g_PsychicSlot[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PsychicSlot>>  GetPsychicSlot() { 
		    if(g_PsychicSlot.Count == 0)
		    {InitTable_PsychicSlot();}
		    return g_PsychicSlot;}
		    /// <summary>
		    /// Because a missing key gives null rather than an exception, a foreach over the result
		    /// without a null test raises NullReferenceException for an absent key.
		    /// </summary>
		    public static List<Tab_PsychicStage> GetPsychicStageByID ( int nKey )
        {
		    if(g_PsychicStage.Count == 0)
		    {InitTable_PsychicStage();}
            if( g_PsychicStage.ContainsKey(nKey ) )
	        {
			    return g_PsychicStage[nKey];
		    }
		    return null;
	    }
	    public static Tab_PsychicStage GetPsychicStageByID ( int nKey, int nIndex  )
        {
		    if(g_PsychicStage.Count == 0)
		    {InitTable_PsychicStage();}
            if( g_PsychicStage.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PsychicStage[nKey].Count )
	        {
			    return g_PsychicStage[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PsychicStage>>  GetPsychicStage() { 
		    if(g_PsychicStage.Count == 0)
		    {InitTable_PsychicStage();}
		    return g_PsychicStage;}
		    public static List<Tab_PsychicStageAttr> GetPsychicStageAttrByID ( int nKey )
        {
		    if(g_PsychicStageAttr.Count == 0)
		    {InitTable_PsychicStageAttr();}
            if( g_PsychicStageAttr.ContainsKey(nKey ) )
	        {
			    return g_PsychicStageAttr[nKey];
		    }
		    return null;
	    }
	    public static Tab_PsychicStageAttr GetPsychicStageAttrByID ( int nKey, int nIndex  )
        {
		    if(g_PsychicStageAttr.Count == 0)
		    {InitTable_PsychicStageAttr();}
            if( g_PsychicStageAttr.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PsychicStageAttr[nKey].Count )
	        {
			    return g_PsychicStageAttr[nKey][nIndex];
		    }
		    return null;
	    }
        /// <summary>
        /// Once the dictionary is filled, repeated calls return the same instance, because nothing
        /// here replaces it.
        /// </summary>
        public static Dictionary<int,List<Tab_PsychicStageAttr>>  GetPsychicStageAttr() { 
		    if(g_PsychicStageAttr.Count == 0)
		    {InitTable_PsychicStageAttr();}
		    return g_PsychicStageAttr;}
		    /// <summary>
		    /// The list, row and dictionary getters share one init path. Whichever of the three is
		    /// called first fills the table for the other two.
		    /// </summary>
		    public static List<Tab_PushNotification> GetPushNotificationByID ( int nKey )
        {
		    if(g_PushNotification.Count == 0)
		    {InitTable_PushNotification();}
            if( g_PushNotification.ContainsKey(nKey ) )
	        {
			    return g_PushNotification[nKey];
		    }
		    return null;
	    }
	    public static Tab_PushNotification GetPushNotificationByID ( int nKey, int nIndex  )
        {
		    if(g_PushNotification.Count == 0)
		    {InitTable_PushNotification();}
            // nIndex is zero-based: with 5 rows, 4 is the last valid position and 5 returns null.
            if( g_PushNotification.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PushNotification[nKey].Count )
	        {
			    return g_PushNotification[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PushNotification>>  GetPushNotification() { 
		    if(g_PushNotification.Count == 0)
		    {InitTable_PushNotification();}
		    return g_PushNotification;}
		    public static List<Tab_PushNotificationSetGroup> GetPushNotificationSetGroupByID ( int nKey )
        {
		    if(g_PushNotificationSetGroup.Count == 0)
		    {InitTable_PushNotificationSetGroup();}
            if( g_PushNotificationSetGroup.ContainsKey(nKey ) )
	        {
			    return g_PushNotificationSetGroup[nKey];
		    }
		    return null;
	    }
	    public static Tab_PushNotificationSetGroup GetPushNotificationSetGroupByID ( int nKey, int nIndex  )
        {
		    if(g_PushNotificationSetGroup.Count == 0)
		    {InitTable_PushNotificationSetGroup();}
            if( g_PushNotificationSetGroup.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_PushNotificationSetGroup[nKey].Count )
	        {
			    return g_PushNotificationSetGroup[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_PushNotificationSetGroup>>  GetPushNotificationSetGroup() { 
		    if(g_PushNotificationSetGroup.Count == 0)
		    {InitTable_PushNotificationSetGroup();}
		    return g_PushNotificationSetGroup;}
		    /// <summary>
		    /// Keys are int values compared by the dictionary's equality, so exactly one list
		    /// matches a key. Every row stored under that key comes back together in it.
		    /// </summary>
		    public static List<Tab_QianKunDaiFormula> GetQianKunDaiFormulaByID ( int nKey )
        {
		    if(g_QianKunDaiFormula.Count == 0)
		    {InitTable_QianKunDaiFormula();}
            if( g_QianKunDaiFormula.ContainsKey(nKey ) )
	        {
			    return g_QianKunDaiFormula[nKey];
		    }
		    return null;
	    }
	    public static Tab_QianKunDaiFormula GetQianKunDaiFormulaByID ( int nKey, int nIndex  )
        {
		    if(g_QianKunDaiFormula.Count == 0)
		    {InitTable_QianKunDaiFormula();}
            if( g_QianKunDaiFormula.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_QianKunDaiFormula[nKey].Count )
	        {
			    return g_QianKunDaiFormula[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_QianKunDaiFormula>>  GetQianKunDaiFormula() { 
		    if(g_QianKunDaiFormula.Count == 0)
		    {InitTable_QianKunDaiFormula();}
		    return g_QianKunDaiFormula;}
		    public static List<Tab_QianKunItem> GetQianKunItemByID ( int nKey )
        {
		    if(g_QianKunItem.Count == 0)
		    {InitTable_QianKunItem();}
            if( g_QianKunItem.ContainsKey(nKey ) )
	        {
			    return g_QianKunItem[nKey];
		    }
		    return null;
	    }
	    public static Tab_QianKunItem GetQianKunItemByID ( int nKey, int nIndex  )
        {
		    if(g_QianKunItem.Count == 0)
		    {InitTable_QianKunItem();}
            if( g_QianKunItem.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_QianKunItem[nKey].Count )
	        {
			    return g_QianKunItem[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_QianKunItem>>  GetQianKunItem() { 
		    if(g_QianKunItem.Count == 0)
		    {InitTable_QianKunItem();}
		    return g_QianKunItem;}
		    /// <summary>
		    /// Returns every row stored under one key. Choosing among those rows is left to the
		    /// caller, because nothing here picks an entry.
		    /// </summary>
		    public static List<Tab_RandomNames> GetRandomNamesByID ( int nKey )
        {
		    if(g_RandomNames.Count == 0)
		    {InitTable_RandomNames();}
            if( g_RandomNames.ContainsKey(nKey ) )
	        {
			    return g_RandomNames[nKey];
		    }
		    return null;
	    }
	    public static Tab_RandomNames GetRandomNamesByID ( int nKey, int nIndex  )
        {
		    if(g_RandomNames.Count == 0)
		    {InitTable_RandomNames();}
            if( g_RandomNames.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RandomNames[nKey].Count )
	        {
			    return g_RandomNames[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RandomNames>>  GetRandomNames() { 
		    if(g_RandomNames.Count == 0)
		    {InitTable_RandomNames();}
		    return g_RandomNames;}
		    /// <summary>
		    /// After loading, a lookup costs one Count check plus dictionary hash lookups, however
		    /// many keys the table holds.
		    /// </summary>
		    public static List<Tab_Rank> GetRankByID ( int nKey )
        {
		    if(g_Rank.Count == 0)
		    {InitTable_Rank();}
            if( g_Rank.ContainsKey(nKey ) )
	        {
			    return g_Rank[nKey];
		    }
		    return null;
	    }
	    public static Tab_Rank GetRankByID ( int nKey, int nIndex  )
        {
		    if(g_Rank.Count == 0)
		    {InitTable_Rank();}
            if( g_Rank.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_Rank[nKey].Count )
	        {
			    return g_Rank[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_Rank>>  GetRank() { 
		    if(g_Rank.Count == 0)
		    {InitTable_Rank();}
		    return g_Rank;}
		    public static List<Tab_RealSound> GetRealSoundByID ( int nKey )
        {
		    if(g_RealSound.Count == 0)
		    {InitTable_RealSound();}
            if( g_RealSound.ContainsKey(nKey ) )
	        {
			    return g_RealSound[nKey];
		    }
		    return null;
	    }
	    public static Tab_RealSound GetRealSoundByID ( int nKey, int nIndex  )
        {
		    if(g_RealSound.Count == 0)
		    {InitTable_RealSound();}
            if( g_RealSound.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RealSound[nKey].Count )
	        {
			    return g_RealSound[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RealSound>>  GetRealSound() { 
		    if(g_RealSound.Count == 0)
		    {InitTable_RealSound();}
		    return g_RealSound;}
		    /// <summary>
		    /// Nothing here inspects the rows themselves. The list stored by the init is handed
		    /// back by reference, with no filtering or validation.
		    /// </summary>
		    public static List<Tab_Recharge> GetRechargeByID ( int nKey )
        {
		    if(g_Recharge.Count == 0)
		    {InitTable_Recharge();}
            if( g_Recharge.ContainsKey(nKey ) )
	        {
			    return g_Recharge[nKey];
		    }
		    return null;
	    }
	    public static Tab_Recharge GetRechargeByID ( int nKey, int nIndex  )
        {
		    if(g_Recharge.Count == 0)
		    {InitTable_Recharge();}
            if( g_Recharge.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_Recharge[nKey].Count )
	        {
			    return g_Recharge[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_Recharge>>  GetRecharge() { 
		    if(g_Recharge.Count == 0)
		    {InitTable_Recharge();}
		    return g_Recharge;}
		    public static List<Tab_RechargeScoreShopAd> GetRechargeScoreShopAdByID ( int nKey )
        {
		    if(g_RechargeScoreShopAd.Count == 0)
		    {InitTable_RechargeScoreShopAd();}
            if( g_RechargeScoreShopAd.ContainsKey(nKey ) )
	        {
			    return g_RechargeScoreShopAd[nKey];
		    }
		    return null;
	    }
	    public static Tab_RechargeScoreShopAd GetRechargeScoreShopAdByID ( int nKey, int nIndex  )
        {
		    if(g_RechargeScoreShopAd.Count == 0)
		    {InitTable_RechargeScoreShopAd();}
            if( g_RechargeScoreShopAd.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RechargeScoreShopAd[nKey].Count )
	        {
			    return g_RechargeScoreShopAd[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RechargeScoreShopAd>>  GetRechargeScoreShopAd() { 
		    if(g_RechargeScoreShopAd.Count == 0)
		    {InitTable_RechargeScoreShopAd();}
		    return g_RechargeScoreShopAd;}
		    /// <summary>
		    /// Like every table above, each Refine table is loaded only when one of its own getters
		    /// first finds its dictionary empty.
		    /// </summary>
		    public static List<Tab_RefineBlessTool> GetRefineBlessToolByID ( int nKey )
        {
		    if(g_RefineBlessTool.Count == 0)
		    {InitTable_RefineBlessTool();}
            if( g_RefineBlessTool.ContainsKey(nKey ) )
	        {
			    return g_RefineBlessTool[nKey];
		    }
		    return null;
	    }
	    public static Tab_RefineBlessTool GetRefineBlessToolByID ( int nKey, int nIndex  )
        {
		    if(g_RefineBlessTool.Count == 0)
		    {InitTable_RefineBlessTool();}
            if( g_RefineBlessTool.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RefineBlessTool[nKey].Count )
	        {
			    return g_RefineBlessTool[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RefineBlessTool>>  GetRefineBlessTool() { 
		    if(g_RefineBlessTool.Count == 0)
		    {InitTable_RefineBlessTool();}
		    return g_RefineBlessTool;}
		    public static List<Tab_RefineCoinCost> GetRefineCoinCostByID ( int nKey )
        {
		    if(g_RefineCoinCost.Count == 0)
		    {InitTable_RefineCoinCost();}
            if( g_RefineCoinCost.ContainsKey(nKey ) )
	        {
			    return g_RefineCoinCost[nKey];
		    }
		    return null;
	    }
	    /// <summary>
	    /// Example: for (1, -1), evaluation stops at nIndex &gt;= 0 after ContainsKey passes and
	    /// returns null, so the list's Count is never read.
	    /// </summary>
	    public static Tab_RefineCoinCost GetRefineCoinCostByID ( int nKey, int nIndex  )
        {
		    if(g_RefineCoinCost.Count == 0)
		    {InitTable_RefineCoinCost();}
            if( g_RefineCoinCost.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RefineCoinCost[nKey].Count )
	        {
			    return g_RefineCoinCost[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RefineCoinCost>>  GetRefineCoinCost() { 
		    if(g_RefineCoinCost.Count == 0)
		    {InitTable_RefineCoinCost();}
		    return g_RefineCoinCost;}
		    public static List<Tab_RefineLevel> GetRefineLevelByID ( int nKey )
        {
		    if(g_RefineLevel.Count == 0)
		    {InitTable_RefineLevel();}
            if( g_RefineLevel.ContainsKey(nKey ) )
	        {
			    return g_RefineLevel[nKey];
		    }
		    return null;
	    }
	    public static Tab_RefineLevel GetRefineLevelByID ( int nKey, int nIndex  )
        {
		    if(g_RefineLevel.Count == 0)
		    {InitTable_RefineLevel();}
            if( g_RefineLevel.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RefineLevel[nKey].Count )
	        {
			    return g_RefineLevel[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RefineLevel>>  GetRefineLevel() { 
		    if(g_RefineLevel.Count == 0)
		    {InitTable_RefineLevel();}
		    return g_RefineLevel;}
		    public static List<Tab_RefineLose> GetRefineLoseByID ( int nKey )
        {
		    if(g_RefineLose.Count == 0)
		    {InitTable_RefineLose();}
            if( g_RefineLose.ContainsKey(nKey ) )
	        {
			    return g_RefineLose[nKey];
		    }
		    return null;
	    }
	    public static Tab_RefineLose GetRefineLoseByID ( int nKey, int nIndex  )
        {
		    if(g_RefineLose.Count == 0)
		    {InitTable_RefineLose();}
            if( g_RefineLose.ContainsKey(nKey ) && nIndex >= 0 && nIndex < g_RefineLose[nKey].Count )
	        {
			    return g_RefineLose[nKey][nIndex];
		    }
		    return null;
	    }
        public static Dictionary<int,List<Tab_RefineLose>>  GetRefineLose() { 
		    if(g_RefineLose.Count == 0)
		    {InitTable_RefineLose();}
		    return g_RefineLose;}
		    /// <summary>
		    /// RefineMoonBox is reached through this list getter. To pick one row, null-check the
		    /// result and keep the index below its Count, because no bounds check applies once the
		    /// list has been returned.
		    /// </summary>
		    public static List<Tab_RefineMoonBox> GetRefineMoonBoxByID ( int nKey )
        {
		    if(g_RefineMoonBox.Count == 0)
		    {InitTable_RefineMoonBox();}
            if( g_RefineMoonBox.ContainsKey(nKey ) )
	        {
			    return g_RefineMoonBox[nKey];
		    }
		    return null;
	    }
    }
}
