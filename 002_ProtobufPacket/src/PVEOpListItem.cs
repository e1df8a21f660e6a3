/*
 * Fills one opponent card from a PVEData.OpponentInfo and builds its preview model under the
 * card's viewport through ObjManager.CreateFakeObj. m_bModelOver records that the list need not
 * wait for this preview any more: either the preview could not be made or the load callback ran.
 * FakeModelOver reports that flag to the list. EnableAvatar and the load callback both take the
 * model's visibility from m_bShowAvatar, and OnDestroy destroys the model along with the card.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// One opponent card in the PvP opponent list: name, level, combat value and rank of a
/// PVEData.OpponentInfo, with a preview model whose loading the list waits for before refreshing.
/// </summary>
public class PVEOpListItem : MonoBehaviour
{
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_FightPowerLabel;
    public UILabel m_RankLabel;
    public UISprite m_ProfessionIcon;
    public UIViewport m_ModelView;

    private PVEData.OpponentInfo m_Info;
    private Obj_Fake m_ModelFakeObj = null;
    private bool m_bModelOver = false;
    private bool m_bShowAvatar = true;

    /// <summary>
    /// Clones the card prefab under grid, named by its index, then activates and fills it. It
    /// returns null when grid, prefab or clone is missing. A clone without this component stays in
    /// the grid, but null is returned.
    /// </summary>
    public static PVEOpListItem CreateItem(GameObject grid, GameObject resItem, PVEData.OpponentInfo info, int index)
    {
        if (null == grid || null == resItem)
        {
            return null;
        }
        GameObject obj = AssetManager.InstantiateObjToParent(resItem, grid.transform, index.ToString());
        if (null == obj)
        {
            return null;
        }
        obj.SetActive(true);
        PVEOpListItem item = obj.GetComponent<PVEOpListItem>();
        if (null != item)
        {
            item.SetData(info);
        }
        return item;
    }

    void OnDestroy()
    {
        if (null != m_ModelFakeObj)
        {
            AssetManager.DestroyObjImmediate(m_ModelFakeObj.gameObject);
            m_ModelFakeObj = null;
        }
    }

    void SetData(PVEData.OpponentInfo info)
    {
        m_Info = info;
        m_NameLabel.text = info.name;
        m_LevelLabel.text = Utils.GetLevelName(info.level);
        m_FightPowerLabel.text = info.fightPower.ToString();
        m_RankLabel.text = info.rankPos.ToString();
        if (null != m_ProfessionIcon)
        {
            m_ProfessionIcon.spriteName = Utils.GetProfessionIconName(info.profession);
        }
        CreateModelFakeObj();
    }

    void CreateModelFakeObj()
    {
        // Reset first so the list waits for this card until one of the paths below sets it true
        // again.
        m_bModelOver = false;
        if (null == m_ModelView || null == GameManager.CurActiveScene)
        {
            // No preview can be made, so there is nothing to wait for.
            m_bModelOver = true;
            return;
        }
        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        AvatarLoadInfo loadInfo = new AvatarLoadInfo();
        // Each part id goes through GetModelID with profession and sex. The refine, polish and
        // body-colour effects go through GetEffectIdByVisual, true for the right hand and false
        // for the left; the body-colour effect uses the right-hand form.
        loadInfo.m_BodyId = Obj_Char.GetModelID(m_Info.bodyId, m_Info.profession, m_Info.sex, "Body");
        loadInfo.m_FaceId = Obj_Char.GetModelID(m_Info.faceId, m_Info.profession, m_Info.sex, "Face");
        loadInfo.m_HairId = Obj_Char.GetModelID(m_Info.hairid, m_Info.profession, m_Info.sex, "Hair");
        loadInfo.m_WeaponId = Obj_Char.GetModelID(m_Info.weaponId, m_Info.profession, m_Info.sex, "Weapon");
        loadInfo.m_TalismanId = Obj_Char.GetModelID(m_Info.talismanId, m_Info.profession, m_Info.sex, "Talisman");
        loadInfo.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(m_Info.WeaponRefineVisual, m_Info.profession, m_Info.sex, true);
        loadInfo.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(m_Info.WeaponRefineVisual, m_Info.profession, m_Info.sex, false);
        loadInfo.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(m_Info.WeaponPolishVisual, m_Info.profession, m_Info.sex, true);
        loadInfo.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(m_Info.WeaponPolishVisual, m_Info.profession, m_Info.sex, false);
        loadInfo.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(m_Info.BodyColorVisual, m_Info.profession, m_Info.sex, true);

        // The FakeObject row is chosen by profession and sex alone.
        int fakeId = Obj_Char.GetTeamPlayerFakeObjId(m_Info.profession, m_Info.sex);
        m_ModelFakeObj = ObjManager.CreateFakeObj(fakeId, loadInfo, m_Info.profession, string.Empty, m_ModelView.transform, 16, m_Info.sex,
            new Obj_Fake.OnLoadFakeObjModelOver(OnLoadFakeObjModelOver));
        // A failed creation leaves no load to wait for, so the card counts as finished.
        if (null == m_ModelFakeObj)
        {
            m_bModelOver = true;
        }
    }

    void OnLoadFakeObjModelOver()
    {
        // When the model is already held, it takes the visibility EnableAvatar last asked for.
        m_bModelOver = true;
        if (null != m_ModelFakeObj)
        {
            m_ModelFakeObj.gameObject.SetActive(m_bShowAvatar);
        }
    }

    public bool FakeModelOver()
    {
        return m_bModelOver;
    }

    /// <summary>
    /// The list shows the preview only while the card is scrolled into view.
    /// </summary>
    public void EnableAvatar(bool bEnable)
    {
        // Stored so that a load ending later applies the same choice; SetActive runs only on a
        // real change.
        m_bShowAvatar = bEnable;
        if (null != m_ModelFakeObj && m_ModelFakeObj.gameObject.activeSelf != bEnable)
        {
            m_ModelFakeObj.gameObject.SetActive(bEnable);
        }
    }
}
