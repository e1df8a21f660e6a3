/*
 * Fills the panel that shows one player's portrait, profession, name and master-and-pupil labels.
 * InitLbTags sets the portrait through SetPro, rebuilds the label grid from display-only
 * MasterLbFilterItemLogic entries, then resets the scroll view and lays out the grid. The parent
 * FindMasterAndPupilLogic is kept so the close button can hide the panel.
 */
using UnityEngine;
using Games.Table;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Chat;

public class MasterPlayerLBTagInfo : MonoBehaviour 
{
    public UISprite m_PlayerHeadSp = null;
    public UITexture m_PlayerPhoto = null;
    public UISprite m_PlayerProfession = null;
    public UILabel m_PlayerName = null;
    public UIScrollView m_ScrollRoot = null;
    public UIGrid m_LbItemsRoot = null;
    public GameObject m_LbItemRes = null;

    private FindMasterAndPupilLogic m_FindMasterAndPupilLogicIns = null;

    public void InitLbTags(MasterLbItemData info, FindMasterAndPupilLogic ins)
    {
        if (info == null || ins == null)
        {
            return;
        }

        m_FindMasterAndPupilLogicIns = ins;
        SetPro(info.m_PlayerProfession, info.m_PlayerSex, info.m_PlayerPicUrl);

        m_PlayerName.text = info.m_PlayerName;

        //刷新IDList
        Utils.CleanGrid(m_LbItemsRoot.gameObject);

        // Each slot is looked up, and ids without a table row are skipped. Names use the slot
        // index, so if only slots 0 and 2 are valid the entries are named "1000" and "1002".
        for (int i = 0; i < info.m_MasterAndPupilLbs.Length; i++)
        {
            Tab_MasterAndPupilLable tLable = 
                TableManager.GetMasterAndPupilLableByID(info.m_MasterAndPupilLbs[i], 0);
            
            if (tLable != null)
            {
                GameObject LbItemRes = AssetManager.InstantiateObjToParent(
                    m_LbItemRes, m_LbItemsRoot.gameObject.transform, (i + 100 * 10).ToString());
                if (LbItemRes != null)
                {
                    MasterLbFilterItemLogic LbItem = LbItemRes.GetComponent<MasterLbFilterItemLogic>();
                    if (null != LbItem)
                    {
                        LbItem.InitItemOnlyForShow(tLable.LbItemName);
                    }
                }
            }
        }

        // These run after every entry has been created, so the scroll view returns to its start
        // and the grid places all the new children.
        m_ScrollRoot.ResetPosition();
        m_LbItemsRoot.Reposition();
    }


    public void OnClickClosePanel()
    {
        if (m_FindMasterAndPupilLogicIns == null)
        {
            return;
        }

        m_FindMasterAndPupilLogicIns.ShowMasterLbTagInfo(false);
    }

    private void SetPro(int nProfession, int sex, string picurl)
    {
        // Professions outside 0 to 4 fall back to 0; a value of 7 or -1 shows the icon and head
        // for profession 0.
        if (nProfession < 0 || nProfession >= 5)
        {
            nProfession = 0;
        }

        m_PlayerProfession.spriteName = Utils.GetProfessionIconName(nProfession);
        m_PlayerHeadSp.spriteName = ChatTool.GetChatHeadPic(nProfession, sex);

        // The default head sprite from ChatTool is set first and stays when the picture string is
        // empty; otherwise a downloaded image is requested.
        if (picurl.Length > 0)
        {
            SetPlayerHeadPic(picurl);
        }
    }

    void SetPlayerHeadPic(string headPicName)
    {
        // The downloader singleton is created on first use and then checked again, because
        // creation may still leave it unset.
        if (AsyncImageDownload.Instance == null)
        {
            AsyncImageDownload.CreateSingleton();
        }

        if (AsyncImageDownload.Instance == null)
        {
            return;
        }
        AsyncImageDownload.Instance.LoadQcloudImage(headPicName, m_PlayerHeadSp, m_PlayerPhoto, AsyncImageDownload.LoadImageStyle.LITTLE, false);
    }
}
