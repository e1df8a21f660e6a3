/*
 * Shows one psychic entry with an icon, level and colour from its Tab_PsychicAttr row, and passes
 * clicks to PsychicWindow.
 */
using UnityEngine;
using Games.Item;
using Games.Table;
using Games.Psychic;

public class PsychicItem : MonoBehaviour
{
    public UISprite m_PsychicIcon;                  //心法icon
    public GameObject m_ChoosePic;                  //心法选择图标
    public UILabel m_LevelLabel;                    //心法等级
    public UISprite m_PsychicColor;                 //心法颜色

    private Psychic m_Psychic;                      //心法实例
    private bool m_bChoose;

    public void Init(Psychic psychic)
    {
        if (psychic == null || !psychic.IsValid())
        {
            return;
        }

        Tab_PsychicAttr tdata = TableManager.GetPsychicAttrByID(psychic.DataId, 0);
        if (tdata == null)
        {
            return;
        }

        // m_Psychic is stored only after the psychic is valid and its table row is found.
        m_Psychic = psychic;

        Item.SetIcon(m_PsychicIcon, tdata.Atlas, tdata.Icon);
        m_ChoosePic.SetActive(false);
        m_LevelLabel.text = tdata.Level.ToString();
        m_PsychicColor.spriteName = PsychicTool.GetPsychicColorStr(tdata.Color);
        m_bChoose = false;
    }

    public void OnItemClick()
    {
        if (PsychicWindow.Instance() != null)
        {
            // If Init never succeeded, m_Psychic is null when it is passed here.
            PsychicWindow.Instance().HandlePsychicItemClick(m_Psychic);
        }
    }
}
