/*
 * Root controller of the Spirits window. Awake registers it as the UIControllerBase instance,
 * installs a veto on tab switches and refreshes the matrix tab tip. OnDestroy unregisters it and
 * releases the Spirits cache. The remaining public methods forward data updates to the icon and
 * matrix windows.
 */
using UnityEngine;

public class SpiritsController : UIControllerBase<SpiritsController>
{
    public TabController tabController;
    public SpiritsIconWindow iconWindow;
    public SpiritsMatrixWindow matrixWindow;

    public GameObject objAddMatrixTip;
    
    void Awake()
    {
        UIControllerBase<SpiritsController>.SetInstance(this);

        tabController.delTabWillChange = OnWillChange;

        FreshTip();
    }

    void OnDestroy()
    {
        UIControllerBase<SpiritsController>.SetInstance(null);

        SpiritsData.ReleaseSpiritsCache();
    }

    /// <summary>
    /// Returning false cancels the switch. The tab named 03_Button opens only when the main player
    /// exists and has reached SpiritsData.trainOpenLevel; otherwise a notice shows the required
    /// level.
    /// </summary>
    bool OnWillChange(TabButton button)
    {
        if (button.name == "03_Button")
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            if (ObjManager.MainPlayer.Level < SpiritsData.trainOpenLevel)
            {
                Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3632}", SpiritsData.trainOpenLevel), false);
                return false;
            }
            return true;
        }

        return true;
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.SpiritsRoot);
    }

    public void OnMatrixDataUpdate()
    {
        matrixWindow.UpdateMatrixIcon();
    }

    public void OnShowMatrix(int matrixID)
    {
        matrixWindow.ShowMatrix(matrixID);
    }

    public void OnTrainInfoUpdate()
    {
        // Train updates refresh the icons with the new-spirit flag off, while level-ups pass their
        // flag through.
        iconWindow.OnSpiritsUpdate(false);
    }

    public void OnSpiritsLevelup(bool bGetNewSpirits)
    {
        iconWindow.OnSpiritsUpdate(bGetNewSpirits);
    }
    
    public void FreshTip()
    {
        objAddMatrixTip.SetActive(SpiritsData.GetIsTipMatrixTab());
    }
}
