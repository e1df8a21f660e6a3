/*
 * Shows one gathering entry (mining, hunting or fishing) and sends the player there.
 * InitCollectInfo picks the background for the gathering type and fills the labels from the skill
 * row and its collect row. It locks the entry when the player's level is too low and keeps the
 * collect id in mCollectId. GoToDstPosion relies on that stored id, so InitCollectInfo must run
 * first. It then builds an auto-path to the collect point and attaches an EVENT_AUTO_COLLECT event
 * that fires when the path finishes.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

public class CollectItem : MonoBehaviour 
{
    // 背景图片
    public GameObject m_MineBg;
    public GameObject m_SkinBg;
    public GameObject m_FishBg;

    public UILabel m_Product;
    public UILabel m_SceneShow;
    public UILabel m_BottomDesc;
    public UILabel m_LockLv;
    public GameObject m_LockIcon;
    public GameObject m_LockBg;
    public GameObject m_GoToButton;

    // 采集ID
    private int mCollectId = -1;

    /// <summary>
    /// Only the three known types switch the backgrounds, so any other type leaves them as they
    /// were. The rest of the entry is filled from tab; with a null tab the labels get no table
    /// data.
    /// </summary>
    public void InitCollectInfo(ECollectType type, Tab_CollectSkill tab)
    {
        switch (type)
        {
            case ECollectType.ECOLLECT_MINING:
                {
		            m_MineBg.gameObject.SetActive(true);
		            m_SkinBg.gameObject.SetActive(false);
		            m_FishBg.gameObject.SetActive(false);
                }
                break;
            case ECollectType.ECOLLECT_HUNTING:
                {
		            m_MineBg.gameObject.SetActive(false);
		            m_SkinBg.gameObject.SetActive(true);
		            m_FishBg.gameObject.SetActive(false);
                }
                break;
            case ECollectType.ECOLLECT_FISHING:
                {
                    m_MineBg.gameObject.SetActive(false);
                    m_SkinBg.gameObject.SetActive(false);
                    m_FishBg.gameObject.SetActive(true);
                }
                break;
            default:
                break;
        }

        // These defaults stay when tab or its collect row is missing. The item lookups then run
        // with -1, and the scene label is set to the empty string.
        int nFirstProductIndex = -1;
        int nSecondProductIndex = -1;
        int nPlayerLevel = 0;
        string szSceneDesc = string.Empty;

	    // 等级限制
        if (tab != null)
        {
            // Stored before the collect row is checked, so GoToDstPosion gets this id even when
            // the row lookup fails.
            mCollectId = tab.CollectNormalId;
            nPlayerLevel = tab.PlayerLevel;
            Tab_Collect info = TableManager.GetCollectByID(tab.CollectNormalId, 0);
            if (info != null)
            {
                nFirstProductIndex = info.GetProductIdbyIndex(0);
                nSecondProductIndex = info.GetProductIdbyIndex(1);
                szSceneDesc = info.SceneDesc;
                m_BottomDesc.text = info.BottomDesc;
            }

		    // With no main player yet, the lock widgets and the go-to button keep their previous
		    // state.
		    if (ObjManager.MainPlayer != null)
		    {
                // Example: a required level of 30 and a player at level 25 shows the lock label,
                // icon and background and hides the go-to button. At level 30 or above, the button
                // shows.
                if (ObjManager.MainPlayer.Level < tab.PlayerLevel)
			    {
				    // 灰掉图片背景，LockBg
                    m_LockLv.text = StrDictionary.GetClientDictionaryString("#{1841}",tab.PlayerLevel);
				    m_LockLv.gameObject.SetActive(true);
				    m_LockIcon.SetActive(true);
				    m_LockBg.SetActive(true);
				    m_GoToButton.SetActive(false);
			    }
                else
                {
                    m_LockLv.gameObject.SetActive(false);
				    m_LockIcon.SetActive(false);
				    m_LockBg.SetActive(false);
				    m_GoToButton.SetActive(true);
			    }
            }
        }

		Tab_CommonItem FirstTabInfo = TableManager.GetCommonItemByID(nFirstProductIndex, 0);
		Tab_CommonItem SecTabInfo = TableManager.GetCommonItemByID(nSecondProductIndex, 0);
		
        // The product text needs both items; if either lookup fails, m_Product keeps whatever text
        // it had before.
        if (FirstTabInfo != null && SecTabInfo != null)
		{
			m_Product.text = StrDictionary.GetClientDictionaryString("#{2306}",FirstTabInfo.Name,SecTabInfo.Name);
		}
		
        m_SceneShow.text = szSceneDesc;
    }

    /// <summary>
    /// Returns true only inside a game scene whose scene-class row is town, main or tournament. A
    /// missing class row gives false.
    /// </summary>
    private bool IsCanAutoPath()
    {
        // 当前不能在副本中直接寻路
        if (!GameManager.IsInGameScene())
        {
            return false;
        }

        Tab_SceneClass classInfo = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
        if (classInfo != null)
        {
            switch ((ESCENE_CLASS_TYPE)classInfo.Type)
            {
                case ESCENE_CLASS_TYPE.ESCENE_TOWN:
                case ESCENE_CLASS_TYPE.ESCENE_MAIN:
                case ESCENE_CLASS_TYPE.ESCENE_TOURNAMENT:
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each check that fails shows its own centre notice and stops: first the big-world check, then
    /// the scene check. No path is built if the collect row is missing or the player already stands
    /// on the point.
    /// </summary>
    public void GoToDstPosion()
    {
        if(GameManager.IsInBigWorld)
        {
            Utils.CentreNotice(7392);
            return;
        }

        if (!IsCanAutoPath())
        {
            Utils.CentreNotice(5744);
            return;
        }

        Tab_Collect tabInfo = TableManager.GetCollectByID(mCollectId, 0);
        if (tabInfo != null)
        {
            AutoSearchPoint point = new AutoSearchPoint(tabInfo.SceneID, tabInfo.PosX, tabInfo.PosZ, false);
            // 如果已站在目的地，就不需要进行寻路了
            if (MissionManager.IsTheSamePoint(point))
            {
                return;
            }

            // The finish event carries mCollectId as its only int parameter. It is attached only
            // to a path object that exists after BuildPath.
            GameManager.AutoSearch.BuildPath(point);
            GameEvent ptrEvent = new GameEvent();
            ptrEvent.Reset();
            ptrEvent.EventID = EVENT_DEFINE.EVENT_AUTO_COLLECT;
            ptrEvent.AddIntParam(mCollectId);

            if (null != GameManager.AutoSearch && GameManager.AutoSearch.Path != null)
            {
                GameManager.AutoSearch.Path.FinishCallBackEvent = ptrEvent;
            }
        }
    }
}
