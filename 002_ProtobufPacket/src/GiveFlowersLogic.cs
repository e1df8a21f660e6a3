using UnityEngine;

/// <summary>
/// Flower window (UIInfo.Giveflower) for a friend: the friend it is for and the answer of the
/// shop when the flowers bought for him went through (ret 0) or not.
/// </summary>
public class GiveFlowersLogic : MonoBehaviour
{
    public UILabel m_TargetNameLabel;
    public GameObject m_SuccessTip;
    public GameObject m_FailTip;

    private static GiveFlowersLogic m_Instance = null;
    public static GiveFlowersLogic GetGiveFlowersLogicIns()
    {
        return m_Instance;
    }

    private ulong m_TargetGuid = ulong.MaxValue;
    private int m_LastOptionId = -1;

    public ulong TargetGuid
    {
        get { return m_TargetGuid; }
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void InitGiveFlowerPanel(ulong targetGuid, string targetName)
    {
        m_TargetGuid = targetGuid;
        m_TargetNameLabel.text = targetName;
        m_SuccessTip.SetActive(false);
        m_FailTip.SetActive(false);
    }

    public void OnBuyDaojuRet(int ret, int extraOptionId)
    {
        m_LastOptionId = extraOptionId;
        m_SuccessTip.SetActive(ret == 0);
        m_FailTip.SetActive(ret != 0);
    }

    public int LastOptionId
    {
        get { return m_LastOptionId; }
    }

    public void OnClickClose()
    {
        m_TargetGuid = ulong.MaxValue;
        UIManager.CloseUI(UIInfo.Giveflower);
    }
}
