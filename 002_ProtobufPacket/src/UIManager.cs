/*
 * Every other method looks a window up through GetWindow, keyed by the prefab path, and the two
 * dictionaries always gain and lose a path together. Later ShowUI calls on a recorded path only
 * activate the existing copy again. The MenuBar and CopySceneRoot hide flags are kept apart from
 * the windows, so a window of either kind that is shown or reloaded while its flag is set comes up
 * hidden. ShowUI builds the manager when none exists, while CloseUI and IsWindowOpen simply do
 * nothing without one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens and closes the game's windows. A window's prefab is loaded from Resources at its UIInfo
/// path the first time it is shown and copied under the layer root of its type. CloseUI destroys
/// the copy, so the next ShowUI loads it afresh; SetWindowVisible (HideMenuBar, HideCopySceneRoot)
/// only hides it.
/// </summary>
public class UIManager : MonoBehaviour
{
    public delegate void OnOpenUIDelegate(bool bSuccess, object param);
    public delegate void OnLoadUIItemDelegate(GameObject resObj, object param);
    public delegate void AfterStart();

    /// <summary>
    /// Run once on the frame after it is set, so a window opened just before has started.
    /// </summary>
    public static AfterStart m_delAfterStart = null;

    /// <summary>
    /// Set in Awake; OnDestroy clears it only while it still points at this component, so
    /// destroying a second manager leaves the live one registered.
    /// </summary>
    private static UIManager m_instance = null;
    public static UIManager Instance()
    {
        return m_instance;
    }

    public Transform BaseUIRoot;
    public Transform PopUIRoot;
    public Transform StoryUIRoot;
    public Transform TipUIRoot;
    public Transform MessageUIRoot;

    private Dictionary<string, GameObject> m_dicWindows = new Dictionary<string, GameObject>();
    /// <summary>
    /// Holds the UIPathData of each recorded window so CloseAllUIOfType can pick windows by UIType,
    /// which the path alone does not give.
    /// </summary>
    private Dictionary<string, UIPathData> m_dicPathData = new Dictionary<string, UIPathData>();

    private bool m_bHideMenuBar = false;
    public bool HideMenuBar
    {
        get { return m_bHideMenuBar; }
        set
        {
            m_bHideMenuBar = value;
            // Takes effect at once only when the menu bar exists; otherwise DoShowUI reads the
            // flag when it is next shown.
            SetWindowVisible(UIInfo.MenuBar, !value);
        }
    }

    private bool m_bHideCopySceneRoot = false;
    public bool HideCopySceneRoot
    {
        get { return m_bHideCopySceneRoot; }
        set
        {
            m_bHideCopySceneRoot = value;
            SetWindowVisible(UIInfo.CopySceneRoot, !value);
        }
    }

    void Awake()
    {
        m_instance = this;
        // A root assigned in the inspector is kept as it is; only missing ones are made as
        // children of this object.
        BaseUIRoot = CreateLayerRoot(BaseUIRoot, "BaseUIRoot");
        PopUIRoot = CreateLayerRoot(PopUIRoot, "PopUIRoot");
        StoryUIRoot = CreateLayerRoot(StoryUIRoot, "StoryUIRoot");
        TipUIRoot = CreateLayerRoot(TipUIRoot, "TipUIRoot");
        MessageUIRoot = CreateLayerRoot(MessageUIRoot, "MessageUIRoot");
    }

    void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }

    void Update()
    {
        if (null != m_delAfterStart)
        {
            AfterStart delAfterStart = m_delAfterStart;
            // Cleared before the call, so a callback that sets a new one has it run on the next
            // frame rather than wiped.
            m_delAfterStart = null;
            delAfterStart();
        }
    }

    Transform CreateLayerRoot(Transform root, string name)
    {
        if (null != root)
        {
            return root;
        }
        GameObject obj = new GameObject(name);
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        return obj.transform;
    }

    /// <summary>
    /// The UI root is made on the first window shown when the scene holds none.
    /// </summary>
    static UIManager GetOrCreate()
    {
        if (null == m_instance)
        {
            GameObject root = new GameObject("UIRoot");
            DontDestroyOnLoad(root);
            // AddComponent runs Awake at once on this active object, which sets m_instance, so the
            // return below is the new manager.
            root.AddComponent<UIManager>();
        }
        return m_instance;
    }

    public static void ShowUI(UIPathData pathData, OnOpenUIDelegate delOpenUI = null, object param = null)
    {
        if (null == pathData)
        {
            return;
        }
        GetOrCreate().DoShowUI(pathData, delOpenUI, param);
    }

    public static void CloseUI(UIPathData pathData)
    {
        if (null == pathData || null == m_instance)
        {
            return;
        }
        m_instance.DoCloseUI(pathData);
    }

    /// <summary>
    /// Loads a window's prefab without showing it; the delegate gets the prefab (null when missing).
    /// </summary>
    public static void LoadItem(UIPathData pathData, OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        if (null == pathData)
        {
            return;
        }
        // Nothing is instantiated or recorded here, and a missing prefab reaches the delegate as
        // null.
        GameObject resObj = AssetManager.LoadResource(pathData.path) as GameObject;
        if (null != delLoadItem)
        {
            delLoadItem(resObj, param);
        }
    }

    public static bool IsWindowOpen(UIPathData pathData)
    {
        if (null == pathData || null == m_instance)
        {
            return false;
        }
        GameObject window = m_instance.GetWindow(pathData);
        return null != window && window.activeSelf;
    }

    GameObject GetWindow(UIPathData pathData)
    {
        GameObject window;
        // A Unity object destroyed elsewhere compares equal to null, so its stale entry is dropped
        // below and the caller loads a new copy.
        if (m_dicWindows.TryGetValue(pathData.path, out window) && null != window)
        {
            return window;
        }
        m_dicWindows.Remove(pathData.path);
        return null;
    }

    Transform GetLayerRoot(UIPathData.UIType uiType)
    {
        switch (uiType)
        {
            case UIPathData.UIType.TYPE_BASE: return BaseUIRoot;
            case UIPathData.UIType.TYPE_STORY: return StoryUIRoot;
            case UIPathData.UIType.TYPE_TIP: return TipUIRoot;
            case UIPathData.UIType.TYPE_MESSAGE: return MessageUIRoot;
        }
        // TYPE_POP and any value not listed go to the pop layer.
        return PopUIRoot;
    }

    void DoShowUI(UIPathData pathData, OnOpenUIDelegate delOpenUI, object param)
    {
        GameObject window = GetWindow(pathData);
        if (null == window)
        {
            // When the load fails nothing is recorded and the callback gets false, so a later
            // ShowUI tries the load again.
            GameObject resObj = AssetManager.LoadResource(pathData.path) as GameObject;
            if (null == resObj)
            {
                if (null != delOpenUI)
                {
                    delOpenUI(false, param);
                }
                return;
            }
            window = AssetManager.InstantiateObjToParent(resObj, GetLayerRoot(pathData.uiType), pathData.name);
            m_dicWindows[pathData.path] = window;
            m_dicPathData[pathData.path] = pathData;
        }
        // The checks compare references, so only the UIInfo.MenuBar and UIInfo.CopySceneRoot
        // objects themselves match, not another UIPathData with the same path.
        if ((pathData == UIInfo.MenuBar && m_bHideMenuBar) || (pathData == UIInfo.CopySceneRoot && m_bHideCopySceneRoot))
        {
            window.SetActive(false);
        }
        else
        {
            window.SetActive(true);
        }
        if (null != delOpenUI)
        {
            delOpenUI(true, param);
        }
    }

    void DoCloseUI(UIPathData pathData)
    {
        GameObject window = GetWindow(pathData);
        if (null != window)
        {
            // Destroy only takes effect at the end of the frame, so the window is hidden now and
            // its entries are removed at once; a ShowUI in the same frame then instantiates a new
            // copy instead of returning the one being destroyed.
            window.SetActive(false);
            m_dicWindows.Remove(pathData.path);
            m_dicPathData.Remove(pathData.path);
            Destroy(window);
        }
    }

    void SetWindowVisible(UIPathData pathData, bool bVisible)
    {
        GameObject window = GetWindow(pathData);
        if (null != window)
        {
            window.SetActive(bVisible);
        }
    }

    /// <summary>
    /// Hides every open window of the type; with bDestroy the copies are destroyed as well, so the
    /// next ShowUI loads them afresh.
    /// </summary>
    void CloseAllUIOfType(UIPathData.UIType uiType, bool bDestroy)
    {
        // Walks a copy of the pairs because entries are removed from m_dicPathData inside the
        // loop.
        foreach (KeyValuePair<string, UIPathData> pair in new List<KeyValuePair<string, UIPathData>>(m_dicPathData))
        {
            if (pair.Value.uiType != uiType)
            {
                continue;
            }
            GameObject window = GetWindow(pair.Value);
            if (null == window)
            {
                continue;
            }
            // Without bDestroy the window stays recorded, and the next ShowUI just activates it
            // again.
            window.SetActive(false);
            if (bDestroy)
            {
                m_dicWindows.Remove(pair.Key);
                m_dicPathData.Remove(pair.Key);
                Destroy(window);
            }
        }
    }

    public void CloseAllPopUI(bool bDestroy)
    {
        CloseAllUIOfType(UIPathData.UIType.TYPE_POP, bDestroy);
    }

    public void CloseAllMessageUI()
    {
        CloseAllUIOfType(UIPathData.UIType.TYPE_MESSAGE, false);
    }

    public void CloseAllTipUI()
    {
        CloseAllUIOfType(UIPathData.UIType.TYPE_TIP, false);
    }

    public void CloseAllStoryUI()
    {
        CloseAllUIOfType(UIPathData.UIType.TYPE_STORY, false);
    }

    public void SetRootActive(bool bActive)
    {
        // Turns the whole UI root with all its layers on or off; each window keeps its own active
        // state underneath.
        gameObject.SetActive(bActive);
    }
}
