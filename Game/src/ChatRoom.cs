/*
 * Holds the state of one chat room: whether the player is in it, its name, up to 50 received
 * messages and a set of muted player ids. ChatManager feeds it join, leave and message events.
 * Muting a player removes that player's stored messages and blocks later ones.
 */
using System.Collections.Generic;

public class ChatRoom 
{ 
    private static readonly int k_MaxMessageHistory = 50;

    private EChatType chatType;
    private bool isPlayerInRoom;
    public string roomName = string.Empty;    
    private List<ChatMessage> messages = new List<ChatMessage>();
    private HashSet<string> muteList = new HashSet<string>();

    // called when player joins telbeto room
    public void OnJoinRoom(string inRoomName)
    {
        roomName = inRoomName;
        isPlayerInRoom = true;
    }

    public void OnLeftRoom()
    {
        isPlayerInRoom = false;
    }

    public bool IsInRoom()
    {
    	return isPlayerInRoom;
    }    

    public EChatType GetChatType()
    {
        return chatType;
    }


    public void MutePlayer(string playerId)
    {
        // A HashSet makes muting the same id twice harmless.
        muteList.Add(playerId);
        FilterMessageList();
    }

    private void FilterMessageList()
    {
        // Walking backward keeps the remaining indices valid while entries are removed.
        for (int i = messages.Count - 1; i >= 0; i--)
        {
            if (muteList.Contains(messages[i].playerId))
            {
                messages.RemoveAt(i);
            }
        }
    }

    public void OnRecieveMessage(ChatMessage msg)
    {
        if (muteList.Contains(msg.playerId))
        {
            return;
        }     

        messages.Add(msg);

        // With 51 messages stored, RemoveRange(0, 1) drops the oldest and keeps the newest 50.
        if (messages.Count > k_MaxMessageHistory)
        {
            messages.RemoveRange(0, messages.Count - k_MaxMessageHistory);
        }
    }

    public List<ChatMessage> GetMessages()
    {
        return messages;
    }
}
