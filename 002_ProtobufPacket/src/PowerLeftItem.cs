/*
 * Shows one power-review row as a level from 1 to 5: a name from the table, a slider and a single
 * active level sprite. SetData checks the type and passes the score to SetLevel. SetLevel turns
 * the score into a level using the thresholds of that type's Tab_BePowerLevel row, then clamps it
 * and draws it.
 */
using UnityEngine;
using Games.Item;


/// <summary>
/// 开始力量检视界面每一项的显示
/// </summary>
public class PowerLeftItem : MonoBehaviour
{
    #region 成员

    public UILabel labelClass;
    public UISprite[] SpriteLevel;
	public UISlider SliderLevel;

    #endregion

    //取值范围[1,5]
    public int ItemLevel
    {
        get;
        set;
    }

    /// <summary>
    /// Nothing happens when there is no main player, or when type is outside 1..7. Every type in
    /// range goes to SetLevel in the same way.
    /// </summary>
    public void SetData(int type, int score, int level, bool setSlider = false)
    {
        if (ObjManager.MainPlayer == null)
        {

            return;

        }

        if (type > 0 && type < 8)
        {
            BePowerData.BePowerType tmpType = (BePowerData.BePowerType)type;
            switch (tmpType)
            {
                // 玩家个人资质的显示
                case BePowerData.BePowerType.BPTDEFINE_PLAYERBASE:
					int combat = score;
                    SetLevel(tmpType, combat, setSlider);
                    break;


                // 装备的战力
                case BePowerData.BePowerType.BPTDEFINE_EQUIP:
					int combat1 = score;
                    SetLevel(tmpType, combat1, setSlider);
                    break;

                // 技能的战力
                case BePowerData.BePowerType.BPTDEFINE_SKILL:
					int combat2 = score;
                    SetLevel(tmpType, combat2, setSlider);
                    break;


                // 宠物的战力
                case BePowerData.BePowerType.BPTDEFINE_FELLOW:
					int combat3 = score;
                    SetLevel(tmpType, combat3, setSlider);
                    break;


                // 法宝的战力
                case BePowerData.BePowerType.BPTDEFINE_TALISMAN:
					int combat5 = score;
                    SetLevel(tmpType, combat5, setSlider);
                    break;


                // 精灵的战力
                case BePowerData.BePowerType.BPTDEFINE_SPIRITS:
					int combat6 = score; ;
                    SetLevel(tmpType, combat6, setSlider);
                    break;

                // 天赋的战力
                case BePowerData.BePowerType.BPTDEFINE_TALENT:
					int combat7 = score;
                    SetLevel(tmpType, combat7, setSlider);
                    break;

                default:
					int combat8 = score;
                    SetLevel(tmpType, combat8, setSlider);
                    break;
            }
        }
    }
    /// <summary>
    /// 设置成星级
    /// </summary>
    /// <param name="type">对应的力量检视类型,</param>
    /// <param name="combat">对应的等级</param>
    /// <param name="setSlider">是否显示进度条</param>
    private void SetLevel(BePowerData.BePowerType type, int combat, bool setSlider)
    {
        int tmpLevel = 1;
        Games.Table.Tab_BePowerLevel tBePowerLevel = Games.Table.TableManager.GetBePowerLevelByID((int)type, 0);
        if (tBePowerLevel != null)
        {


            // The last threshold that combat reaches wins. Example: thresholds 100/200/300 with
            // levels 1/2/3 and combat 250 give level 2. Below every threshold the level stays 1.
            for (int i = 0; i < tBePowerLevel.getValueCount(); i++)
            {
                if (combat >= tBePowerLevel.GetValuebyIndex(i))
                {
                    tmpLevel = tBePowerLevel.GetLevelbyIndex(i);
                }
            }
            // labelClass is set only when a table row exists; otherwise it keeps its earlier text.
            labelClass.text = StrDictionary.GetDicByID(tBePowerLevel.DicId);
        }
        else
        {
            tmpLevel = 1;
        }

        if (tmpLevel < 1)
        {
            tmpLevel = 1;
        }


        if (tmpLevel > 5)
        {
            tmpLevel = 5;
        }

        ItemLevel = tmpLevel;

        // Each level adds 0.2 to the slider: level 3 gives 0.6 and level 5 gives 1.0.
        SliderLevel.value = 0.2f * tmpLevel;
        for (int i = 0; i < SpriteLevel.Length; i++)
        {
            // Only one sprite is active, the one at index level-1; level 3 shows SpriteLevel[2].
            if(i == tmpLevel - 1)
            {
                SpriteLevel[i].gameObject.SetActive(true);
            }
            else
            {
                SpriteLevel[i].gameObject.SetActive(false);
            }
        }
    }

}
