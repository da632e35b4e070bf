using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using AppProtos;
using Xunit;
using zenmetor.Telbeto;

/// <summary>
/// The chat client (zenmetor.Telbeto) against the chat stand-in, and the analytics path.
/// </summary>
public class ZenmetorTests
{
	/// <summary>
	/// J19: two players join the global room through the chat stand-in; one's text, censored by
	/// the profanity filter, reaches the other's ChatRoom.
	/// </summary>
	[Fact]
	public void GlobalChatTextReachesTheOtherPlayersRoomCensored()
	{
		GameServer.ChatRelay relay = new GameServer.ChatRelay();
		string url = "http://127.0.0.1:" + relay.Start(IPAddress.Loopback, 0) + "/edgeServer";
		try
		{
			Telbeto alice = new Telbeto();
			Telbeto bob = new Telbeto();
			string aliceRoom = Join(alice, url, "p1");
			string bobRoom = Join(bob, url, "p2");
			ChatRoom bobsChat = new ChatRoom();
			bobsChat.OnJoinRoom(bobRoom);
			bob.AddReceiveRoomMessageCallback(delegate(object notification)
			{
				ReceiveRoomMessageNotification received = (ReceiveRoomMessageNotification)notification;
				ChatMessage line = new ChatMessage();
				line.message = received.message;
				line.playerId = received.fromPlayerInfo.playerId;
				bobsChat.OnRecieveMessage(line);
			});

			FilteredWord darn = new FilteredWord();
			darn.regexWord = "darn";
			darn.wholeWord = true;
			darn.type = FilteredWord.Type.BadWord;
			string text = new ProfanityFilter(new List<FilteredWord> { darn }).CensorText("darn it, darning socks");
			SendRoomMessageMessage sent = null;
			alice.SendRoomMessage(aliceRoom, text, delegate(SendRoomMessageMessage m) { sent = m; }, 5f);
			Assert.True(Run(delegate { return sent != null && bobsChat.GetMessages().Count == 1; }, alice, bob));

			Assert.Equal(TelbetoResponseStatus.SUCCESS, sent.response.status);
			Assert.Equal("**** it, darning socks", bobsChat.GetMessages()[0].message);
			Assert.Equal("p1", bobsChat.GetMessages()[0].playerId);
		}
		finally
		{
			relay.Stop();
		}
	}

	/// <summary>
	/// The answers ChatManager's branches rest on: a text to a room not joined, one that fails
	/// validation (not sent), and a login when the server can't be reached.
	/// </summary>
	[Fact]
	public void ChatRequestsThatCantSucceedFailWithTheirReason()
	{
		GameServer.ChatRelay relay = new GameServer.ChatRelay();
		string url = "http://127.0.0.1:" + relay.Start(IPAddress.Loopback, 0) + "/edgeServer";
		Telbeto alice = new Telbeto();
		Join(alice, url, "p1");
		SendRoomMessageMessage notJoined = null;
		SendRoomMessageMessage invalid = null;
		alice.SendRoomMessage("other_room", "hi", delegate(SendRoomMessageMessage m) { notJoined = m; }, 5f);
		alice.SendRoomMessage(string.Empty, "hi", delegate(SendRoomMessageMessage m) { invalid = m; }, 5f);
		Assert.True(Run(delegate { return notJoined != null && invalid != null; }, alice));
		Assert.Equal(ErrorType.PLAYER_NOT_JOINED_ROOM, notJoined.response.errorType);
		Assert.Equal(ErrorType.INVALID_PARAMETERS, invalid.response.errorType);
		relay.Stop();

		Telbeto bob = new Telbeto();
		bool? loggedIn = null;
		DisconnectReason? reason = null;
		bob.InitTelbeto("game", null, null, delegate(DisconnectReason r, string description) { reason = r; }, null, url, "APP_STORE", false, false);
		bob.Login("p2", delegate(bool success) { loggedIn = success; });
		Assert.True(Run(delegate { return reason != null; }, bob));
		Assert.False(loggedIn.Value);
		Assert.Equal(DisconnectReason.CONNECTION_FAILED, reason.Value);
	}

	private static string Join(Telbeto client, string url, string playerId)
	{
		client.InitTelbeto("game", null, null, null, null, url, "APP_STORE", false, false);
		string room = null;
		client.Login(playerId, delegate(bool success)
		{
			Assert.True(success);
			client.JoinManagedRoom(playerId, "welberex_global", delegate(JoinManagedRoomMessage m) { room = m.response.roomName; });
		});
		Assert.True(Run(delegate { return room != null; }, client));
		return room;
	}

	private static bool Run(Func<bool> done, params Telbeto[] clients)
	{
		for (int i = 0; i < 500; i++)
		{
			foreach (Telbeto client in clients)
			{
				client.Think();
			}
			if (done())
			{
				return true;
			}
			Thread.Sleep(10);
		}
		return false;
	}
}
