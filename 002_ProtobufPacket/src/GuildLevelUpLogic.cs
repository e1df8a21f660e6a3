/*
 * Shows the guild level-up confirmation window. On each enable, it fills the fund label from the
 * guild's vitality and looks up the member cap for the current and next level in the guild level
 * table. The level-up button requests level GuildLevel+1 through the main player and closes the
 * window only when that call returns true.
 */
using UnityEngine;
using Games.GlobeDefine;

public class GuildLevelUpLogic : MonoBehaviour
{
    public UILabel m_GuildFundLabel;
    public UILabel m_GuildMemberMaxBeforeLabel;
    public UILabel m_GuildMemberMaxAfterLabel;
    public UILabel m_GuildNewActivityLabel;
    public UILabel m_GuildWelfareBeforeLabel;
    public UILabel m_GuildWelfareAfterLabel;

	void OnEnable ()
	{
	    m_GuildFundLabel.text = GameManager.PlayerDataPool.GuildInfo.GuildVitality.ToString();
		UpdateGuildChangedNextLevel();
	}

    void UpdateGuildChangedNextLevel()
    {
        m_GuildNewActivityLabel.text = string.Empty;
        m_GuildWelfareBeforeLabel.text = string.Empty;
        m_GuildWelfareAfterLabel.text = string.Empty;

        // Both rows are looked up with 0 as the second argument. If either row is missing, for
        // example when there is no entry for GuildLevel+1, both member-cap labels keep their
        // previous text.
        Games.Table.Tab_GuildLevelAttr curLevelAttr = Games.Table.TableManager.GetGuildLevelAttrByID(GameManager.PlayerDataPool.GuildInfo.GuildLevel, 0);
        Games.Table.Tab_GuildLevelAttr nextLevelAttr = Games.Table.TableManager.GetGuildLevelAttrByID(GameManager.PlayerDataPool.GuildInfo.GuildLevel + 1, 0);
        if (curLevelAttr != null && nextLevelAttr != null)
        {
            m_GuildMemberMaxBeforeLabel.text = curLevelAttr.MaxMemberCount.ToString();
            m_GuildMemberMaxAfterLabel.text = nextLevelAttr.MaxMemberCount.ToString();
        }
    }

	public void OnClickCloseWndBtn ()
	{
		gameObject.SetActive(false);
	}

	public void OnClickLevelUpBtn ()
	{
		if ( null != ObjManager.MainPlayer &&
		     ObjManager.MainPlayer.ReqGuildLevelUp(GameManager.PlayerDataPool.GuildInfo.GuildLevel+1))
		{
			OnClickCloseWndBtn();
		}
	}
}
