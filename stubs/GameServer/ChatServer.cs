// Stand-in for the game's server (not the game's code): starts the chat relay beside the REST
// listener and points the game's chat URL (GameConstants.telbeToChatServerUrl) at it.
using System.Net;

namespace GameServer
{
	public sealed partial class Server
	{
		private readonly ChatRelay _chat = new ChatRelay();

		partial void StartOtherListeners()
		{
			int port = _chat.Start(IPAddress.Loopback, ChatPort);
			Content.SetChatServerUrl("http://127.0.0.1:" + port + "/edgeServer");
			Log("GameServer: chat relay on 127.0.0.1:" + port);
		}

		partial void StopOtherListeners()
		{
			_chat.Stop();
		}
	}
}
