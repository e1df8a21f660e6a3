/*
 * One colour choice in the auto-pickup settings: selecting it reports its type and index to the
 * owning AutoPlaySettingController and switches its background sprite, and ReSetBackGround
 * restores the unselected sprite.
 */
using UnityEngine;
using Games.GlobeDefine;

public class AutoPickupColorItem : MonoBehaviour {

    public enum PickupItemTypeSet
    {
        PickupItemTypeSet_Invalid = 0,
        PickupItemTypeSet_Equip = 1,
        PickupItemTypeSet_Drug = 2,
        PickupItemTypeSet_Material = 3,
        PickupItemTypeSet_Ohter = 4
    };

    public UISprite m_BackGround;
    private int mIndex;
    private PickupItemTypeSet mType;
    private AutoPlaySettingController mAutoPlayerSetting;
    public void InitData(int index , PickupItemTypeSet type, AutoPlaySettingController ins)
    {
        m_BackGround.spriteName = "14";
        mIndex = index;
        mType = type;
        mAutoPlayerSetting = ins;
    }

    public void OnClickSelect()
    {
        // InitData must run first, since it stores the controller used here.
        mAutoPlayerSetting.ColorBeSelect(mType, mIndex);
        m_BackGround.spriteName = "13";
    }

    public void ReSetBackGround()
    {
        m_BackGround.spriteName = "14";
    }
}
