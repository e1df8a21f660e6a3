/*
 * Shows one role entry on the role choice screen with its name, level and profession, plus a
 * profession sprite that switches between normal and highlighted forms; clicks are reported to the
 * RoleChooseWindow.
 */
using UnityEngine;
using Games.Table;

public class RoleSelectItem : MonoBehaviour
{
    public UISprite sprProfession;
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel m_ProLabel;//角色职业

    private LoginData.RoleData m_roleData;
    private RoleChooseWindow m_roleChooseWindow;

    public LoginData.RoleData GetRoleData() { return m_roleData; }

    public void InitData(RoleChooseWindow roleChooseWindow, LoginData.RoleData roleData)
    {
        m_roleChooseWindow = roleChooseWindow;
        m_roleData = roleData;
        if(roleData != null)
        {
            labelName.text = roleData.name;
            labelLevel.text = Utils.GetLevelName(roleData.level) ;
            // The profession name is written only for values from YI_SHI up to but not including
            // ALL_PRO_NUM; otherwise the label keeps its earlier text.
            if (roleData.profession >= (int)Games.Item.PLAYER_PROFESSION.YI_SHI &&
                roleData.profession < (int)Games.Item.PLAYER_PROFESSION.ALL_PRO_NUM)
            {
                m_ProLabel.text = Utils.GetProfessionName(roleData.profession);
            }
        }
        else
        {
            labelName.text = string.Empty;
            labelLevel.text = string.Empty;
            m_ProLabel.text = string.Empty;
        }

        // Every init starts unhighlighted, which also sets the profession sprite.
        EnableHighlight(false);
    }

    public void EnableHighlight(bool bHighLight)
    {
        if (m_roleData != null)
        {
            SetProfessionSprite(m_roleData.profession, bHighLight);
        }
        else
        {
            // An empty entry passes -1, which SetProfessionSprite maps to the fallback sprites.
            SetProfessionSprite(-1, bHighLight);
        }
    }

    public void OnClickItem()
    {
        if (null != m_roleChooseWindow)
        {         
            m_roleChooseWindow.OnRoleSelectItemClick(this);
        }
    }

    private void SetProfessionSprite(int profession, bool bSelect)
    {
      
        Tab_ProfessionConfigAll configData = TableManager.GetProfessionConfigAllByID(profession, 0);

        // A negative profession or a missing config row falls back to fixed sprite names;
        // otherwise the config row supplies the highlighted or normal icon.
        if (profession < 0 || configData == null)
        {
            sprProfession.spriteName = bSelect ? "19" : "49";
        }
        else
        {
            sprProfession.spriteName = bSelect ? configData.SelectRoleProIconHighlight : configData.SelectRoleProIconNormal;
        }
    }
}
