// Stands in for the game server: a TCP server on 127.0.0.1 that speaks the client's framing
// (Network.NetworkLogic.ReadPacket/WritePacket). It logs every packet it gets, calls the handler
// set for that message id, and lets a test or the example push any server packet to the client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network;

namespace GameServer
{
	public class StandInServer
	{
		private readonly TcpListener m_Listener;
		private readonly Dictionary<short, Action<byte[]>> m_Handlers = new Dictionary<short, Action<byte[]>>();
		private readonly object m_Lock = new object();
		private TcpClient m_Client;

		/// <summary>
		/// port 0 takes a free port; Port tells which.
		/// </summary>
		public StandInServer(int port)
		{
			m_Listener = new TcpListener(IPAddress.Loopback, port);
		}

		public int Port
		{
			get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
		}

		/// <summary>
		/// The answer to a message id: called on the server's thread with the packet's body.
		/// </summary>
		public void Handle(short messageID, Action<byte[]> handler)
		{
			lock (m_Lock)
			{
				m_Handlers[messageID] = handler;
			}
		}

		public void Start()
		{
			m_Listener.Start();
			Thread thread = new Thread(AcceptLoop);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			m_Listener.Stop();
			lock (m_Lock)
			{
				if (null != m_Client)
				{
					m_Client.Close();
					m_Client = null;
				}
			}
		}

		/// <summary>
		/// Sends a packet to the client that connected last; false when none is connected.
		/// </summary>
		public bool Push(short messageID, byte[] body)
		{
			lock (m_Lock)
			{
				if (null == m_Client)
				{
					return false;
				}
				try
				{
					NetworkLogic.WritePacket(m_Client.GetStream(), messageID, body);
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		private void AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient client = m_Listener.AcceptTcpClient();
					lock (m_Lock)
					{
						m_Client = client;
					}
					Log("client connected");
					Thread thread = new Thread(() => ReceiveLoop(client));
					thread.IsBackground = true;
					thread.Start();
				}
			}
			catch (Exception)
			{
				// Stop closed the listener.
			}
		}

		private void ReceiveLoop(TcpClient client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				short messageID;
				byte[] body;
				while (NetworkLogic.ReadPacket(stream, out messageID, out body))
				{
					Log("got " + NameOf(messageID) + " (" + messageID + "), " + body.Length + " bytes");
					Action<byte[]> handler;
					lock (m_Lock)
					{
						m_Handlers.TryGetValue(messageID, out handler);
					}
					if (null != handler)
					{
						handler(body);
					}
				}
			}
			catch (Exception e)
			{
				Log("connection ended: " + e.Message);
			}
			lock (m_Lock)
			{
				if (m_Client == client)
				{
					m_Client = null;
				}
			}
			client.Close();
			Log("client gone");
		}

		private static string NameOf(short messageID)
		{
			if (Enum.IsDefined(typeof(MessageID.CG), (int)messageID))
			{
				return ((MessageID.CG)messageID).ToString();
			}
			if (Enum.IsDefined(typeof(MessageID.XX), (int)messageID))
			{
				return ((MessageID.XX)messageID).ToString();
			}
			return "message";
		}

		private static void Log(string text)
		{
			Console.WriteLine("[GameServer] " + text);
		}
	}
}
