/*
 * One row in the family record list. Init fills the name, a head sprite chosen by profession and
 * sex, and a sentence built from the record type. If the record's owner is in the viewer's friend
 * list, Init also starts an asynchronous download of their custom avatar into the row's texture.
 */
using UnityEngine;
using Games.Chat;

public class FamilyRecordListItemLogic : MonoBehaviour
{
	public UISprite	m_DeafaultHeadInfo;
	public UITexture	m_CustomavatarTex;
	public UILabel			m_NameLabel;													// 名字
	public UILabel			m_Vi;															// 贡献度
	public UILabel			m_Info;															// 信息

	private FamilyUnionLogic  					m_FamilyUnionLogic;
	private Family.FamilyRecord					m_Record;										// 信息对象

	/// <summary>
	/// A null record returns at once and leaves the row's labels as they were in the template.
	/// </summary>
	public void Init( global::Family.FamilyRecord Record, FamilyUnionLogic familyUnionLogic )
	{
		if( Record == null )
		{
			return;
		}

		m_Record = Record;
		m_FamilyUnionLogic = familyUnionLogic;

		m_NameLabel.text = m_Record.m_OwnName;
		m_DeafaultHeadInfo.spriteName = ChatTool.GetChatHeadPic( m_Record.m_OwnProfession, m_Record.m_OwnSex );
		m_Info.text = GetInfoByType( Record.m_Type, Record.m_OwnName, Record.m_TargetName );

		// A custom avatar URL is only looked up through the friend list, so rows for non-friends
		// keep the default head sprite.
		Relation friendRelation = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(m_Record.m_OwnGuid);
		if (friendRelation != null)
		{
			loadLittleHeadImage(friendRelation.PersonalLHPUrl);
		}
	}

	/// <summary>
	/// Creates the download singleton on first use, then passes both the default sprite and the
	/// texture to the loader.
	/// </summary>
	public void loadLittleHeadImage(string imageUrl)
	{
		if (AsyncImageDownload.Instance == null)
		{
			AsyncImageDownload.CreateSingleton();
		}
		AsyncImageDownload.Instance.LoadQcloudImage(imageUrl, m_DeafaultHeadInfo, m_CustomavatarTex, AsyncImageDownload.LoadImageStyle.LITTLE, true);
	}

	/// <summary>
	/// Create, join and leave records use only the owner's name. The other types also fill in the
	/// target's name. An unknown type gives an empty string.
	/// </summary>
	private string GetInfoByType( int type, string ownName, string targetName )
	{
		string info = string.Empty;
		switch( type )
		{
		case (int)Family.FamilyRecord.RecordType.RecordType_Create:		// 创建家族
			info = StrDictionary.GetClientDictionaryString("#{8570}", ownName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_Join:			// 加入
			info = StrDictionary.GetClientDictionaryString("#{8571}", ownName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_Kick:			// 踢出
			info = StrDictionary.GetClientDictionaryString("#{8572}", ownName, targetName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_SetVIce:		// 任命副族长
			info = StrDictionary.GetClientDictionaryString("#{8573}", ownName, targetName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_ReSetVice:		// 取消任命副族长
			info = StrDictionary.GetClientDictionaryString("#{8574}", ownName, targetName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_Leave:			// 离开家族
			info = StrDictionary.GetClientDictionaryString("#{8575}", ownName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_ChiefChange:	// 转让族长
			info = StrDictionary.GetClientDictionaryString("#{8577}", ownName, targetName);
			break;
		case (int)Family.FamilyRecord.RecordType.RecordType_Merge:			// 家族联盟
			info = StrDictionary.GetClientDictionaryString("#{8578}", ownName, targetName);
			break;
		default:
			break;
		}
		return info;
	}
}
