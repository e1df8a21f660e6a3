/*
 * One quick-login server entry showing the server number and name, the stored role's name, level
 * and head icon, and a state badge; a click sends this object and the role guid to the
 * ServerChooseWindow.
 */
using UnityEngine;
using Games.Item;
using Games.Chat;

public class ServerListAutoLoginItem : MonoBehaviour
{
    public UILabel labelID;
    public UILabel labelName;
    public UISprite sprState;
    public UILabel labelRoleLevel;
    public UILabel labelRoleName;
    public UISprite sprRoleHead;

    private ServerChooseWindow m_serverChooseWindow;
    private ulong m_roleGuid;

    public void InitData(ServerChooseWindow parentWindow, string name, string serverPos, string serverName, UserConfigData.AccountRoleData roleData, int state)
    {
        m_serverChooseWindow = parentWindow;
        labelName.text = serverName;
        labelID.text = serverPos;
        labelRoleName.text = roleData.name;
        labelRoleLevel.text = Utils.GetLevelName(roleData.level);
        sprRoleHead.spriteName = GetHeadPic(roleData.profession, roleData.sex);
        // The guid is kept as ulong so the click can tell the window which role the entry belongs
        // to.
        m_roleGuid = (ulong)roleData.roleGuid;
        // States 1 to 3 each pick one fixed badge sprite and 0 hides the badge; any other value
        // leaves the badge as it was.
        switch (state)
        {
            case 0:
                sprState.gameObject.SetActive(false);
                break;
            case 1:
                sprState.gameObject.SetActive(true);
                sprState.spriteName = "69";
                break;
            case 2:
                sprState.gameObject.SetActive(true);
                sprState.spriteName = "70";
                break;
            case 3:
                sprState.gameObject.SetActive(true);
                sprState.spriteName = "71";
                break;
        }
    }

    public void OnClickItem()
    {
        if (null != m_serverChooseWindow)
        {
            m_serverChooseWindow.OnListAutoLoginItemClick(gameObject, m_roleGuid);
        }
    }

    /// <summary>
    /// Delegates to Utils for the head icon that matches both profession and sex.
    /// </summary>
    public string GetHeadPic(int profession, int sex)
    {
        return Utils.GetProfessionHeadIconName_MaleOrFemale(profession, sex);
    }
}
