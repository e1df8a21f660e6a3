using System;
using System.Reflection;

// Joins every server message to its handler: the id from MessageID, the message class's
// Deserialize and the *_Handler.ReceivePacket.
namespace Network
{
	public static class PacketRegistry
	{
		/// <summary>
		/// Fills NetworkLogic's handler table; called once, before the first connect. Every
		/// X_Handler class of the game with a static ReceivePacket(ProtobufPacket.X) is joined to
		/// MessageID.GC.X (or MessageID.XX.X) and ProtobufPacket.X.Deserialize(byte[]).
		/// </summary>
		public static void RegisterAll()
		{
			foreach (Type handler in typeof(PacketRegistry).Assembly.GetTypes())
			{
				if (!handler.Name.EndsWith("_Handler"))
				{
					continue;
				}
				string name = handler.Name.Substring(0, handler.Name.Length - "_Handler".Length);
				Type message = typeof(PacketRegistry).Assembly.GetType("ProtobufPacket." + name);
				if (null == message)
				{
					continue;
				}
				MethodInfo receive = handler.GetMethod("ReceivePacket", BindingFlags.Public | BindingFlags.Static, null, new[] { message }, null);
				MethodInfo deserialize = message.GetMethod("Deserialize", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(byte[]) }, null);
				object id = Enum.IsDefined(typeof(MessageID.GC), name) ? Enum.Parse(typeof(MessageID.GC), name)
					: Enum.IsDefined(typeof(MessageID.XX), name) ? Enum.Parse(typeof(MessageID.XX), name) : null;
				if (null == receive || null == deserialize || null == id)
				{
					continue;
				}
				typeof(PacketRegistry).GetMethod("Register", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(message).Invoke(null, new object[] {
					(short)(int)id,
					Delegate.CreateDelegate(typeof(Func<,>).MakeGenericType(typeof(byte[]), message), deserialize),
					Delegate.CreateDelegate(typeof(Action<>).MakeGenericType(message), receive) });
			}
		}

		private static void Register<T>(short messageID, Func<byte[], T> deserialize, Action<T> receive)
		{
			NetworkLogic.RegisterHandler(messageID, body => receive(deserialize(body)));
		}
	}
}
