/*
 * Runs a pet illusion panel: the main fellow comes from PetController's current selection, and the
 * material is either another fellow or an illusion item from the backpack. Both are shown as fake
 * 3D preview objects, and packets are sent to change or reset the main fellow's look. OnEnable
 * subscribes to the fellow-click delegate and clears all selections, and OnDisable unsubscribes
 * and destroys both previews. The material picker runs in order: InitMaterialPetList builds hidden
 * rows, UpdateMaterialPetList fills them and clicks the first, the click handlers store a pending
 * material, and OnClickChoseMaterialOK commits its icon. The illusion request passes through a
 * confirm box, then a silver check, before OnClickIllusionOk sends it.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using System.Collections.Generic;
using UnityEngine;

public class PetWindow_IllusionCommon : MonoBehaviour
{
    /// <summary>
    /// OnClickIllusionOk casts these values to int and sends them as illusionType, so FELLOW must
    /// stay 0 and ITEM must stay 1.
    /// </summary>
    public enum MATERIAL_TYPE
    {
        FELLOW = 0,
        ITEM
    }
    /// <summary>
    /// Pairs the first Item seen for a DataID with the stack count summed over all of its stacks.
    /// Because it is a struct, UpdateMaterialPetList has to write the changed copy back into the
    /// dictionary.
    /// </summary>
    public struct ItemInfo
    {
        public Games.Item.Item item;
        public int num;
        public ItemInfo(Games.Item.Item _item, int _count)
        {
            this.item = _item;
            this.num = _count;
        }
    }
    public UISprite m_MainIllusionFellow;
    public UISprite m_MaterialIllusionFellow;
    public UISprite m_MaterialIllusionItem;
    public UILabel m_IllusionDescLabel;

    /// <summary>
    /// Scene-wide names for the two previews: the first holds the main fellow and the second holds
    /// the material. Creating and destroying always happen by these names.
    /// </summary>
    public static string FAKEOBJ_NAME = "petillusioncommon_fakeobj1";
    public static string FAKEOBJ_NAME2 = "petillusioncommon_fakeobj2";

    public GameObject m_IllusionMaterialWndFellowObject;
    public UIPanel m_MaterialWndFellowListPanel;
    public UIGrid m_MaterialWndFellowListGrid;
    public UIScrollView m_MaterialWndFellowListScorllView;
    public PetMaterailListItem m_MaterialFellowListItem;

    public SpinWithMouse m_FakeObjSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;

    public SpinWithMouse m_FakeObjSpin2;

    public UIViewport m_ModelView;

    /// <summary>
    /// These three selections plus m_CurSelectMaterialType are the state that every click handler
    /// reads. OnEnable, CleanMaterialItem and a sent illusion packet reset the material part.
    /// </summary>
    private Fellow m_CurSelectMainFellow = null;
    private Fellow m_CurSelectMaterialFellow = null;
    private Games.Item.Item m_CurSelectMaterialItem = null;

    private MATERIAL_TYPE m_CurSelectMaterialType = MATERIAL_TYPE.FELLOW;

    private Obj_Fake m_FakeObj = null;
    private Obj_Fake m_FakeObj2 = null;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null before the first Awake and
    /// after destruction.
    /// </summary>
    private static PetWindow_IllusionCommon m_Instance;
    /// <summary>
    /// The setter only stores the value. The list methods and click handlers read it at call time,
    /// so the picker rows are rebuilt only when InitMaterialPetList runs again.
    /// </summary>
    public MATERIAL_TYPE CurSelectMaterialType
    {
        get { return m_CurSelectMaterialType; }
        set { m_CurSelectMaterialType = value; }
    }
    #region Common
    public static PetWindow_IllusionCommon Instance()
    {
        return m_Instance;
    }
    void Awake()
    {
        m_Instance = this;
    }
    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so enabling the panel repeatedly does not
        // stack up duplicate handlers.
        PetController.delFellowClick += OnSelectFellow;
        m_MaterialPetObjects.Clear();
        m_MaterialItemObjects.Clear();
        m_CurSelectMainFellow = null;
        m_CurSelectMaterialType = MATERIAL_TYPE.FELLOW;
        m_CurSelectMaterialFellow = null;
        m_CurSelectMaterialItem = null;
        m_MainIllusionFellow.gameObject.SetActive(false);
        m_MaterialIllusionItem.gameObject.SetActive(false);
        m_MaterialIllusionFellow.gameObject.SetActive(false);
        // Picks up whatever fellow PetController already has selected, so the main slot is filled
        // right away instead of waiting for a click.
        OnSelectFellow();
    }

    void OnDisable()
    {
        PetController.delFellowClick -= OnSelectFellow;

        // The scene can already be gone during teardown; without this check the preview cleanup
        // would dereference null.
        if (GameManager.CurActiveScene != null)
        {
            GameManager.CurActiveScene.DestroyFakeObj(FAKEOBJ_NAME);
            GameManager.CurActiveScene.DestroyFakeObj(FAKEOBJ_NAME2);
        }
    }

    void OnDestroy()
    {
        m_Instance = null;
    }
    #endregion

    #region 幻化Material
    /// <summary>
    /// Pooled row components for the picker grid. Only the list that matches the current material
    /// type is built and used.
    /// </summary>
    private List<PetMaterailListItem> m_MaterialPetObjects = new List<PetMaterailListItem>();
    private List<ItemMaterailListItem> m_MaterialItemObjects = new List<ItemMaterailListItem>();
    public void InitMaterialPetList()
    {
        // Removes the previous rows first, so switching material type or reopening the picker does
        // not leave stale rows in the grid.
        Utils.CleanGrid(m_MaterialWndFellowListGrid.gameObject);
        if (m_CurSelectMaterialType == MATERIAL_TYPE.FELLOW)
        {
            if (m_MaterialPetObjects == null)
                return;

            m_MaterialPetObjects.Clear();
            // Fellow mode always creates 20 hidden rows named "1000" to "1019".
            // UpdateMaterialPetList then fills at most that many fellows.
            for (int i = 0; i < 20; ++i)
            {
                GameObject obj = AssetManager.InstantiateObjToParent(m_MaterialFellowListItem.gameObject, m_MaterialWndFellowListGrid.gameObject.transform, (i + 1000).ToString());
                if (obj != null)
                {
                    obj.gameObject.SetActive(false);
                    PetMaterailListItem item = obj.GetComponent<PetMaterailListItem>();
                    if (item != null)
                    {
                        m_MaterialPetObjects.Add(item);
                    }
                }
            }
        }
        else if (m_CurSelectMaterialType == MATERIAL_TYPE.ITEM)
        {
            if (m_MaterialItemObjects == null)
                return;

            m_MaterialItemObjects.Clear();
            // Used only to count distinct illusion item DataIDs, so there is one row per kind. For
            // example, two stacks of DataID A and one stack of B give 2 rows.
            Dictionary<int, int> tmp = new Dictionary<int, int>();
            for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; ++i)
            {
                Games.Item.Item item = GameManager.PlayerDataPool.BackPack.GetItem(i);
                if (item == null || !item.IsValid() || !item.IsIllusionItem())
                    continue;

                if (!tmp.ContainsKey(item.DataID))
                    tmp.Add(item.DataID, 0);
            }
            for (int i = 0; i < tmp.Count; ++i)
            {                
                GameObject obj = AssetManager.InstantiateObjToParent(m_MaterialFellowListItem.gameObject, m_MaterialWndFellowListGrid.gameObject.transform, (i + 1000).ToString());
                if (obj != null)
                {
                    obj.gameObject.SetActive(false);
                    ItemMaterailListItem item = obj.GetComponent<ItemMaterailListItem>();
                    if (item != null)
                    {
                        m_MaterialItemObjects.Add(item);
                    }
                }
            }
        }
        else
        {
            return;
        }

        m_MaterialWndFellowListGrid.Reposition();
    }

    /// <summary>
    /// Clears the highlight on every row of the active list. Both material click handlers call it
    /// before recording a new choice, so at most one row looks selected.
    /// </summary>
    public void UnChooseMaterialPetList()
    {
        if (m_CurSelectMaterialType == MATERIAL_TYPE.FELLOW)
        {
            if (m_MaterialPetObjects == null)
                return;

            for (int i = 0; i < m_MaterialPetObjects.Count; ++i)
            {
                PetMaterailListItem obj = m_MaterialPetObjects[i];
                if (null != obj)
                {
                    obj.UnChoose();
                }
            }
        }
        else if (m_CurSelectMaterialType == MATERIAL_TYPE.ITEM)
        {
            if (m_MaterialItemObjects == null)
                return;

            for (int i = 0; i < m_MaterialItemObjects.Count; ++i)
            {
                ItemMaterailListItem obj = m_MaterialItemObjects[i];
                if (null != obj)
                {
                    obj.UnChoose();
                }
            }
        }
        else
        {
            return;
        }

        m_MaterialWndFellowListGrid.repositionNow = true;
    }

    /// <summary>
    /// Fills the rows built by InitMaterialPetList and must run after it, since it only indexes
    /// existing rows. The first row it fills is clicked in code, which sets an initial material.
    /// </summary>
    public void UpdateMaterialPetList()
    {
        bool bFirstChoose = false;

        if (m_CurSelectMaterialType == MATERIAL_TYPE.FELLOW)
        {
            if (m_MaterialPetObjects == null)
                return;

            int i = 0;
            List<Fellow> fellowlist = GameManager.PlayerDataPool.FellowPack.GetSortList();
            // j walks the sorted fellow list and i counts filled rows. The loop stops when either
            // the fellows or the 20 rows run out.
            for (int j = 0; j < fellowlist.Count && i < m_MaterialPetObjects.Count; ++j)
            {
                Fellow fellow = fellowlist[j];
                if (fellow != null && fellow.IsValid())
                {
                    // Skipping the main fellow keeps it from being offered as its own material. A
                    // skipped fellow uses no row, so i does not advance.
                    if (m_CurSelectMainFellow != null && fellow.Guid == m_CurSelectMainFellow.Guid)//选中的主宠物不显示在宠物列表中
                        continue;

                    PetMaterailListItem obj = m_MaterialPetObjects[i++];
                    if (null != obj)
                    {
                        obj.Init(fellow);

                        if (!bFirstChoose)
                        {
                            bFirstChoose = true;
                            obj.OnClickMaterialListItem();
                        }
                    }
                }
            }

            // No row was filled, so the material preview spinner is hidden rather than left
            // showing an old model.
            if (i <= 0)
            {
                this.m_FakeObjSpin2.gameObject.SetActive(false);
            }
        }
        else if (m_CurSelectMaterialType == MATERIAL_TYPE.ITEM)
        {
            if (m_MaterialItemObjects == null)
                return;

            // Merges backpack stacks by DataID. For example, stacks of 3 and 2 of the same DataID
            // become one entry with num 5, whose item is the first stack found.
            Dictionary<int, ItemInfo> tmp = new Dictionary<int, ItemInfo>();
            for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; ++i)
            {
                Games.Item.Item item = GameManager.PlayerDataPool.BackPack.GetItem(i);
                if (item == null || !item.IsValid() || !item.IsIllusionItem())
                    continue;

                if (tmp.ContainsKey(item.DataID))
                {
                    ItemInfo info = tmp[item.DataID];
                    info.num += item.StackCount;
                    tmp[item.DataID] = info;
                }
                else
                {
                    tmp.Add(item.DataID, new ItemInfo(item, item.StackCount));
                }
            }

            int index = 0;
            // Rows follow the dictionary's enumeration order. Any entries beyond the number of
            // built rows are dropped by the break.
            foreach (var ite in tmp)
            {
                if (index >= m_MaterialItemObjects.Count)
                    break;

                ItemMaterailListItem obj = m_MaterialItemObjects[index++];
                if (null != obj)
                {
                    obj.Init(ite.Value.item, ite.Value.num);
                    if (!bFirstChoose)
                    {
                        bFirstChoose = true;
                        obj.OnClickMaterialListItem();
                    }
                }
            }

            if (index <= 0)
            {
                this.m_FakeObjSpin2.gameObject.SetActive(false);
            }
        }
        else
        {
            return;
        }

        m_MaterialWndFellowListGrid.repositionNow = true;
        // Scrolls back to the start so the auto-selected first row is in view.
        m_MaterialWndFellowListScorllView.ResetPosition();
    }
    #endregion

    /// <summary>
    /// Also serves as the delegate handler for fellow clicks. If PetController or its selection is
    /// null, the previous main fellow and preview stay as they are.
    /// </summary>
    public void OnSelectFellow()
    {
        if (PetController.Instance() != null)
        {
            Fellow fellow = PetController.Instance().m_CurSelectFellow;
            if (fellow != null)
            {
                m_MainIllusionFellow.gameObject.SetActive(true);
                m_CurSelectMainFellow = fellow;

                fellow.SetIcon(m_MainIllusionFellow);//默认图标

                ShowMainFellow(fellow);
            }
        }
    }

    private void ShowMainFellow(Fellow fellow)
    {
        if (fellow == null)
            return;

        AvatarLoadInfo info = new AvatarLoadInfo();
        // The model id takes star level and the current illusion ID and level, so the preview
        // shows the fellow's current look rather than its base model.
        info.m_BodyId = Fellow.GetFellowModleId(fellow.DataId, fellow.StarLevel, fellow.IllusionID, fellow.IllusionLv);
        int id = fellow.GetFakeObjId();

        // Destroys the old preview before creating one with the same name, so only one main
        // preview exists.
        ObjManager.DestroyFakeObj(PetWindow_IllusionCommon.FAKEOBJ_NAME);
        // Passes a null parent, unlike the material preview, which is parented under m_ModelView.
        // Its screen area is then set from the two corner transforms.
        m_FakeObj = ObjManager.CreateFakeObj(id, info, -1, FAKEOBJ_NAME, null, 16, -1);
        if (m_FakeObj != null && null != GameManager.CurActiveScene)
        {
            m_FakeObjSpin.target = m_FakeObj.transform;

            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);            
        }
    }

    /// <summary>
    /// Opens the picker and builds its rows before filling them, which is the order
    /// UpdateMaterialPetList needs.
    /// </summary>
    public void OnClickAddPetMaterialPet()
    {
        m_IllusionMaterialWndFellowObject.SetActive(true);
        InitMaterialPetList();
        UpdateMaterialPetList();
    }

    /// <summary>
    /// Ignored in item mode. UnChooseMaterialPetList runs before the null check, so even a null
    /// fellow clears the row highlights.
    /// </summary>
    public void OnClickPetMaterialItem(Fellow fellow)
    {
        if (m_CurSelectMaterialType != MATERIAL_TYPE.FELLOW)
            return;

        UnChooseMaterialPetList();

        if (fellow == null)
            return;

        if (GameManager.CurActiveScene == null)
            return;

        m_CurSelectMaterialFellow = fellow;

        // The viewport renders through the UI camera, so the scene must exist before this line.
        // That is why the null check comes first.
        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();


        AvatarLoadInfo info = new AvatarLoadInfo();
        info.m_BodyId = Fellow.GetFellowModleId(fellow.DataId, fellow.StarLevel, fellow.IllusionID, fellow.IllusionLv);
        int id = fellow.GetFakeObjId();

        ObjManager.DestroyFakeObj(PetWindow_IllusionCommon.FAKEOBJ_NAME2);
        // Parented under m_ModelView, so DeletePreviewFellow can remove it by clearing that
        // transform's children.
        m_FakeObj2 = ObjManager.CreateFakeObj(id, info, -1, FAKEOBJ_NAME2, m_ModelView.transform, 16);

        if (m_FakeObj2 != null)
        {
            m_FakeObjSpin2.target = m_FakeObj2.transform;
            m_FakeObjSpin2.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Walks children from the last index down. DestroyImmediate detaches a child at once, and
    /// going backward keeps the remaining indices valid.
    /// </summary>
    public void DeletePreviewFellow()
    {
        int countTrans = m_ModelView.transform.childCount;
        for (int i = countTrans - 1; i >= 0; --i)
        {
            if (m_ModelView.transform.GetChild(i))
            {
                GameObject.DestroyImmediate(m_ModelView.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Cancelling the picker drops the pending material and its slot icon, along with the preview.
    /// </summary>
    public void OnClickAddPetMaterialPetClose()
    {
        DeletePreviewFellow();

        m_CurSelectMaterialFellow = null;
        m_MaterialIllusionFellow.gameObject.SetActive(false);
        m_CurSelectMaterialItem = null;
        m_MaterialIllusionItem.gameObject.SetActive(false);

        m_IllusionMaterialWndFellowObject.SetActive(false);
    }

    /// <summary>
    /// Ignored in fellow mode. The item is stored before the null and table checks, so a failed
    /// lookup still leaves it selected without a new preview.
    /// </summary>
    public void OnClickItemMaterialItem(Games.Item.Item item)
    {
        if (m_CurSelectMaterialType != MATERIAL_TYPE.ITEM)
            return;

        UnChooseMaterialPetList();

        if (GameManager.CurActiveScene == null)
            return;

        m_CurSelectMaterialItem = item;

        int modelId = 0;

        AvatarLoadInfo info = new AvatarLoadInfo();
        if (m_CurSelectMaterialItem == null)
            return;
        Tab_IllusionItem illusionItemTab = TableManager.GetIllusionItemByID(m_CurSelectMaterialItem.DataID, 0);
        if (illusionItemTab == null)
            return;
        // The preview body comes from the table's IllusionID and IllusionLevel, with -1 passed for
        // the illusion arguments.
        info.m_BodyId = Fellow.GetFellowModleId(illusionItemTab.IllusionID, illusionItemTab.IllusionLevel, -1, -1);
        Tab_FellowAttr fellowAtrrTab = TableManager.GetFellowAttrByID(illusionItemTab.IllusionID, 0);
        if (fellowAtrrTab == null)
            return;
        // The table level picks the model. For example, a level of 9 or higher uses NewFakeObjId,
        // and 8 uses FakeObjId.
        if (illusionItemTab.IllusionLevel >= 9)
        {
            modelId = fellowAtrrTab.NewFakeObjId;
        }
        else
        {
            modelId = fellowAtrrTab.FakeObjId;
        }

        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        ObjManager.DestroyFakeObj(PetWindow_IllusionCommon.FAKEOBJ_NAME2);
        m_FakeObj2 = ObjManager.CreateFakeObj(modelId, info, -1, FAKEOBJ_NAME2, m_ModelView.transform, 16);

        if (m_FakeObj2 != null)
        {
            m_FakeObjSpin2.target = m_FakeObj2.transform;
            m_FakeObjSpin2.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Commits the pending material. The slot icon for the active type is shown only if something
    /// was picked, but the picker always closes in either mode.
    /// </summary>
    public void OnClickChoseMaterialOK()
    {
        DeletePreviewFellow();

        if (m_CurSelectMaterialType == MATERIAL_TYPE.FELLOW)
        {
            if (m_CurSelectMaterialFellow != null)
            {
                m_CurSelectMaterialFellow.SetIcon(m_MaterialIllusionFellow);//默认图标
                m_MaterialIllusionFellow.gameObject.SetActive(true);
            }
        }
        else if (m_CurSelectMaterialType == MATERIAL_TYPE.ITEM)
        {
            if (m_CurSelectMaterialItem != null)
            {
                m_CurSelectMaterialItem.SetIcon(m_MaterialIllusionItem);
                m_MaterialIllusionItem.gameObject.SetActive(true);
            }
        }
        else
        {
            return;
        }

        m_IllusionMaterialWndFellowObject.SetActive(false);

        if (null != GameManager.CurActiveScene)
        {
            // Destroys the material preview by name as well, in addition to clearing the viewport
            // children above.
            GameManager.CurActiveScene.DestroyFakeObj(FAKEOBJ_NAME2);
        }
    }

    #region 幻化Common
    /// <summary>
    /// The checks run in order, and the first failure shows its notice and stops. Passing every
    /// check only opens a confirm box; nothing is sent yet.
    /// </summary>
    public void OnClickIllusion()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        if (!GlobeVar._GameConfig.m_bOpenPetIllusion || ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_iOpenPetIlluionLv)
        {
            Utils.CentreNotice("#{8014}");  //功能未开放
            return;
        }
        if (m_CurSelectMainFellow == null)
        {
            Utils.CentreNotice("#{8015}");  //请选择主宠物
            return;
        }
        if (m_CurSelectMainFellow.Called)
        {
            Utils.CentreNotice("#{8016}");  //该宠物已被召唤
            return;
        }
        // The main fellow needs star level 9 or higher. For example, 8 is rejected here.
        if (m_CurSelectMainFellow.StarLevel < 9)
        {
            Utils.CentreNotice("#{8017}");  //该宠物星级不满足幻化要求
            return;
        }
        Tab_FellowAttr mainTab = TableManager.GetFellowAttrByID(m_CurSelectMainFellow.DataId, 0);
        if (mainTab == null)
            return;
        // The main fellow's table flag is IsIllusioned, while the material fellow below is checked
        // with IsIllusion. A missing table row returns with no notice.
        if (mainTab.IsIllusioned == 0)
        {
            Utils.CentreNotice("#{8020}");  //该宠物不能被幻化
            return;
        }
        if (m_CurSelectMaterialType == MATERIAL_TYPE.FELLOW)
        {
            if (m_CurSelectMaterialFellow == null)
            {
                Utils.CentreNotice("#{8019}");  //请选择材料宠物
                return;
            }
            Tab_FellowAttr materialTab = TableManager.GetFellowAttrByID(m_CurSelectMaterialFellow.DataId, 0);
            if (materialTab == null)
                return;
            if (materialTab.IsIllusion == 0)
            {
                Utils.CentreNotice("#{8020}");  //该宠物不可幻化
                return;
            }
            if (m_CurSelectMaterialFellow.Called)
            {
                Utils.CentreNotice("#{8021}");  //幻化结果宠物已被召唤
                return;
            }
            // Compares against the main fellow's current look (its illusion ID if it has one),
            // which blocks picking the look it already has.
            if (GetFellowCurDataID(m_CurSelectMainFellow) == m_CurSelectMaterialFellow.DataId)
            {
                Utils.CentreNotice("#{8044}");  //不可直接将当前外形再次幻化成当前外形，请取消当前外形后再幻化
                return;
            }
            string alert = StrDictionary.GetClientDictionaryString("#{8008}", 100000);
            // OK goes to DoIllusionCheckStep, which checks the silver cost before the packet is
            // built.
            MessageBoxController.OpenOKCancelBox(alert, "", new MessageBoxController.OnOKClick(DoIllusionCheckStep), null);
        }
        else if (m_CurSelectMaterialType == MATERIAL_TYPE.ITEM)
        {
            if (m_CurSelectMaterialItem == null)
            {
                Utils.CentreNotice("#{8023}");  //请选择幻化石
                return;
            }
            Tab_IllusionItem itemTab = TableManager.GetIllusionItemByID(m_CurSelectMaterialItem.DataID, 0);
            if (itemTab == null)
                return;
            if (GetFellowCurDataID(m_CurSelectMainFellow) == itemTab.IllusionID)
            {
                Utils.CentreNotice("#{8044}");  //不可直接将当前外形再次幻化成当前外形，请取消当前外形后再幻化
                return;
            }
            string alert = StrDictionary.GetClientDictionaryString("#{8043}", 100000);
            MessageBoxController.OpenOKCancelBox(alert, "", new MessageBoxController.OnOKClick(DoIllusionCheckStep), null);
        }
    }

    /// <summary>
    /// Returns IllusionID only when both IllusionID and IllusionLv are set. For example, IllusionID
    /// 5 with IllusionLv -1 returns DataId, and a null fellow returns -1.
    /// </summary>
    private int GetFellowCurDataID(Fellow rFellow)
    {
        if (rFellow != null)
        {
            if (rFellow.IllusionID != -1 && rFellow.IllusionLv != -1)
            {
                return rFellow.IllusionID;
            }
            else
            {
                return rFellow.DataId;
            }
        }

        return -1;
    }

    void DoIllusionCheckStep()
    {
        // Matches the amount passed into the confirm text in OnClickIllusion. TryCostSilver calls
        // OnClickIllusionOk only as its success callback.
        int nCostSilver = 100000;
        MessageBoxController.TryCostSilver(nCostSilver, OnClickIllusionOk, null);
    }

    /// <summary>
    /// Checks the selections again, because they can change or be cleared between the confirm box
    /// and this callback.
    /// </summary>
    public void OnClickIllusionOk()
    {
        if (m_CurSelectMainFellow == null)
            return;

        CG_ILLUSION_FELLOW_PAK packet = new CG_ILLUSION_FELLOW_PAK();
        packet.data.illusionType = (int)m_CurSelectMaterialType;
        packet.data.mainFellowGuid = m_CurSelectMainFellow.Guid;
        if (m_CurSelectMaterialType == MATERIAL_TYPE.FELLOW)
        {
            if (m_CurSelectMaterialFellow != null)
            {
                packet.data.materialGuid = m_CurSelectMaterialFellow.Guid;
            }
            else
            {
                return;
            }
        }
        else if (m_CurSelectMaterialType == MATERIAL_TYPE.ITEM)
        {
            if (m_CurSelectMaterialItem != null)
            {
                // In item mode this sends the Guid of the Item stored on selection. From the
                // picker, that is the first stack ItemInfo kept for its DataID.
                packet.data.materialGuid = m_CurSelectMaterialItem.Guid;
            }
            else
            {
                return;
            }
        }
        else
        {
            return;
        }
        packet.SendPacket();

        // Clears the material after sending so a second click cannot reuse it. The main fellow
        // stays selected.
        m_CurSelectMaterialFellow = null;
        m_MaterialIllusionFellow.gameObject.SetActive(false);
        m_CurSelectMaterialItem = null;
        m_MaterialIllusionItem.gameObject.SetActive(false);
    }

    public void OnClickOpenDesc()
    {
        if (PetController.Instance() != null)
        {
            PetController.Instance().ShowExplain("", StrDictionary.GetClientDictionaryString("#{8089}"));
        }
    }
    #endregion

    #region 取消幻化
    /// <summary>
    /// Unlike OnClickIllusion, this checks only the open flag and not the player level. The confirm
    /// text names the reset item from its table entry.
    /// </summary>
    public void OnClickResetIllusion()
    {
        if (!GlobeVar._GameConfig.m_bOpenPetIllusion)
        {
            Utils.CentreNotice("#{8014}");  //功能未开放
            return;
        }
        if (m_CurSelectMainFellow == null)
        {
            Utils.CentreNotice("#{8015}");  //请选择主宠物
            return;
        }
        // A fellow counts as having an illusion only when both fields are set, the same test that
        // GetFellowCurDataID uses.
        if (m_CurSelectMainFellow.IllusionID != -1 && m_CurSelectMainFellow.IllusionLv != -1)
        {
            // The illusion reset item is consumed to undo an illusion; its table name is shown in the
            // confirm text.
            Tab_CommonItem tbCommItem = TableManager.GetCommonItemByID(GlobeVar.FELLOW_ILLUSION_RESET_ITEM_ID, 0);
            if(tbCommItem == null)
            {
                return;
            }
            string alert = StrDictionary.GetClientDictionaryString("#{8024}", tbCommItem.Name);
            MessageBoxController.OpenOKCancelBox(alert, "", new MessageBoxController.OnOKClick(OnResetIllusionOk), null);
        }
        else
            Utils.CentreNotice("#{8027}");  //该宠物没有被幻化
    }
    /// <summary>
    /// Checks that the backpack holds at least one reset item. If none is held, it offers to buy
    /// one instead of sending the request.
    /// </summary>
    public void OnResetIllusionOk()
    {
        if (m_CurSelectMainFellow == null)
            return;

        if (GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_ILLUSION_RESET_ITEM_ID) < 1)
        {
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8636), string.Empty, OnClickBuy);
            return;
        }

        CG_RESET_ILLUSION_FELLOW_PAK packet = new CG_RESET_ILLUSION_FELLOW_PAK();
        packet.data.resetFellowGuid = m_CurSelectMainFellow.Guid;
        packet.SendPacket();
    }
    public void OnClickBuy()
    {
        // A throwaway Item is built only to get the display name of the illusion reset item for the
        // shop search box.
        Games.Item.Item item = new Games.Item.Item();
        item.DataID = GlobeVar.FELLOW_ILLUSION_RESET_ITEM_ID;
        YuanBaoShopWindow.SetDefaultSearchWords(item.GetName());
        ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
        // Puts the illusion tab in PetController.s_tabpage and PetController.OpenUIWithTab in
        // UIManager.m_delAfterStart, for use outside this class after the shop opens.
        PetController.s_tabpage = PetController.TABPAGE.ILLUSION_FELLOW;
        UIManager.m_delAfterStart = PetController.OpenUIWithTab;
    }
    #endregion

    /// <summary>
    /// Resets only the material slot. The main fellow and both previews are kept.
    /// </summary>
    public void CleanMaterialItem()
    {
        m_MaterialIllusionFellow.gameObject.SetActive(false);
        m_MaterialIllusionItem.gameObject.SetActive(false);
        m_CurSelectMaterialFellow = null;
        m_CurSelectMaterialItem = null;
    }

    /// <summary>
    /// Tapping a preview plays the same animation id on it. Nothing happens if that preview was
    /// never created.
    /// </summary>
    public void OnClickFakeObj()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.PlayAnimation(91);
        }
    }
    public void OnClickFakeObj2()
    {
        if (m_FakeObj2 != null)
        {
            m_FakeObj2.PlayAnimation(91);
        }
    }  
}
