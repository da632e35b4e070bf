/*
 * Declares the value types the Telbeto client layer passes around: server endpoints, error codes
 * and the action to take on them, login, matchmaking, mail, group, presence, leaderboard, logging
 * and service states, plus a save-method enum in pellaNo.Serialization. It holds no behaviour,
 * only numbered names. Code that stores, sends or compares these values as integers depends on
 * declaration order and on the explicit values. In every enum here the first member is 0, so that
 * member is what an unset field of the type reads as.
 */
using UnityEngine;


namespace zenmetor.Telbeto
{
    /// <summary>
    /// Values run from LOCAL (0) to PROD (9) in declaration order. Reordering or inserting a member
    /// changes the number behind every later name.
    /// </summary>
    public enum Endpoint
    {
        LOCAL = 0,
        STAGE1,
        STAGE2,
        PREPROD,
        DEV,
        TEST,
        LOAD,
        CERT,
        SUBMISSION,
        PROD
    }

    public enum EntityType
    {
        PLAYER = 0,
        GROUP
    }

    /// <summary>
    /// DISCARD is 0, so an ErrorAction that was never set means the error is discarded.
    /// </summary>
    public enum ErrorAction
    {
        DISCARD = 0,
        HOLD_AND_RESEND,
        FIX_AND_RESEND,
    };

    /// <summary>
    /// Members without an explicit value follow on from the previous one. For example, the receipt
    /// block counts up from ALREADY_CONSUMED (63), and the client codes at the end reach CGS_ERROR
    /// at 105.
    /// </summary>
    public enum ErrorType
    {
        // common
        DUPLICATE_TRANSACTION = 0,
        DUPLICATE_TRANSACTION_FAILURE,
        DUPLICATE_TRANSACTION_SUCCESS,
        DUPLICATE_TRANSACTION_WAITING,
        UNKNOWN_ERROR,

        CANNOT_PROCESS_REQUEST,
        INVALID_REQUEST_MESSAGE,

        INVALID_GAMEID,
        INVALID_PLAYERID,
        INVALID_REQUEST_DEPRECATED,  // deprecated, use INVALID_REQUEST_MESSAGE
        INVALID_REQUEST_PARAMETERS,

        INVALID_PLAYERNAME,
        MESSAGE_RATE_EXCEEDED,
        USER_COUNT_EXCEEDED,

        // session
        INVALID_SESSION = 14,
        SESSION_EXPIRED,

        // player
        USER_NOT_FOUND = 16,
        USER_ALREADY_PRESENT,
        PLAYER_ALREADY_EXISTS,
        PLAYER_EXISTS_ON_SEPARATE_STORE,
        PLAYER_EXISTS_ON_SEPARATE_GAME,
        PLAYER_NOT_FOUND,
        ACCOUNT_NAME_TAKEN,
        AUTHENTICATION_FAILURE,
        REGISTRATION_FAILURE,
        CREDENTIAL_NOT_FOUND,
        UNSUPPORTED_ACCOUNT_TYPE,
        CREATE_PLAYER_ERROR,
        RETIRE_PLAYER_ERROR,

        INVALID_MATCH_MAKER_NAME = 29,
        CREDENTIAL_ALREADY_ATTACHED_TO_SAME_PLAYER,
        CREDENTIAL_ATTACHED_TO_DIFFERENT_PLAYER,

        RESOLVE_CONFLICT_ERROR,
        FACEBOOK_CREDENTIAL_VALIDATION_ERROR,
        CURRENT_NICKNAME_INVALID,
        PLAYER_ATTACHED_TO_DIFFERENT_CREDENTIAL,

        INVALID_EMAIL = 36,
        INVALID_PASSWORD,

        NEED_NEW_PASSWORD,
        TEMPORARY_PASSWORD_EXPIRED,
        EMAIL_ALREADY_REGISTERED,
        FACEBOOK_ALREADY_REGISTERED,
        PLAYER_ALREADY_REGISTERED,
        AUTH_TOKEN_EXPIRED,
        DEVICE_BANNED,

        // lock
        LOCK_EXISTS = 45,

        // group
        GROUP_ERROR,
        GROUP_ALREADY_EXISTS,
        GROUP_DOES_NOT_EXIST,
        CANNOT_UPDATE_ATTRIBUTE,
        CANNOT_ADD_MEMBER,
        OWNER_CANNOT_LEAVE_GROUP,
        DUPLICATE_GROUP_MEMBER,
        GROUP_JOIN_REQUEST_ALREADY_EXISTS,
        GROUP_INVITATION_ALREADY_EXISTS,
        //group end

        // mail
        UNKNOWN_MAIL_RECEIPENT = 55,
        INVALID_MAIL_ID = 56,
        //mail end

        // chat
        UNKNOWN_CHAT_RECEIPENT = 57,
        PLAYER_MUTED = 58,
        PLAYER_NOT_JOINED_ROOM = 59,
        //chat end

        // leaderboard
        LEADERBOARD_SERVER_DOWN = 60,
        LEADERBOARD_NO_DATA = 61,
        //leaderboard end

        // matchmaking
        MATCHMAKING_SERVER_DOWN = 62,
        //matchmaking end

        // receipt verification
        ALREADY_CONSUMED = 63,
        RECEIPT_NOT_FOUND,

        BAD_PLAYER_ID,
        UNKNOWN_PRODUCT,
        NOT_VALID,
        DECODE_FAILED,
        BAD_BID,
        RETRIEVED_BID_MISMATCH,
        VERIFY_EXCEPTION,
        RETRIEVED_PLAYER_MISMATCH,
        INVALID_IAP_RECEIPT_VERIFICATION_URL,

        // Open IAP
        IAP_INVALID,
        IAP_GAME_MISMATCH,
        IAP_PLAYER_MISMATCH,
        IAP_DOES_NOT_EXIST,
        IAP_ALREADY_CONSUMED,
        IAP_CONSUME_FAILED,
        IAP_PARSE_FAILED,
        // end Open IAP

        // file error codes
        FILE_EXISTS,
        NON_UNIQUE,
        FILE_TRANSFER_ERROR,
        FILE_NOT_FOUND,

        // rate limiter
        QUEUE_FULL,

        // item inventory
        ITEMS_NOT_AVAILABLE,

        // UA Key Error
        EMPTY_TOPOLOGY,
        URBAN_AIRSHIP_KEY_OR_SECRET_NOT_AVAILABLE,
        GLUID_DISABLED,
        EMPTY_EDGELB_RESPONSE,
        
        // Server related errors
        SERVER_MAINTENANCE,
        
        OUT_OF_SERVICE,
        UPDATE_REQUIRED,
        INVALID_REGION,
        
        UNKNOWN_EDGELB_RESPONSE,

        // Client codes
        INVALID_PARAMETERS,
        TIMEOUT,
        CANCELLED,
        NOT_CONNECTED,
        ALREADY_LOGGED_IN,
        NOT_LOGGED_IN,
        EXCEPTION,
        SEND_ERROR,
        /// <summary>
        /// NO_ERROR is 104, not 0, so default(ErrorType) is DUPLICATE_TRANSACTION and cannot stand
        /// for "no error".
        /// </summary>
        NO_ERROR,
        CGS_ERROR,
    }

    public enum ExistingDocumentMode
    {
        REPLACE = 0,
        OVERWRITE,
        ABORT,
        IGNORE,
    }



    public enum TelbetoResponseStatus
    {
        SUCCESS = 0,
        FAILURE
    }

    public enum JoinGroupRequestStatus
    {
        /** Invitation/Request is still pending, no one accepted it yet. */
        PENDING = 0,
        /** Invitation/Request has been accepted. */
        ACCEPTED,
        /** Invitation/Request has been rejected. */
        REJECTED,
        /** Error Occured */
        ERROR
    }

    public enum LeaderboardSortingOrder
    {
        DEFAULT = 0,
        ASCENDING,
        DESCENDING
    }

    public enum LogLevel
    {
        LOG_LEVEL_DEBUG = 0,
        LOG_LEVEL_INFO,
        LOG_LEVEL_WARN,
        LOG_LEVEL_ERROR
    }

    /// <summary>
    /// LOGIN_IN_PROGRESS is the implicit 0. This ALREADY_LOGGED_IN is a separate value from
    /// ErrorType.ALREADY_LOGGED_IN (100).
    /// </summary>
    public enum LoginState
    {
        LOGIN_IN_PROGRESS,
        ALREADY_LOGGED_IN,
        ERROR
    }

    /// <summary>
    /// NONE is last (3), so an unset LoginType reads as DEVICE. FACEBOOK here is 1, while
    /// PlayerCredentialType.FACEBOOK is 3, so the two enums cannot be cast into each other by
    /// number.
    /// </summary>
    public enum LoginType
    {
        DEVICE,
        FACEBOOK,
        EMAIL,
        NONE
    }

    public enum MailType
    {
        SENT = 0,
        RECEIVED
    }

    /// <summary>
    /// Names shared with ErrorType carry different numbers here: UNKNOWN_ERROR is 3 against 4, and
    /// MATCHMAKING_SERVER_DOWN is 9 against 62. Translating between the two types must go by name.
    /// </summary>
    public enum MatchmakingErrorType
    {
        NONE,
        SUCCESS,
        FAILURE,
        UNKNOWN_ERROR,
        INVALID_TTL,
        INVALID_MATCHMAKING_ID,
        PID_NOT_FOUND,
        ACTIVE_PID_NOT_FOUND,
        INACTIVE_PID_NOT_FOUND,
        MATCHMAKING_SERVER_DOWN,
    }

    /// <summary>
    /// UNKNOWN is 5, the last member, so an unset PlatformType reads as IOS.
    /// </summary>
    public enum PlatformType
    {
        IOS = 0,
        ANDROID,
        MAC,
        PC,
        WEB,
        UNKNOWN
    }

    public enum PlayerCredentialType
    {
        LOCAL,
        EMAIL,
        TWITTER,
        FACEBOOK,
        NICKNAME
    }

    public enum PresenceType
    {
        ONLINE = 0,
        OFFLINE,
        EITHER
    }

    public enum ReceiptState
    {
        RECEIVED,
        SENT,
        DENIED,
        ACCEPTED
    }

    public enum RecurrenceType
    {
        HOURLY,
        DAILY,
        WEEKLY,
        MONTHLY,
        ANNUAL
    }

    /// <summary>
    /// As with PlatformType, UNKNOWN comes last, and an unset value reads as BUS_SERVER.
    /// </summary>
    public enum ServiceType
    {
        BUS_SERVER = 0,
        EDGE_SERVER,
        CHAT_SERVICE,
        MAIL_SERVICE,
        GROUP_SERVICE,
        PLAYER_SERVICE,
        PLAYER_SERVICE_RDBMS,
        LEADERBOARD_SERVICE,
        METRICS_SERVICE,
        STORE_SERVICE,
        UNKNOWN
    }

    /// <summary>
    /// The explicit numbers match declaration order: TESTUSER_1 is 0 and TESTUSER_4 is 3.
    /// </summary>
    public enum TestUser
    {
        TESTUSER_1 = 0,
        TESTUSER_2 = 1,
        TESTUSER_3 = 2,
        TESTUSER_4 = 3
    }
}

namespace pellaNo.Serialization {
	/// <summary>
	/// Where saved data goes: player prefs (0), a local file (1) or a web server (2).
	/// </summary>
	public enum ESaveMethod {
		kPlayerPref = 0,
		kLocalFile = 1,
		kWebServer = 2
	}
}
