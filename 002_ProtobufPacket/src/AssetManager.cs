using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's assets from Resources (through AssetLoader's pool) and makes copies of them.
/// </summary>
public class AssetManager
{
    /// <summary>
    /// The folder where the client keeps its own files.
    /// </summary>
    public static string UserDataPath
    {
        get { return Application.persistentDataPath; }
    }

    public static Object LoadResource(string path)
    {
        Object asset = AssetLoader.Instance.LoadAsset(path);
        if (null == asset)
        {
            LogModule.ErrorLog("load resource failed: " + path);
        }
        return asset;
    }

    /// <summary>
    /// Makes a copy of the object at path, named name, at the top of the scene.
    /// </summary>
    public static GameObject LoadObj(string path, string name)
    {
        GameObject resObj = LoadResource(path) as GameObject;
        if (null == resObj)
        {
            return null;
        }
        GameObject obj = Object.Instantiate(resObj);
        if (!string.IsNullOrEmpty(name))
        {
            obj.name = name;
        }
        return obj;
    }

    /// <summary>
    /// Makes a copy of the object at path under parent.
    /// </summary>
    public static GameObject LoadObjAndBindToParent(string path, Transform parent, string name)
    {
        GameObject resObj = LoadResource(path) as GameObject;
        if (null == resObj)
        {
            return null;
        }
        return InstantiateObjToParent(resObj, parent, name);
    }

    /// <summary>
    /// Copies resObj under parent with a local position of zero, no rotation and unit scale, and
    /// names the copy name when one is given.
    /// </summary>
    public static GameObject InstantiateObjToParent(Object resObj, Transform parent, string name = null)
    {
        if (null == resObj)
        {
            return null;
        }
        GameObject obj = Object.Instantiate(resObj) as GameObject;
        if (null == obj)
        {
            return null;
        }
        if (null != parent)
        {
            obj.transform.parent = parent;
        }
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        if (!string.IsNullOrEmpty(name))
        {
            obj.name = name;
        }
        return obj;
    }

    public static void DestroyObj(GameObject obj)
    {
        if (null != obj)
        {
            Object.Destroy(obj);
        }
    }

    public static void DestroyObjImmediate(GameObject obj)
    {
        if (null != obj)
        {
            Object.DestroyImmediate(obj);
        }
    }

    /// <summary>
    /// Loads every unit of the task; the task's finish delegate runs once all are done.
    /// </summary>
    public static void LoadBundle(BundleTask task)
    {
        if (null == task)
        {
            return;
        }
        if (task.WaitList.Count == 0)
        {
            task.OnUnitFinish(null);
            return;
        }
        foreach (BundleTaskUnit unit in new List<BundleTaskUnit>(task.WaitList))
        {
            unit.assetLoaded = LoadResource(unit.Path);
            task.OnUnitFinish(unit);
        }
    }
}
