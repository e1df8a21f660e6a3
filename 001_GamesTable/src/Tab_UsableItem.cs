/*
 * Builds read-only usable-item records from a 15-column text table and groups them by the key that
 * TableManager.ReaderPList passes to each callback. LoadTable names the file and the callback.
 * SerializableTable rejects rows of the wrong width, keeps the name as raw text, converts the
 * other thirteen read columns to int and appends the record to that key's list. Column 1 is
 * counted in the width but never read.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_UsableItem
{
		const string TAB_FILE_DATA  = "Table/UsableItem.txt";

		int m_CanUseInBW;
		int m_ConsumeFlag;
		int m_CoolDownId;
		int m_CoolDownNoticeLeftTime;
		int m_Id;
		int m_IsNeedCheckCode;
		int m_IsSkillUse;
		string m_Name;
		int m_ScriptId;
		int m_SkillId;
		int m_UseParamA;
		int m_UseParamB;
		int m_UseParamC;
		int m_UseParamD;

		/// <summary>
		/// 对象数据字段列表
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			/// <summary>
			/// The jump from 0 to 2 puts the name at index 2 and the remaining fields at 3 through
			/// 14, in the order listed.
			/// </summary>
			ID_NAME = 2,
			ID_SCRIPTID,
			ID_ISSKILLUSE,
			ID_SKILLID,
			ID_CONSUMEFLAG,
			ID_COOLDOWNID,
			ID_COOLDOWNNOTICELEFTTIME,
			ID_CANUSEINBW,
			ID_USEPARAMA,
			ID_USEPARAMB,
			ID_USEPARAMC,
			ID_USEPARAMD,
			ID_ISNEEDCHECKCODE,
			/// <summary>
			/// Equals 15, since ID_ISNEEDCHECKCODE is 14.
			/// </summary>
			MAX_RECORD,
		}


		public Tab_UsableItem()
		{

		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		///战场里是否可以使用的标志
		public int CanUseInBW
		{
			get { return m_CanUseInBW; }
		}



		///可否堆叠
		public int ConsumeFlag
		{
			get { return m_ConsumeFlag; }
		}



		///冷却ID，同个冷却ID的道具公用一个冷却时间
		public int CoolDownId
		{
			get { return m_CoolDownId; }
		}



		///冷却剩余多少秒时通知，在剩余小于等于该时间时才通知玩家
		public int CoolDownNoticeLeftTime
		{
			get { return m_CoolDownNoticeLeftTime; }
		}



		///道具ID（科目三）
		public int Id
		{
			get { return m_Id; }
		}



		///是否需要验证功能码
		public int IsNeedCheckCode
		{
			get { return m_IsNeedCheckCode; }
		}



		///使用效果类型（为0时，使用效果针对道具脚本id；为1时，使用道具效果添加技能ID为0的技能SkillId，为2时，指定某个技能级别）
		public int IsSkillUse
		{
			get { return m_IsSkillUse; }
		}



		///道具名称
		public string Name
		{
			get { return m_Name; }
		}



		///物品行为参数列表（注：科目三以参数作为条件来区分使用哪个行为脚本，如技能书，1级修为，填2，直接调用子脚本2，脚本通过判断级别给玩家相应级别技能，如技能书，1级修为，填1，调用行为脚本0，调用行为脚本传1级修为参数【选择接口标号1】）
		public int ScriptId
		{
			get { return m_ScriptId; }
		}



		///使用道具添加的技能ID
		public int SkillId
		{
			get { return m_SkillId; }
		}



		///效果参数1
		public int UseParamA
		{
			get { return m_UseParamA; }
		}



		///效果参数2
		public int UseParamB
		{
			get { return m_UseParamB; }
		}



		///效果参数3
		public int UseParamC
		{
			get { return m_UseParamC; }
		}



		///效果参数4
		public int UseParamD
		{
			get { return m_UseParamD; }
		}


	/// <summary>
	/// 载入表缓存数据
	/// </summary>
	/// <param name="_tab">数据缓存hash对象</param>
	/// <returns>true-成功</returns>
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{
		// Either returns true or throws; a false return from the reader is turned into an
		// exception.
		if (!TableManager.ReaderPList (GetInstanceFile(), SerializableTable, _tab))
			throw(TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

		return true;	
	}

	/// <summary>
	/// 表字段解析缓存,由Load函数回调
	/// </summary>
	public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
	{
		// Checking the width first keeps every index below, up to 14, inside the array. A short
		// row throws this descriptive error instead of failing partway through the fill.
		if ( valuesList.Length != (int)Tab_UsableItem._ID.MAX_RECORD ) {
			throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_UsableItem._ID.MAX_RECORD, valuesList.Length));
		}
		
			Tab_UsableItem temp = new Tab_UsableItem();

			temp.m_CanUseInBW		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_CANUSEINBW]);
			temp.m_ConsumeFlag		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_CONSUMEFLAG]);
			temp.m_CoolDownId		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_COOLDOWNID]);
			temp.m_CoolDownNoticeLeftTime		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_COOLDOWNNOTICELEFTTIME]);
			temp.m_Id		                =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_ID]);
			temp.m_IsNeedCheckCode		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_ISNEEDCHECKCODE]);
			temp.m_IsSkillUse		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_ISSKILLUSE]);
			// Name is the only text column and is kept as read.
			temp.m_Name		                =	     valuesList[(int)Tab_UsableItem._ID.ID_NAME];
			temp.m_ScriptId		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_SCRIPTID]);
			temp.m_SkillId		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_SKILLID]);
			// The four UseParam fields take columns 10 to 13 in the order A to D, and CanUseInBW
			// sits just before them at 9.
			temp.m_UseParamA		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_USEPARAMA]);
			temp.m_UseParamB		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_USEPARAMB]);
			temp.m_UseParamC		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_USEPARAMC]);
			temp.m_UseParamD		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UsableItem._ID.ID_USEPARAMD]);

		// Several rows with one key end up in a single list, in arrival order.
		if(_hash.ContainsKey(skey)){
			List<object>tempList = (List<object>)_hash[skey];
			tempList.Add(temp);
		}else{
			List<object>tempList = new List<object>();
			tempList.Add(temp);
			_hash.Add(skey, tempList);		
		}
	}
	};

}
