/*
 * A skill slot on the pet tips. Init_Skill resolves a skill id through the SkillEx, SkillBase,
 * FellowSkill and CommonItem tables to show an icon, a color frame and a level label. It keeps the
 * id and fellow so a click opens PetSkillTips for them. Init_Empty hides everything and sets the
 * id to -1, which OnClickSkill treats as no skill.
 */
using UnityEngine;

public class PetSkillItem : MonoBehaviour
{
    public UISprite m_SkillIcon;
    public UISprite m_SkillColor;
    public UILabel m_LevelLable;

    private Fellow	m_Fellow;
    /// <summary>
    /// -1 means no skill; clicks are ignored until a real id and a fellow are set.
    /// </summary>
    private int		m_SkillId = -1;

    public void Init_Empty()
    {
        m_SkillId = -1;
        m_SkillIcon.gameObject.SetActive( false );
        m_SkillColor.gameObject.SetActive( false );
        m_LevelLable.gameObject.SetActive( false );
    }

    public void Init_Skill( int skillid, Fellow fellow )
    {
        if ( skillid == -1 )
        {
            Init_Empty();
        }

        m_Fellow = fellow;
        m_SkillId = skillid;

		// Each table lookup must succeed before the next one runs; if any returns null, the
		// sprites and label keep their earlier state.
		Games.Table.Tab_SkillEx tab_skillEx = Games.Table.TableManager.GetSkillExByID( skillid,0 );
        if ( tab_skillEx != null )
        {
            Games.Table.Tab_SkillBase tab_skillBase = Games.Table.TableManager.GetSkillBaseByID( tab_skillEx.SkillBaseId,0 );
            if ( tab_skillBase != null )
            {
                Games.Table.Tab_FellowSkill tab_fellowSkill = Games.Table.TableManager.GetFellowSkillByID( skillid,0 );
                if ( tab_fellowSkill != null )
                {
                    Games.Table.Tab_CommonItem tab_commonItem = Games.Table.TableManager.GetCommonItemByID( tab_fellowSkill.ItemId,0 );
                    if ( tab_commonItem != null )
					{
                        // The icon comes from the common item that the fellow skill row points to;
                        // the skill base row only gates whether anything is shown.
                        Games.Item.Item.SetIcon( m_SkillIcon, tab_commonItem.Atlas, tab_commonItem.Icon );
                        m_SkillIcon.gameObject.SetActive( true );
                    }

                    // The frame sprite is picked from the fellow skill's Color value.
                    m_SkillColor.spriteName = Games.GlobeDefine.ItemColorStr.GetColorSprite( tab_fellowSkill.Color );
                    m_SkillColor.gameObject.SetActive( true );

                    // The level label is a client dictionary string formatted with the fellow
                    // skill's Level.
                    m_LevelLable.text = StrDictionary.GetClientDictionaryString( "#{161}", tab_fellowSkill.Level );
                    m_LevelLable.gameObject.SetActive( true );
                }
            }
        }
    }

    public void OnClickSkill()
    {
        if ( m_SkillId != -1 && m_Fellow != null )
        {
            PetSkillTips.ShowFellowSkillTips( m_SkillId, m_Fellow );
        }
    }
}
