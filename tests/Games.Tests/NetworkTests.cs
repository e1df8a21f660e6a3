/*
 * Tests the network layer on its own, without the login: each test adds a NetManager to a new
 * object, whose Awake registers the handlers, and starts a local server. Frames are run by calling
 * NetworkLogic.Update in a polling loop, and sending, pushed packets, heartbeats, held receiving
 * and connection loss are each checked through the server's handlers or the player data the
 * client's handlers change. Dispose destroys the object, clears the connection-loss callback and
 * stops the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GameServer;
using Network;
using UnityEngine;
using Xunit;

public class NetworkTests : IDisposable
{
	/// <summary>
	/// Connect reads the port this server took from Port once it has started.
	/// </summary>
	private readonly StandInServer m_Server = new StandInServer(0);
	// NetManager.Awake registers every handler and hands connection loss to GameManager.OnConnectLost.
	private readonly GameObject m_NetObject = new GameObject("NetManager");

	public NetworkTests()
	{
		m_NetObject.AddComponent<NetManager>();
		m_Server.Start();
	}

	public void Dispose()
	{
		UnityEngine.Object.DestroyImmediate(m_NetObject);
		// The callback is static, so a value left here would still be set for the next test.
		NetworkLogic.OnConnectLost = null;
		m_Server.Stop();
	}

	// Runs frames, as NetManager.Update would, until done or 5 s have passed.
	private static bool RunFrames(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// Returns true on the first pass where done holds, so a condition already true costs one
		// Update; returns false after 5000 ms.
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

	private void Connect(StandInServer server)
	{
		bool? result = null;
		// result stays null until the connect callback runs; the wait gives it up to 5 s of Update
		// calls.
		NetManager.Instance().ConnectToServer("127.0.0.1", server.Port, true, ok => result = ok);
		Assert.True(RunFrames(() => result.HasValue));
		Assert.True(result.Value);
	}

	private static byte[] Survey(int versionID)
	{
		ProtobufPacket.GC_SYNC_SURVEY_INFO packet = new ProtobufPacket.GC_SYNC_SURVEY_INFO();
		packet.versionID = versionID;
		packet.url = "survey";
		packet.startTime = 1;
		packet.endTime = 2;
		return ProtobufPacket.GC_SYNC_SURVEY_INFO.SerializeToBytes(packet);
	}

	[Fact]
	public void EveryHandlerIsJoinedToOneMessageID()
	{
		// Counts the types named with a _Handler ending in the client's assembly, and the GC and
		// XX ids; both counts must equal the entries of the private static m_Handlers dictionary,
		// read by reflection.
		int handlers = typeof(NetManager).Assembly.GetTypes().Count(t => t.Name.EndsWith("_Handler"));
		int ids = Enum.GetNames(typeof(MessageID.GC)).Length + Enum.GetNames(typeof(MessageID.XX)).Length;
		IDictionary<short, Action<byte[]>> registered = (IDictionary<short, Action<byte[]>>)typeof(NetworkLogic)
			.GetField("m_Handlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.Equal(handlers, registered.Count);
		Assert.Equal(ids, registered.Count);
	}

	[Fact]
	public void SentPacketReachesServerAndPushedPacketReachesItsHandler()
	{
		ProtobufPacket.CG_CHAT atServer = null;
		m_Server.Handle((short)MessageID.CG.CG_CHAT, body => atServer = ProtobufPacket.CG_CHAT.Deserialize(body));
		Connect(m_Server);

		CG_CHAT_PAK chat = new CG_CHAT_PAK();
		chat.data.Content = "hello";
		chat.data.Channel = (int)ProtobufPacket.CG_CHAT.CHANNELTYPE.CHANNEL_TEAM;
		chat.SendPacket();
		// The chat packet travels to the server, which decodes it; content and channel must match
		// what was set on the packet's data.
		Assert.True(RunFrames(() => atServer != null));
		Assert.Equal("hello", atServer.Content);
		Assert.Equal((int)ProtobufPacket.CG_CHAT.CHANNELTYPE.CHANNEL_TEAM, atServer.Channel);

		// Push waits until the server has taken the connection in.
		Assert.True(RunFrames(() => m_Server.Push((short)MessageID.GC.GC_SYNC_SURVEY_INFO, Survey(7))));
		// The survey handler stores id 7 and the url "survey" in the player data.
		Assert.True(RunFrames(() => GameManager.PlayerDataPool.SurveyId == 7));
		Assert.Equal("survey", GameManager.PlayerDataPool.SurveyUrl);
	}

	[Fact]
	public void HeartbeatSetsServerTimeAndIsAnswered()
	{
		bool answered = false;
		// The handler only notes that an answer arrived; its body is not read.
		m_Server.Handle((short)MessageID.XX.XX_RESPONSE_HEARTBEAT, body => answered = true);
		Connect(m_Server);
		ProtobufPacket.XX_REQUEST_HEARTBEAT beat = new ProtobufPacket.XX_REQUEST_HEARTBEAT();
		beat.ansi_time = 123456;

		// One request heartbeat with ansi_time 123456 must both be answered and set
		// GameManager.ServerAnsiTime to that value.
		Assert.True(RunFrames(() => m_Server.Push((short)MessageID.XX.XX_REQUEST_HEARTBEAT, ProtobufPacket.XX_REQUEST_HEARTBEAT.SerializeToBytes(beat))));
		Assert.True(RunFrames(() => answered));
		Assert.Equal(123456, GameManager.ServerAnsiTime);
	}

	[Fact]
	public void ConnectToClosedPortReportsFailure()
	{
		// Binding port 0 gets a free port from the system; stopping the listener leaves nothing
		// listening there, so the connect must fail.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();

		bool? result = null;
		// Connects through NetworkLogic directly; the callback must report false and the state
		// stay disconnected.
		NetworkLogic.Connect("127.0.0.1", port, ok => result = ok);
		Assert.True(RunFrames(() => result.HasValue));
		Assert.False(result.Value);
		Assert.False(NetworkLogic.IsConnected);
	}

	[Fact]
	public void StoppedReceivingHoldsPacketsThenHandlesThemInOrder()
	{
		Connect(m_Server);
		GameManager.PlayerDataPool.SurveyId = 0;

		// While stopped, surveys 1 and 2 are received but held: after 200 ms and one Update the id
		// is still 0. After StartReceivePacket a single Update handles both in order, so the later
		// one, 2, is the value left.
		NetworkLogic.StopReceivePacket();
		// The first push is retried until the server has taken the connection; the second can go
		// at once.
		Assert.True(RunFrames(() => m_Server.Push((short)MessageID.GC.GC_SYNC_SURVEY_INFO, Survey(1))));
		Assert.True(m_Server.Push((short)MessageID.GC.GC_SYNC_SURVEY_INFO, Survey(2)));
		Thread.Sleep(200);
		NetworkLogic.Update();
		Assert.Equal(0, GameManager.PlayerDataPool.SurveyId);

		NetworkLogic.StartReceivePacket();
		NetworkLogic.Update();
		Assert.Equal(2, GameManager.PlayerDataPool.SurveyId);
	}

	[Fact]
	public void ServerClosingRunsOnConnectLostButDisconnectDoesNot()
	{
		Connect(m_Server);
		GameManager.PlayerDataPool.SurveyId = 7;
		// Closing from the server's side must run the connection-loss path NetManager.Awake set
		// up.
		m_Server.Stop();
		// GameManager.OnConnectLost clears the survey with the rest of the session's data.
		Assert.True(RunFrames(() => GameManager.PlayerDataPool.SurveyId == -1));
		Assert.False(NetworkLogic.IsConnected);

		// A second server on its own port, since the first has been stopped.
		StandInServer second = new StandInServer(0);
		second.Start();
		Connect(second);
		GameManager.PlayerDataPool.SurveyId = 7;
		// A disconnect from the client's side must not run the loss callback: after closing the
		// server too, 200 ms and one Update, the id set just before is still 7.
		NetworkLogic.Disconnect();
		second.Stop();
		Thread.Sleep(200);
		NetworkLogic.Update();
		Assert.Equal(7, GameManager.PlayerDataPool.SurveyId);
	}
}
