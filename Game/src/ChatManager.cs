/*
 * Lazily created singleton that wraps the Telbeto chat client for one global chat room per
 * language. OneTimeInit must run first: it reads the server URL from static data, initializes
 * Telbeto with the log, disconnect and exception handlers, and builds the profanity filter. Update
 * calls Telbeto.Think, but only once initialization has run. StartGlobalChat logs in and fetches
 * friends; a successful login registers the room-message handler and joins the room named by base
 * name plus language. Incoming messages are tagged as local, friend or stranger, stored in a
 * ChatRoom, and then messageChangeCallback is invoked.
 */
using zenmetor.Telbeto;
using System.Collections.Generic;
using System.Diagnostics;
using System;
using pellaNo.Objects;
using AppProtos;
using UnityEngine;


public class ChatManager
{
    public delegate void MessageChangeCallback();

    public static LogCategory logTelbetoChat = new LogCategory(false);

    private static ChatManager _instance = null;
    /// <summary>
    /// The instance is created on first access and reused on every later access.
    /// </summary>
    public static ChatManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChatManager();
            }
            return _instance;
        }
    }

    private Dictionary<string, UserPublicData> friendsMap;
    private bool isBanned = false;
    private bool isMuted = false;
    private bool isLoginStarted = false;
    private bool isLoginSuccess = false;
    private bool initializedTelbeto = false;
    private ProfanityFilter profanityFilter;
    private ConfirmationBox alertWindow;
    public MessageChangeCallback messageChangeCallback;

    public readonly int k_MaxCharacterCount = 160;
    private readonly string gameId = "YOUR_GAME_ID";
    /// <summary>
    /// Timeout passed to the nickname change, leave room and send room message calls.
    /// </summary>
    private readonly float timeoutInSeconds = 5f;
    /// <summary>
    /// Prefix of the room name; GetGlobalChatGroupName appends the player's preferred language to
    /// it.
    /// </summary>
    private readonly string globalGroupBaseName = "welberex_global";
    private string elbUrl = "http://lb.dev1.chatserver.example:8015/edgeServer";
    private string localPlayerId = string.Empty;
    private string localPlayerName = string.Empty;

    private ChatRoom globalChat = new ChatRoom();


    private void DebugShowErrorAlert(string msg)
    {
    }

    /// <summary>
    /// Only one alert is kept: any previous box is closed before a new one is created and stored,
    /// and its OK button closes the stored box.
    /// </summary>
    private void ShowErrorAlert(string title, string msg)
    {
        if (this.alertWindow != null)
        {
            this.alertWindow.Close();
        }
        this.alertWindow = ConfirmationBox.Create(title, msg, Localization.Get("LOC_UI_OK"), 
            new EventDelegate(delegate() {
                this.alertWindow.Close();
            }));
        this.alertWindow.Open();
    }

    public void OneTimeInit()
    {
        // Guard turns repeated calls into no-ops, so Telbeto is initialized and the filter is
        // built once.
        if (initializedTelbeto)
            return;

        initializedTelbeto = true;
        // Replaces the field's default with the URL from static data, so StaticDataManager must be
        // loaded before this call.
        this.elbUrl = StaticDataManager.Instance.GameConstants.telbeToChatServerUrl;

        Telbeto.Instance.InitTelbeto(gameId, null, OnLogMessage, OnDisconnect,
            OnException, elbUrl, "APP_STORE", true, true);

        // SendGlobalMessage uses this filter, so OneTimeInit must run before any message is sent.
        this.profanityFilter = new ProfanityFilter(StaticDataManager.Instance.FilteredWords);
    }

    public void SetMessageChangeCallback(MessageChangeCallback mcb)
    {
        this.messageChangeCallback = mcb;
    }

    private void OnLogMessage(string messageText, LogLevel logLevel, int systemId)
    {
        if (logLevel >= LogLevel.LOG_LEVEL_WARN)
        {
            // we are not handling connection error manually now since telbeto handles it: OnDisconnect and OnException will be called in these cases.
        }
    }

    // for any error, disconnect will be called
    protected void OnDisconnect(DisconnectReason dr, string description)
    {
        string msg = "Telbeto: disconnected!" + "\nRreason: " + dr.ToString() + "\nDescription: " + description;
        DebugShowErrorAlert(msg);

        // Clearing both flags lets the next StartTelbetoLogin log in again and stops failed room
        // joins from retrying.
        this.isLoginStarted = false;
        this.isLoginSuccess = false;
    }

    protected void OnException(Exception ex, List<StackFrame> stackFrames)
    {
        string msg = "Telbeto: OnException called!" + "\nMessage: " + ex.Message + "\nSource: " + ex.Source;
        DebugShowErrorAlert(msg);
    }


    /**
     * Telbeto Login. Need call it once before do anything about chat. 
     */
    public void StartTelbetoLogin()
    {
        // Banned users never reach Telbeto; the alert is shown only when the chat menu exists.
        if (PlayerLoginValues.Instance.User.banned)
        {
            ChatMenu menu = (ChatMenu)MenuManager.Instance.GetMenu(ChatMenu.Guid);

            if (menu != null)
            {
                ShowErrorAlert(Localization.Get("LOC_ERROR"), Localization.Get("LOC_ERROR_BANNED"));
            }

            return;
        }
        
        // A login that is in progress or done is not repeated; the flag clears only on disconnect
        // or failed login.
        if (isLoginStarted == true)
            return;

        this.localPlayerId = PlayerLoginValues.Instance.UserId;
        this.localPlayerName = WELBEREXGameManager.Instance.Player.Username;

        // Flags are reset before the request so the callbacks of this attempt start from a clean
        // state.
        this.isLoginStarted = true;
        this.isLoginSuccess = false;
        this.isBanned = false;
        this.isMuted = false;

        Telbeto.Instance.Login(localPlayerId, OnLoginDelegate);
    }

    /**
     * Like a Coroutine, quick return after send request and call you back later
     * 
     * @success: true if login telbeto succeeded.
     */
    private void OnLoginDelegate(bool success)
    {
        if (success)
        {
            // Adopts the id the server reports, which is then used to recognise the player's own
            // messages and to join rooms.
            localPlayerId = Telbeto.Instance.playerInfo.playerId;

            // A server nickname that differs from the game username triggers a rename;
            // OnChangedNickName then takes whatever name the server holds.
            if (Telbeto.Instance.playerInfo.nickName != this.localPlayerName)
            {
                Telbeto.Instance.ChangeNickName(Telbeto.Instance.playerInfo.nickName, this.localPlayerName, OnChangedNickName, this.timeoutInSeconds);
            }

            // Removing before adding keeps the handler registered once across repeated logins, so
            // each message is handled one time.
            Telbeto.Instance.RemoveReceiveRoomMessageCallback(OnReceiveRoomMessageNotification);
            Telbeto.Instance.AddReceiveRoomMessageCallback(OnReceiveRoomMessageNotification);

            // Set before joining so that a failed join in OnJoinRoom retries.
            isLoginSuccess = true;
            this.JoinGlobalRoom();
        }
        else
        {
            // Any failed login is handled as a ban: state is reset so login can be tried again,
            // and sending is disabled if the chat menu exists.
            isBanned = true;
            this.isLoginStarted = false;
            this.isLoginSuccess = false;

            ChatMenu menu = (ChatMenu)MenuManager.Instance.GetMenu(ChatMenu.Guid);

            if (menu != null)
            {
                ShowErrorAlert(Localization.Get("LOC_ERROR"), Localization.Get("LOC_ERROR_BANNED"));
                menu.EnableSend(false);
            }
        }
    }

    private void OnChangedNickName(bool success, List<string> suggestedNames)
    {
        if (!success)
        {
            DebugShowErrorAlert("Telbeto: set nick name falied: " + Telbeto.Instance.playerInfo.nickName);
        }
        
        // Runs on success and failure alike, so the local name follows the server's nickname
        // either way.
        this.localPlayerName = Telbeto.Instance.playerInfo.nickName;
    }

    private void OnReceiveRoomMessageNotification(object message)
    {
        // Telbeto passes a plain object; any other type here would make the cast throw.
        ReceiveRoomMessageNotification msg = (ReceiveRoomMessageNotification)message;

        ChatMessage chatMessage = new ChatMessage();
        chatMessage.message = msg.message;
        chatMessage.nickname = msg.fromPlayerInfo.nickName;
        chatMessage.playerId = msg.fromPlayerInfo.playerId;
        chatMessage.timeStamp = msg.timestamp;
        // Type is chosen in order: own id gives LocalPlayer, a friend-map hit gives Friend,
        // otherwise Stranger; before the friend list arrives every other sender counts as a
        // Stranger.
        if (chatMessage.playerId == localPlayerId)
        {
            chatMessage.userType = EChatUserType.LocalPlayer;
        }
        else
        {
            if (IsFriend(chatMessage.playerId))
            {
                chatMessage.userType = EChatUserType.Friend;
            }
            else
            {
                chatMessage.userType = EChatUserType.Stranger;
            }
        }

        // Muted senders are dropped inside ChatRoom, but the callback below still fires.
        globalChat.OnRecieveMessage(chatMessage);

        if (this.messageChangeCallback != null)
        {
            messageChangeCallback();
        }
    }


    private void OnJoinRoom(JoinManagedRoomMessage joinManagedRoomMessage)
    {
        JoinManagedRoomResponse response = joinManagedRoomMessage.response;

        if (response.status == TelbetoResponseStatus.SUCCESS)
        {
            globalChat.OnJoinRoom(response.roomName);

            ChatMenu menu = (ChatMenu)MenuManager.Instance.GetMenu(ChatMenu.Guid);
            if (menu != null)
            {
                menu.EnableSend(true);
            }
        }
        else
        {
            // A failed join retries at once, and keeps retrying while logged in; a disconnect
            // clears isLoginSuccess and stops it.
            if (isLoginSuccess)
            {
                JoinGlobalRoom();
            }
        }
    }

    private void JoinGlobalRoom()
    {
        // Players with different language settings are placed in different rooms, because the name
        // includes the language.
        Telbeto.Instance.JoinManagedRoom(localPlayerId, GetGlobalChatGroupName(), OnJoinRoom);
    }

    public void StartGlobalChat()
    {
        // Login and the friend fetch are both started here and complete through their own
        // callbacks.
        this.StartTelbetoLogin();
        this.GetFriendList();
    }

    public void QuitGlobalChat()
    {
        // The handler is removed first so no new message is added to the history being cleared.
        Telbeto.Instance.RemoveReceiveRoomMessageCallback(OnReceiveRoomMessageNotification);

        Telbeto.Instance.LeaveRoom(globalChat.roomName, OnLeaveRoom, this.timeoutInSeconds);
        // Clears the shared list in place, so anyone holding the list from GetMessages sees it
        // empty.
        globalChat.GetMessages().Clear();
    }

    private void OnUnsubscribeFromMessage(object message)
    {
    }

    private void OnLeaveRoom(LeaveRoomMessage leaveRoomMessage)
    {
        LeaveRoomResponse response = leaveRoomMessage.response;
        if (response.status == TelbetoResponseStatus.SUCCESS)
        {
            globalChat.roomName = response.roomName;
        }
        else
        {
            string msg = "Telbeto: Leave room failed: " + response.errorType;
            DebugShowErrorAlert(msg);
        }
    }

    public void Update()
    {
        if (initializedTelbeto)
        {
            // Telbeto is pumped only after OneTimeInit has run.
            Telbeto.Instance.Think();
        }
    }

    public bool IsGlobalChatAvailiable()
    {
        // Membership is set by a successful join and cleared when a send fails with
        // PLAYER_NOT_JOINED_ROOM.
        return globalChat.IsInRoom();
    }


    private void OnSendMessage(SendRoomMessageMessage sendRoomMessageMessage)
    {
        SendRoomMessageResponse response = sendRoomMessageMessage.response;
        if (response.status == TelbetoResponseStatus.SUCCESS)
        {
            // A successful send shows that the mute has been lifted.
            if (this.isMuted)
            {
                this.isMuted = false;
            }
        }
        else if (response.errorType == ErrorType.PLAYER_MUTED)
        {
            this.isMuted = true;

            ShowErrorAlert(Localization.Get("LOC_ERROR"), Localization.Get("LOC_ERROR_MUTED"));
        }
        else if (response.errorType == ErrorType.PLAYER_NOT_JOINED_ROOM)
        {
            // Membership is marked lost before rejoining, so IsGlobalChatAvailiable reports false
            // until OnJoinRoom succeeds.
            globalChat.OnLeftRoom();
            ShowErrorAlert(Localization.Get("LOC_ERROR"), Localization.Get("LOC_ERROR"));

            if (isLoginSuccess)
            {
                JoinGlobalRoom();
            }
        }
        else
        {
            ShowErrorAlert(Localization.Get("LOC_ERROR"), Localization.Get("LOC_ERROR"));
        }
    }

    public void SendGlobalMessage(string message)
    {
        // Null, empty and whitespace-only messages are dropped without a request; the null check
        // short-circuits before Trim.
        if (string.IsNullOrEmpty(message) || message.Trim().Length == 0)
        {
            return;
        }

        string censoredMessage = profanityFilter.CensorText(message);

        // Goes to the last joined room name even when IsInRoom is false; every outcome is handled
        // in OnSendMessage.
        Telbeto.Instance.SendRoomMessage(globalChat.roomName, censoredMessage, OnSendMessage, this.timeoutInSeconds);
    }

    public ChatRoom GetGlobalChat()
    {
    	return globalChat;
    }

    public void MutePlayer(string playerId)
    {
        // ChatRoom also deletes the player's stored messages, so listeners are told to redraw.
        globalChat.MutePlayer(playerId);
        if (this.messageChangeCallback != null)
        {
            messageChangeCallback();
        }
    }

    /* Gets friends list and rebuilds the friends map.
     * 
     * @return  call back asynchronously 
     */
    private void GetFriendList()
    {        
        // The map is rebuilt from scratch on each response and npcs are ignored; Dictionary.Add
        // throws if the same userId appears twice.
        WELBEREXGameManager.Instance.Player.GetFriends(
            delegate(List<AppProtos.UserPublicData> friends, List<UserPublicData> npcs)
            {
                this.friendsMap = new Dictionary<string, UserPublicData>();
                for (int i = 0; i < friends.Count; i++)
                {
                    UserPublicData u = friends[i];
                    this.friendsMap.Add(u.userId, u);
                }
            }
        );
    }

    /* Whether the user is a friend of the local player.
     * 
     */
    private bool IsFriend(string userId)
    {
        // A missing map starts a fetch and answers false, so senders are shown as strangers until
        // the response arrives; each such call starts another fetch.
        if (this.friendsMap == null)
        {
            this.GetFriendList();
            return false;
        }

        return this.friendsMap.ContainsKey(userId);
    }

    private string GetGlobalChatGroupName()
    {
        string name = this.globalGroupBaseName;
        // The language string is appended directly, with no separator.
        name += GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage();

        return name;
    }
}
