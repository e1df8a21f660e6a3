using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Interactive objects of the current scene (registered as they load): every fixed step the one
/// nearest the main player within reach becomes the current one, whose prompt is shown; the list
/// is emptied before another scene loads.
/// </summary>
public class SceneInteract : MonoBehaviour
{
	public float m_InteractDistance = 3f;
	public GameObject m_InteractPrompt;

	private static SceneInteract m_Instance = null;
	public static SceneInteract GetInstance()
	{
		return m_Instance;
	}

	private List<GameObject> m_Interacts = new List<GameObject>();
	private GameObject m_CurInteract = null;

	public GameObject CurInteract
	{
		get { return m_CurInteract; }
	}

	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	public void Register(GameObject obj)
	{
		if (obj != null && !m_Interacts.Contains(obj))
		{
			m_Interacts.Add(obj);
		}
	}

	public void Unregister(GameObject obj)
	{
		m_Interacts.Remove(obj);
		if (m_CurInteract == obj)
		{
			m_CurInteract = null;
		}
	}

	public void UpdateForFixed()
	{
		m_CurInteract = null;
		if (ObjManager.MainPlayer != null)
		{
			Vector3 pos = ObjManager.MainPlayer.Position;
			float fNearest = m_InteractDistance;
			m_Interacts.RemoveAll(obj => obj == null);
			foreach (GameObject obj in m_Interacts)
			{
				float fDistance = Vector3.Distance(pos, obj.transform.position);
				if (obj.activeInHierarchy && fDistance <= fNearest)
				{
					fNearest = fDistance;
					m_CurInteract = obj;
				}
			}
		}
		if (m_InteractPrompt != null)
		{
			m_InteractPrompt.SetActive(m_CurInteract != null);
		}
	}

	public void ChangeSceneForClear()
	{
		m_Interacts.Clear();
		m_CurInteract = null;
		if (m_InteractPrompt != null)
		{
			m_InteractPrompt.SetActive(false);
		}
	}
}
