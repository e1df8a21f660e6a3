/*
 * A link button that shows a title's name in its table color and opens the title tips for that
 * title when clicked.
 */
using UnityEngine;
using Games.GlobeDefine;

public class TitleLinkBtn : MonoBehaviour 
{
    public UILabel m_NameLabel;

    private int m_TitleId = -1;
    private string m_TitleName = string.Empty;
    public void Init(int titleid)
    {
        Games.Table.Tab_TitleData titledata = Games.Table.TableManager.GetTitleDataByID(titleid, 0);

        // For an unknown ID the button keeps ID -1 and an empty name, and a click passes those to
        // the tips.
        if (null == titledata)
            return;

        m_TitleId = titleid;
        m_TitleName = GameManager.PlayerDataPool.TitleInfo.GetTitleName(titleid);

        m_NameLabel.text = titledata.Color + m_TitleName;
    }

    public void OnItemClick()
    {
        TitleTipsController.ShowTitleTips(m_TitleId, m_TitleName, TitleTipsController.ShowType.LinkBtn);
    }
}
