/*
 * Holds one row of GuildWarBattleReward.txt: a score range, a level range, separate experience,
 * item and silver rewards for a win, a draw and a loss, and a contribution-point rule flag.
 * TableManager.ReaderPList reads the file and calls SerializableTable for each row. That method
 * checks the row width, converts all fifteen used columns to integers and appends the instance to
 * the list for the row key. This class stores the range bounds but does no matching against them;
 * once loaded, values are only read through the get-only properties.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_GuildWarBattleReward 
    {
        private const string TAB_FILE_DATA = "Table/GuildWarBattleReward.txt";
        
        /// <summary>
        /// Column 1 is skipped and never read, but MAX_RECORD counts it, so each row needs 16
        /// cells. Columns 6 to 14 form three groups of experience, item id and silver, in win,
        /// draw, lose order: win is columns 6 to 8, draw 9 to 11, lose 12 to 14.
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_SCOREMIN = 2, 
            ID_SCOREMAX = 3, 
            ID_LEVELMIN = 4, 
            ID_LEVELMAX = 5, 
            ID_WINEXP = 6, 
            ID_WINITEMID = 7, 
            ID_WINSILVER = 8, 
            ID_DRAWEXP = 9, 
            ID_DRAWITEMID = 10, 
            ID_DRAWSILVER = 11, 
            ID_LOSEEXP = 12, 
            ID_LOSEITEMID = 13, 
            ID_LOSESILVER = 14, 
            ID_ISZHANXUNSCORE = 15, 
            MAX_RECORD = 16, 
        }
    
        
        // 平局奖励经验
        private int m_DrawExp;
        
        // 平局奖励物品
        private int m_DrawItemID;
        
        // 平局奖励银币（整数不带单位大体万为单位）
        private int m_DrawSilver;
        
        // 编号
        private int m_Id;
        
        // 领取奖励的英雄占贡献点规则 0 不变，1表示减半
        private int m_IsZhanXunScore;
        
        // 最大等级
        private int m_LevelMax;
        
        // 最小等级
        private int m_LevelMin;
        
        // 输的奖励的经验值
        private int m_LoseExp;
        
        // 输的奖励的物品id
        private int m_LoseItemID;
        
        // 输的奖励银币（整数不带单位大体万为单位）
        private int m_LoseSilver;
        
        // 三场比赛结束时最大贡献点
        private int m_ScoreMax;
        
        // 三场比赛结束时最小贡献点
        private int m_ScoreMin;
        
        // 胜利奖励经验
        private int m_WinExp;
        
        // 胜利奖励物品
        private int m_WinItemID;
        
        // 胜利奖励银币（整数不带单位大体万为单位）
        private int m_WinSilver;
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        // 平局奖励经验
        public int DrawExp
        {
            get{ return m_DrawExp; }
        }
        
        // 平局奖励物品
        public int DrawItemID
        {
            get{ return m_DrawItemID; }
        }
        
        // 平局奖励银币（整数不带单位大体万为单位）
        public int DrawSilver
        {
            get{ return m_DrawSilver; }
        }
        
        // 编号
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 领取奖励的英雄占贡献点规则 0 不变，1表示减半
        public int IsZhanXunScore
        {
            get{ return m_IsZhanXunScore; }
        }
        
        // 最大等级
        public int LevelMax
        {
            get{ return m_LevelMax; }
        }
        
        // 最小等级
        public int LevelMin
        {
            get{ return m_LevelMin; }
        }
        
        // 输的奖励的经验值
        public int LoseExp
        {
            get{ return m_LoseExp; }
        }
        
        // 输的奖励的物品id
        public int LoseItemID
        {
            get{ return m_LoseItemID; }
        }
        
        // 输的奖励银币（整数不带单位大体万为单位）
        public int LoseSilver
        {
            get{ return m_LoseSilver; }
        }
        
        // 三场比赛结束时最大贡献点
        public int ScoreMax
        {
            get{ return m_ScoreMax; }
        }
        
        // 三场比赛结束时最小贡献点
        public int ScoreMin
        {
            get{ return m_ScoreMin; }
        }
        
        // 胜利奖励经验
        public int WinExp
        {
            get{ return m_WinExp; }
        }
        
        // 胜利奖励物品
        public int WinItemID
        {
            get{ return m_WinItemID; }
        }
        
        // 胜利奖励银币（整数不带单位大体万为单位）
        public int WinSilver
        {
            get{ return m_WinSilver; }
        }
        
        public Tab_GuildWarBattleReward()
        {
        }
        
        /// <summary>
        /// Hands SerializableTable to TableManager.ReaderPList as the callback for each row. The
        /// method returns true or throws a TableException; it never returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // Any row whose cell count differs from 16 throws here before a field is read, and
            // nothing is added to _hash.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_GuildWarBattleReward _kInstance = new Tab_GuildWarBattleReward();
            
            // Each field reads a fixed column through _ID, so the order of these lines does not
            // matter. Because every reward column is parsed the same way as an int, a wrong enum
            // value would load without error. For example, pointing draw silver at column 8 would
            // store the win silver amount.
            _kInstance.m_DrawExp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DRAWEXP]);
            _kInstance.m_DrawItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DRAWITEMID]);
            _kInstance.m_DrawSilver = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DRAWSILVER]);
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            // The flag is stored exactly as parsed. Nothing here limits it to the 0 and 1
            // described in the property comment.
            _kInstance.m_IsZhanXunScore = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISZHANXUNSCORE]);
            _kInstance.m_LevelMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELMAX]);
            _kInstance.m_LevelMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELMIN]);
            _kInstance.m_LoseExp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOSEEXP]);
            _kInstance.m_LoseItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOSEITEMID]);
            _kInstance.m_LoseSilver = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOSESILVER]);
            // Both score bounds, and likewise the level bounds, are stored as given. They are not
            // compared with each other here.
            _kInstance.m_ScoreMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCOREMAX]);
            _kInstance.m_ScoreMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCOREMIN]);
            _kInstance.m_WinExp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WINEXP]);
            _kInstance.m_WinItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WINITEMID]);
            _kInstance.m_WinSilver = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WINSILVER]);
            
            // Rows that share a key are collected into one list in the order they arrive; later
            // rows do not replace earlier ones.
            if(_hash.ContainsKey(skey))
            {
            	List<object> _list = _hash[skey];
            	_list.Add(_kInstance);
            }
            else
            {
            	List<object> _list = new List<object>();
            	_list.Add(_kInstance);
            	_hash.Add(skey, _list);
            }       
        }        
    }
}
