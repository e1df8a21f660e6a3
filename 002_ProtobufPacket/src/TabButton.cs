using UnityEngine;

/// <summary>
/// One tab of a TabController: clicking it asks its controller to switch to it. When highlighted
/// it shows its highlight object and the page it opens (targetObject); otherwise both are hidden.
/// </summary>
public class TabButton : MonoBehaviour
{
    public GameObject highlightObj;
    public GameObject normalObj;
    public GameObject targetObject;

    private TabController m_Controller = null;

    public TabController Controller
    {
        get
        {
            if (null == m_Controller)
            {
                m_Controller = gameObject.GetComponentInParent<TabController>();
            }
            return m_Controller;
        }
        set { m_Controller = value; }
    }

    public void OnClick()
    {
        if (null != Controller)
        {
            Controller.OnTabClicked(this);
        }
    }

    public void SetHighLight(bool bHighLight)
    {
        if (null != highlightObj)
        {
            highlightObj.SetActive(bHighLight);
        }
        if (null != normalObj)
        {
            normalObj.SetActive(!bHighLight);
        }
        if (null != targetObject)
        {
            targetObject.SetActive(bHighLight);
        }
    }
}
