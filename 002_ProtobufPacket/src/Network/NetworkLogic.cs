using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Network
{
	/// <summary>
	/// The client's one connection to the game server. Every packet, both ways, is framed as the
	/// message id (2 bytes), the body length (4 bytes), then the protobuf body of that length; both
	/// numbers big-endian. The stand-in server frames with WritePacket/ReadPacket too.
	/// Packets are read on a background thread and queued; Update, called each frame on the main
	/// thread, hands them to their handlers in the order they came.
	/// </summary>
	public static class NetworkLogic
	{
		public const int HeaderSize = 6;

		// Server message id -> reads the body and calls the message's handler (filled by PacketRegistry).
		private static readonly Dictionary<short, Action<byte[]>> m_Handlers = new Dictionary<short, Action<byte[]>>();
		// Work for the main thread from the background thread: packets, connect results, a lost connection.
		private static readonly Queue<Action> m_MainThreadWork = new Queue<Action>();
		private static readonly object m_Lock = new object();
		private static TcpClient m_Client = null;
		private static bool m_bReceivePacket = true;

		/// <summary>
		/// Called on the main thread when the server closes the connection or it breaks; not after Disconnect.
		/// </summary>
		public static Action OnConnectLost = null;

		public static bool IsConnected
		{
			get { lock (m_Lock) { return null != m_Client && m_Client.Connected; } }
		}

		public static void RegisterHandler(short messageID, Action<byte[]> handler)
		{
			m_Handlers[messageID] = handler;
		}

		/// <summary>
		/// Closes any open connection and connects in the background; onResult gets the outcome on
		/// the main thread, from Update.
		/// </summary>
		public static void Connect(string ip, int port, Action<bool> onResult)
		{
			Disconnect();
			TcpClient client = new TcpClient();
			lock (m_Lock)
			{
				m_Client = client;
				m_bReceivePacket = true;
			}
			Thread thread = new Thread(() => ConnectAndReceive(client, ip, port, onResult));
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Closes the connection. Packets not yet handled are dropped and no loss is reported.
		/// </summary>
		public static void Disconnect()
		{
			TcpClient client;
			lock (m_Lock)
			{
				client = m_Client;
				m_Client = null;
				m_MainThreadWork.Clear();
			}
			if (null != client)
			{
				client.Close();
			}
		}

		/// <summary>
		/// Scene loads stop the handling of packets; they keep arriving and wait in the queue.
		/// </summary>
		public static void StopReceivePacket()
		{
			m_bReceivePacket = false;
		}

		public static void StartReceivePacket()
		{
			m_bReceivePacket = true;
		}

		public static void SendPacket(ProtoPacket packet)
		{
			TcpClient client;
			lock (m_Lock)
			{
				client = m_Client;
			}
			// Without a connection there is no one to send to.
			if (null == client || !client.Connected)
			{
				return;
			}
			byte[] body = packet.GetPacketArray();
			try
			{
				WritePacket(client.GetStream(), packet.GetMessageID(), body);
			}
			catch (Exception)
			{
				// A broken connection is reported once, by the receiving thread.
			}
		}

		/// <summary>
		/// Runs, on the main thread, what came in since the last frame, until the queue is empty or
		/// a handler stops the receiving.
		/// </summary>
		public static void Update()
		{
			while (m_bReceivePacket)
			{
				Action work;
				lock (m_Lock)
				{
					if (m_MainThreadWork.Count == 0)
					{
						return;
					}
					work = m_MainThreadWork.Dequeue();
				}
				work();
			}
		}

		public static void WritePacket(Stream stream, short messageID, byte[] body)
		{
			byte[] frame = new byte[HeaderSize + body.Length];
			frame[0] = (byte)(messageID >> 8);
			frame[1] = (byte)messageID;
			frame[2] = (byte)(body.Length >> 24);
			frame[3] = (byte)(body.Length >> 16);
			frame[4] = (byte)(body.Length >> 8);
			frame[5] = (byte)body.Length;
			Buffer.BlockCopy(body, 0, frame, HeaderSize, body.Length);
			stream.Write(frame, 0, frame.Length);
		}

		/// <summary>
		/// Reads one whole frame; false once the stream ends.
		/// </summary>
		public static bool ReadPacket(Stream stream, out short messageID, out byte[] body)
		{
			messageID = 0;
			body = null;
			byte[] header = new byte[HeaderSize];
			if (!ReadFull(stream, header))
			{
				return false;
			}
			messageID = (short)((header[0] << 8) | header[1]);
			body = new byte[(header[2] << 24) | (header[3] << 16) | (header[4] << 8) | header[5]];
			return ReadFull(stream, body);
		}

		private static bool ReadFull(Stream stream, byte[] buffer)
		{
			int read = 0;
			while (read < buffer.Length)
			{
				int count = stream.Read(buffer, read, buffer.Length - read);
				if (count <= 0)
				{
					return false;
				}
				read += count;
			}
			return true;
		}

		// Queues work for the main thread while client is still the connection; false once it is not.
		private static bool Post(TcpClient client, Action work)
		{
			lock (m_Lock)
			{
				if (m_Client != client)
				{
					return false;
				}
				m_MainThreadWork.Enqueue(work);
				return true;
			}
		}

		private static void ConnectAndReceive(TcpClient client, string ip, int port, Action<bool> onResult)
		{
			bool bConnected;
			try
			{
				client.Connect(ip, port);
				bConnected = true;
			}
			catch (Exception)
			{
				bConnected = false;
			}
			if (!Post(client, () => onResult(bConnected)) || !bConnected)
			{
				// A failed client is dropped, unless a later Connect or Disconnect already replaced it.
				lock (m_Lock)
				{
					if (m_Client == client)
					{
						m_Client = null;
					}
				}
				client.Close();
				return;
			}

			try
			{
				NetworkStream stream = client.GetStream();
				short messageID;
				byte[] body;
				while (ReadPacket(stream, out messageID, out body))
				{
					short id = messageID;
					byte[] data = body;
					if (!Post(client, () => Dispatch(id, data)))
					{
						return;
					}
				}
			}
			catch (Exception)
			{
				// Closed by Disconnect, reset by the server, or a frame that does not read.
			}

			lock (m_Lock)
			{
				if (m_Client == client)
				{
					m_Client = null;
					m_MainThreadWork.Enqueue(ReportConnectLost);
				}
			}
			client.Close();
		}

		private static void ReportConnectLost()
		{
			if (null != OnConnectLost)
			{
				OnConnectLost();
			}
		}

		private static void Dispatch(short messageID, byte[] body)
		{
			// An id with no handler is not the client's to answer and is skipped.
			Action<byte[]> handler;
			if (m_Handlers.TryGetValue(messageID, out handler))
			{
				handler(body);
			}
		}
	}
}
