/*
 * One server list entry with a number, a name, an icon badge and a text badge, the two badges set
 * independently from two state codes; clicks report the entry's GameObject to the
 * ServerChooseWindow.
 */
using UnityEngine;

public class ServerListItem : MonoBehaviour
{
    public UILabel labelID;
    public UILabel labelName;
    public UISprite sprState;
    public UILabel labelTextState;

    private ServerChooseWindow m_serverChooseWindow;

    public void InitData(ServerChooseWindow parentWindow, string name, string serverPos, int iconState, int textState)
    {
        m_serverChooseWindow = parentWindow;
        labelName.text = name;
        labelID.text = serverPos;

        // Icon states 1 to 3 map to fixed sprite names and 0 hides the badge; other values leave
        // it unchanged.
        switch (iconState)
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

        // Text states 1 to 3 each show one dictionary string and 0 hides the label; other values
        // leave it as before.
        switch (textState)
        {
            case 0:
                labelTextState.gameObject.SetActive(false);
                break;
            case 1:
                labelTextState.gameObject.SetActive(true);
                labelTextState.text = StrDictionary.GetDicByID(5120);
                break;
            case 2:
                labelTextState.gameObject.SetActive(true);
                labelTextState.text = StrDictionary.GetDicByID(5121);
                break;
            case 3:
                labelTextState.gameObject.SetActive(true);
                labelTextState.text = StrDictionary.GetDicByID(5122);
                break;
        }
    }

    public void OnClickItem()
    {
        if (null != m_serverChooseWindow)
        {
            // The window receives the GameObject itself, so it identifies the server by that
            // object.
            m_serverChooseWindow.OnListItemClick(gameObject);
        }
    }
}
