using System;
using System.Diagnostics;
using System.Threading;
using GameServer;
using Network;
using Xunit;

namespace Games.Tests
{
	public partial class StartTests
	{
		[Fact]
		public void ServerMessagesReachTheirHandlersOnceRegistered()
		{
			StandInServer server = new StandInServer(0);
			server.Start();
			try
			{
				PacketRegistry.RegisterAll();
				bool? bConnected = null;
				NetworkLogic.Connect("127.0.0.1", server.Port, ok => bConnected = ok);
				ProtobufPacket.GC_SYNC_REACHEDSCENE packet = new ProtobufPacket.GC_SYNC_REACHEDSCENE();
				packet.sceneclassid.Add(3);
				byte[] body = ProtobufPacket.GC_SYNC_REACHEDSCENE.SerializeToBytes(packet);

				Stopwatch watch = Stopwatch.StartNew();
				bool bPushed = false;
				while (!SceneData.ReachedSceneList.Contains(3) && watch.ElapsedMilliseconds < 5000)
				{
					NetworkLogic.Update();
					if (true == bConnected && !bPushed)
					{
						bPushed = server.Push((short)MessageID.GC.GC_SYNC_REACHEDSCENE, body);
					}
					Thread.Sleep(5);
				}
				Assert.Contains(3, SceneData.ReachedSceneList);
			}
			finally
			{
				NetworkLogic.Disconnect();
				server.Stop();
			}
		}
	}
}
