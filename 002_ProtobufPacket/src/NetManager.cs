using System;
using UnityEngine;
using Network;

/// <summary>
/// The network component GameManager.InitGame puts on the GameManager object: it connects to a
/// server and, each frame, hands the packets received since the last frame to their handlers.
/// </summary>
public class NetManager : MonoBehaviour
{
	private static NetManager m_Instance = null;
	public static NetManager Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
		PacketRegistry.RegisterAll();
		NetworkLogic.OnConnectLost = GameManager.OnConnectLost;
	}

	/// <summary>
	/// bCloseOld: close an open connection and connect anew; otherwise an open connection is kept
	/// and reported as connected. delConnectResult is called on the main thread.
	/// </summary>
	public void ConnectToServer(string ip, int port, bool bCloseOld, Action<bool> delConnectResult)
	{
		if (!bCloseOld && NetworkLogic.IsConnected)
		{
			delConnectResult(true);
			return;
		}
		NetworkLogic.Connect(ip, port, delConnectResult);
	}

	void Update()
	{
		NetworkLogic.Update();
	}

	void OnDestroy()
	{
		NetworkLogic.Disconnect();
		if (m_Instance == this)
		{
			m_Instance = null;
		}
	}
}
