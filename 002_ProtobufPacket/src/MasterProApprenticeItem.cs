/*
 * One row of a master's apprentice-slot list, bound to slot m_ProApprenticeIndex in
 * MasterData.MyMasterData. Init looks for an apprentice entry whose slot index matches. If it
 * finds one, it fills the row from the friend list and shows the cancel button; if not, it clears
 * the row, shows the add button and the cooldown text. UpdateNextProApprenticeTime picks a day,
 * hour, minute or second cooldown label and starts the per-second ticker UpdateProApprenticeTime
 * only under an hour. The cancel button asks for confirmation before CancelProOK sends the cancel
 * packet.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Chat;
using Games.Table;

public class MasterProApprenticeItem : MonoBehaviour
{
	public UISprite m_HeadImage;
	public UITexture m_HeadTex;
	public UILabel m_NameLabel;
	public UILabel m_CDLabel;
	public GameObject m_AddProBtn;
	public GameObject m_CancelProBtn;
    public UILabel m_VipLevelLabel;
    public UILabel m_LevelLabel;
    public UISprite m_ProfessionPic;

	/// <summary>
	/// Stays -1 until Init accepts an index after its range check.
	/// </summary>
	int m_ProApprenticeIndex = -1;

	/// <summary>
	/// Stops the cooldown ticker so it does not keep running while the row is disabled.
	/// </summary>
	void OnDisable()
	{
		CancelInvoke( "UpdateProApprenticeTime" );
	}

	public bool Init( int index )
	{
		// Checked against the cancel-time array because the cooldown methods index that array with
		// this slot.
		if( index < 0 || index >= MasterData.MyMasterData.m_ProApprenticeCancelTime.Length )
		{
			return false;
		}

		m_ProApprenticeIndex = index;
		
		bool findApprenticeFlag = false;
		
		// Bounded by the shorter of the two arrays so that the GUID and the slot index always come
		// from the same entry.
		for( int i = 0; i<MasterData.MyMasterData.m_ApprenticeGUID.Length && i<MasterData.MyMasterData.m_ApprenticeProIndex.Length; i++ )
		{
            // An all-ones GUID marks an empty apprentice entry, so such an entry never matches.
            if (MasterData.MyMasterData.m_ApprenticeGUID[i] != 0xffffffffffffffff && MasterData.MyMasterData.m_ApprenticeProIndex[i] == index)
			{
				m_NameLabel.gameObject.SetActive(true);
				
				Relation relation = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo( MasterData.MyMasterData.m_ApprenticeGUID[i] );
				// With no friend info, the head, name, VIP, level and profession keep their
				// previous values, but the buttons and the cooldown label are still switched.
				if( null != relation )
				{
					m_HeadImage.spriteName = ChatTool.GetChatHeadPic( relation.Profession, relation.m_AvatarInfo.PlayerSex);
					if(null == AsyncImageDownload.Instance)
					{
						AsyncImageDownload.CreateSingleton();
					}
					AsyncImageDownload.Instance.LoadQcloudImage( relation.PersonalLHPUrl,m_HeadImage,m_HeadTex,AsyncImageDownload.LoadImageStyle.LITTLE,true);
					m_NameLabel.text = relation.Name;
                    if (relation.VipLevel > 0)
                    {
                        m_VipLevelLabel.text = string.Format("VIP{0}", relation.VipLevel);
                    }
                    else
                    {
                        m_VipLevelLabel.text = string.Empty;
                    }
				    m_LevelLabel.text = Utils.GetLevelName(relation.Level);
			        m_ProfessionPic.spriteName = Utils.GetProfessionIconName(relation.Profession);

				}
				
				m_CDLabel.text = string.Empty;
				
				m_AddProBtn.SetActive( false );
				m_CancelProBtn.SetActive( true );

				findApprenticeFlag = true;

				break;
			}
			else if( i == MasterData.MyMasterData.m_ApprenticeGUID.Length-1 || i == MasterData.MyMasterData.m_ApprenticeProIndex.Length-1 )
			{
				m_HeadImage.spriteName = string.Empty;
				m_NameLabel.gameObject.SetActive(false);
				m_NameLabel.text = string.Empty;
				
				UpdateNextProApprenticeTime();
				
				m_AddProBtn.SetActive( true );
				m_CancelProBtn.SetActive( false );
                m_VipLevelLabel.text = string.Empty;
                m_LevelLabel.text = string.Empty; 
                m_ProfessionPic.spriteName = string.Empty;
			}
		}
		
		return findApprenticeFlag;
	}
	
	void UpdateNextProApprenticeTime()
	{
		if( m_ProApprenticeIndex < 0 || m_ProApprenticeIndex >= MasterData.MyMasterData.m_ProApprenticeCancelTime.Length )
		{
			return;
		}

		int cancelProTime = MasterData.MyMasterData.m_ProApprenticeCancelTime[m_ProApprenticeIndex];
		
		// A cancel time other than -1 is taken as a time in seconds on the same scale as
		// GameManager.ServerAnsiTime.
		if( -1 == cancelProTime ) //没有收过
		{
			m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8206}" );
		}
		else
		{
			// Remaining seconds equal the cancel time plus the cooldown in days times 86400, minus
			// now. For example, with a 3-day cooldown and 100000 s elapsed, 259200 - 100000 =
			// 159200, which is at least 86400, so the label shows 1 day.
			int cdTime = cancelProTime + GlobeVar._GameConfig.m_ProApprenticeCD*24*3600 - GameManager.ServerAnsiTime;
			if( cdTime >= 24*3600 )
			{
				int iDay = cdTime / (24 * 3600);
				m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8207}", iDay );
				// Day and hour labels stop the ticker and are not refreshed again until this
				// method runs again.
				CancelInvoke( "UpdateProApprenticeTime" );
			}
			else if( cdTime >= 1*3600)
			{
				int iHour = cdTime / 3600;
				m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8208}", iHour );
				CancelInvoke( "UpdateProApprenticeTime" );
			}
			else if( cdTime >= 1*60 )
			{
				int iMin = cdTime / 60;
				m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8209}", iMin );
				// A zero delay makes the first tick run at once, then once per second.
				InvokeRepeating( "UpdateProApprenticeTime", 0.0f, 1.0f );
			}
			else if( cdTime > 0 )
			{
				m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8210}", cdTime );
				InvokeRepeating( "UpdateProApprenticeTime", 0.0f, 1.0f );
			}
			else
			{
				CancelInvoke( "UpdateProApprenticeTime" );
			}
		}
	}
	
	/// <summary>
	/// Handles only minutes and seconds because the ticker is started only under an hour. It
	/// cancels itself once the time reaches zero.
	/// </summary>
	void UpdateProApprenticeTime()
	{
		if( m_ProApprenticeIndex < 0 || m_ProApprenticeIndex >= MasterData.MyMasterData.m_ProApprenticeCancelTime.Length )
		{
			return;
		}
		
		int cancelProTime = MasterData.MyMasterData.m_ProApprenticeCancelTime[m_ProApprenticeIndex];

		if( ( -1 != cancelProTime ) )
		{
			int cdTime = cancelProTime + GlobeVar._GameConfig.m_ProApprenticeCD*24*3600 - GameManager.ServerAnsiTime;
			if( cdTime >= 1*60 )
			{
				int iMin = cdTime / 60;
				m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8209}", iMin );
			}
			else if( cdTime > 0 )
			{
				m_CDLabel.text = StrDictionary.GetClientDictionaryString( "#{8210}", cdTime );
			}
			else
			{
				CancelInvoke( "UpdateProApprenticeTime" );
			}
		}
	}

	//事件回调
	public void OnAddProBtnClick()
	{
		// Adding is refused unless this slot's cancel time is -1.
		if(MasterData.MyMasterData.m_ProApprenticeCancelTime[m_ProApprenticeIndex]!=-1)
		{
			Utils.CentreNotice( 8658 );//未到期取消出师学生操作
			return;
		}
		
		if( null != MasterProWindow.Instance() )
		{
			MasterProWindow.Instance().HandleProApprenticeItemAddProClick();
		}
	}
	
	void CancelProOK()
	{
		// Runs only after the OK button of the confirmation box. It sends the GUID of the first
		// entry whose slot index matches, then stops.
		for( int i = 0; i<MasterData.MyMasterData.m_ApprenticeGUID.Length && i<MasterData.MyMasterData.m_ApprenticeProIndex.Length; i++ )
		{
			if( MasterData.MyMasterData.m_ApprenticeProIndex[i] == m_ProApprenticeIndex )
			{
				CG_MASTER_PROAPPRENTICE_CANCEL_PAK packet = new CG_MASTER_PROAPPRENTICE_CANCEL_PAK();
			    packet.data.ApprenticeGuid = MasterData.MyMasterData.m_ApprenticeGUID[i];
			    packet.SendPacket();

				break;
			}
		}
	}
	
	public void OnCancelProBtnClick()
	{
		if( m_ProApprenticeIndex < 0 || m_ProApprenticeIndex >= MasterData.MyMasterData.m_ApprenticeProIndex.Length )
		{
			return;
		}
		
		// With a null cancel handler, dismissing the box does nothing.
		MessageBoxController.OnOKClick okHandler  	 = CancelProOK;
		MessageBoxController.OnCancelClick cancelHandler = null;
		
		MessageBoxController.OpenOKCancelBox( 8784, -1, okHandler, cancelHandler, -1, -1, MessageBoxController.PASSWORD.INVALID );
	}
}
