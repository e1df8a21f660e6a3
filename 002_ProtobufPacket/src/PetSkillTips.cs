/*
 * A popup describing one fellow skill. ShowFellowSkillTips stores the skill id and fellow in
 * static fields and asks UIManager to open the window. The open callback then reaches the instance
 * registered in Awake and runs InitFellowSkillTips with those values. UpdateFellowSkillTips
 * resolves the skill through the tables and fills the name, icon, color and a description whose
 * placeholders take values computed from the fellow's four attributes. Two buttons switch between
 * the current skill and the id from Fellow.GetFellowNextSkillId, and at most one of them is
 * visible at a time.
 */
using UnityEngine;

public class PetSkillTips : MonoBehaviour
{
    /// <summary>
    /// Together with staticSkillId, holds the values from the last ShowFellowSkillTips call until
    /// the open callback reads them; a second call before that overwrites them.
    /// </summary>
    private static Fellow staticFellow;
    public UILabel m_SkillName;
    public UILabel m_SkillDesc;
    public UISprite m_SkillIcon;
    public UISprite m_SkillColor;

    public UIButton m_NextLevelButton;
    public UIButton m_CurLevelButton;

    /// <summary>
    /// The skill and fellow being shown, kept so the level buttons can switch between this skill
    /// and its next level.
    /// </summary>
    private int m_SkillId;
    private Fellow m_Fellow;

    private static int staticSkillId = 0;
    public static void	ShowFellowSkillTips( int skillId, Fellow fellow )
    {
        PetSkillTips.staticSkillId = skillId;
        PetSkillTips.staticFellow = fellow;

        UIManager.ShowUI( UIInfo.PetSkillTips, new UIManager.OnOpenUIDelegate( OnShowFellowSkillTips ) );
    }

    private static void OnShowFellowSkillTips( bool bSuccess, object param )
    {
        // If the window failed to open, nothing is initialised.
        if ( !bSuccess )
        {
            return;
        }

        if ( PetSkillTips.Instance() != null )
        {
            PetSkillTips.Instance().InitFellowSkillTips( staticSkillId, staticFellow );
        }
    }

    private static PetSkillTips m_Instance = null;
    /// <summary>
    /// Returns the instance set in Awake and cleared in OnDestroy.
    /// </summary>
    public static PetSkillTips Instance()
    {
        return m_Instance;
    }

    private void Awake()
    {
        m_Instance = this;
    }

    private void OnDestroy()
    {
        m_Instance = null;
    }

    public void InitFellowSkillTips( int skillId, Fellow fellow )
    {
        if ( skillId == -1 )
        {
            CloseWindow();
        }

        if ( fellow == null )
        {
            CloseWindow();
        }

        m_SkillId = skillId;
        m_Fellow = fellow;

        UpdateFellowSkillTips( skillId, fellow );
        // The window always opens on the current level, so the next-level button is the one
        // offered.
        UpdateNextLevelButton( skillId, false );
    }

    public void UpdateFellowSkillTips( int skillId, Fellow fellow )
    {
        if ( fellow == null )
        {
            CloseWindow();
        }

		// Only a missing SkillEx row closes the window; a missing SkillBase, FellowSkill or
		// CommonItem row leaves the fields it would have set as they were.
		Games.Table.Tab_SkillEx tab_skillEx = Games.Table.TableManager.GetSkillExByID( skillId,0 );
        if ( tab_skillEx != null )
        {
            Games.Table.Tab_SkillBase tab_skillBase = Games.Table.TableManager.GetSkillBaseByID( tab_skillEx.SkillBaseId,0 );
            if ( tab_skillBase != null )
            {
                m_SkillName.text = tab_skillBase.Name;

                Games.Table.Tab_FellowSkill tab_fellowSkill = Games.Table.TableManager.GetFellowSkillByID( skillId,0 );
                if ( tab_fellowSkill != null )
                {
                    Games.Table.Tab_CommonItem tab_commonItem = Games.Table.TableManager.GetCommonItemByID( tab_fellowSkill.ItemId,0 );
                    if ( tab_commonItem != null )
						{
                        Games.Item.Item.SetIcon( m_SkillIcon, tab_commonItem.Atlas, tab_commonItem.Icon );
                    }

                    m_SkillColor.spriteName = Games.GlobeDefine.ItemColorStr.GetColorSprite( tab_fellowSkill.Color );

                    // #r markers in the table text become line breaks before formatting.
                    string skillDesc = tab_skillEx.SkillDesc.Replace( "#r", "\n" );
                    // Each attribute is divided by 1000, weighted by its table parameter, and the
                    // products are summed. For example, Douzhi 2000 with DouzhiParamA 0.5 and the
                    // other terms zero gives val 1.0, shown as 1.000. val2 is built the same way
                    // from the B parameters and shown with one decimal.
                    float val = fellow.GetAttr_Douzhi() / 1000f * tab_fellowSkill.DouzhiParamA + fellow.GetAttr_Jianti() / 1000f * tab_fellowSkill.JiantiParamA + fellow.GetAttr_Zhongxin() / 1000f * tab_fellowSkill.ZhongxinParamA + fellow.GetAttr_Lingdong() / 1000f * tab_fellowSkill.LingdongParamA;
                    float val2 = fellow.GetAttr_Douzhi() / 1000f * tab_fellowSkill.DouzhiParamB + fellow.GetAttr_Jianti() / 1000f * tab_fellowSkill.JiantiParamB + fellow.GetAttr_Zhongxin() / 1000f * tab_fellowSkill.ZhongxinParamB + fellow.GetAttr_Lingdong() / 1000f * tab_fellowSkill.LingdongParamB;
                    // Depending on which sums are positive, the description is formatted with both
                    // values, with val alone, or left raw; val2 is used only when val is positive
                    // too.
                    if ( val > 0f )
                    {
                        if ( val2 > 0f )
                        {
                            m_SkillDesc.text = string.Format( skillDesc, val.ToString( "F3" ), val2.ToString( "F1" ) );
                        }
                        else
                        {
                            m_SkillDesc.text = string.Format( skillDesc, val.ToString( "F3" ) );
                        }
                    }
                    else
                    {
                        m_SkillDesc.text = skillDesc;
                    }
                }
            }
        }
        else
        {
            CloseWindow();
        }
    }

    public void UpdateNextLevelButton( int skillId, bool isDisplayingwNext )
    {
        // -1 from GetFellowNextSkillId means there is no next level, so both buttons are hidden.
        int nextSkillId = Fellow.GetFellowNextSkillId( skillId );
        if ( nextSkillId == -1 )
        {
            m_CurLevelButton.gameObject.SetActive( false );
            m_NextLevelButton.gameObject.SetActive( false );
            return;
        }

        // While the next level is shown, only the button back to the current level is visible, and
        // the reverse when the current level is shown.
        if ( isDisplayingwNext )
        {
            m_CurLevelButton.gameObject.SetActive( true );
            m_NextLevelButton.gameObject.SetActive( false );
        }
        else
        {
            m_CurLevelButton.gameObject.SetActive( false );
            m_NextLevelButton.gameObject.SetActive( true );
        }
    }

    public void CloseWindow()
    {
        UIManager.CloseUI( UIInfo.PetSkillTips );
    }

    public void OnClickNextLevel()
    {
        // The next level is displayed, but m_SkillId keeps the current id so OnClickCurLevel can
        // return to it and the button check still uses the current skill.
        int nextSkillId = Fellow.GetFellowNextSkillId( m_SkillId );
        UpdateFellowSkillTips( nextSkillId, m_Fellow );
        UpdateNextLevelButton( m_SkillId, true );
    }

    public void OnClickCurLevel()
    {
        UpdateFellowSkillTips( m_SkillId, m_Fellow );
        UpdateNextLevelButton( m_SkillId, false );
    }
}
