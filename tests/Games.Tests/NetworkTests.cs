using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using Network;
using Xunit;

public class NetworkTests : IDisposable
{
	// A client packet with fixed bytes (the *_PAK wrappers wait for their payload classes).
	private class RawPacket : ProtoPacket
	{
		private readonly short m_ID;
		private readonly byte[] m_Body;
		public RawPacket(short id, byte[] body) { m_ID = id; m_Body = body; }
		public override short GetMessageID() { return m_ID; }
		public override byte[] GetPacketArray() { return m_Body; }
	}

	private readonly StandInServer m_Server = new StandInServer(0);

	public NetworkTests()
	{
		m_Server.Start();
	}

	public void Dispose()
	{
		NetworkLogic.Disconnect();
		NetworkLogic.OnConnectLost = null;
		m_Server.Stop();
	}

	// Runs frames, as NetManager.Update would, until done or 5 s have passed.
	private static bool RunFrames(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.ElapsedMilliseconds < 5000)
		{
			NetworkLogic.Update();
			if (done())
			{
				return true;
			}
			Thread.Sleep(5);
		}
		return false;
	}

	private void Connect()
	{
		bool? result = null;
		NetworkLogic.Connect("127.0.0.1", m_Server.Port, ok => result = ok);
		Assert.True(RunFrames(() => result.HasValue));
		Assert.True(result.Value);
	}

	[Fact]
	public void SentPacketReachesServerAndPushedPacketReachesHandler()
	{
		short cgID = (short)MessageID.CG.CG_CHAT;
		short gcID = (short)MessageID.GC.GC_CHAT;
		byte[] atServer = null;
		m_Server.Handle(cgID, body => atServer = body);
		byte[] atHandler = null;
		NetworkLogic.RegisterHandler(gcID, body => atHandler = body);
		Connect();

		new RawPacket(cgID, new byte[] { 8, 1 }).SendPacket();
		Assert.True(RunFrames(() => atServer != null));
		Assert.Equal(new byte[] { 8, 1 }, atServer);

		// Push waits until the server has taken the connection in.
		Assert.True(RunFrames(() => m_Server.Push(gcID, new byte[] { 16, 2, 24, 3 })));
		Assert.True(RunFrames(() => atHandler != null));
		Assert.Equal(new byte[] { 16, 2, 24, 3 }, atHandler);
	}

	[Fact]
	public void ConnectToClosedPortReportsFailure()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();

		bool? result = null;
		NetworkLogic.Connect("127.0.0.1", port, ok => result = ok);
		Assert.True(RunFrames(() => result.HasValue));
		Assert.False(result.Value);
		Assert.False(NetworkLogic.IsConnected);
	}

	[Fact]
	public void StoppedReceivingHoldsPacketsThenHandlesThemInOrder()
	{
		short gcID = (short)MessageID.GC.GC_ENTER_SCENE;
		List<byte> handled = new List<byte>();
		NetworkLogic.RegisterHandler(gcID, body => handled.Add(body[0]));
		Connect();

		NetworkLogic.StopReceivePacket();
		Assert.True(RunFrames(() => m_Server.Push(gcID, new byte[] { 1 })));
		Assert.True(m_Server.Push(gcID, new byte[] { 2 }));
		Thread.Sleep(200);
		NetworkLogic.Update();
		Assert.Empty(handled);

		NetworkLogic.StartReceivePacket();
		Assert.True(RunFrames(() => handled.Count == 2));
		Assert.Equal(new List<byte> { 1, 2 }, handled);
	}

	[Fact]
	public void ServerClosingReportsConnectLostButDisconnectDoesNot()
	{
		int lost = 0;
		NetworkLogic.OnConnectLost = () => lost++;
		Connect();
		m_Server.Stop();
		Assert.True(RunFrames(() => lost == 1));
		Assert.False(NetworkLogic.IsConnected);

		StandInServer second = new StandInServer(0);
		second.Start();
		bool? result = null;
		NetworkLogic.Connect("127.0.0.1", second.Port, ok => result = ok);
		Assert.True(RunFrames(() => result == true));
		NetworkLogic.Disconnect();
		second.Stop();
		Thread.Sleep(200);
		NetworkLogic.Update();
		Assert.Equal(1, lost);
	}
}
