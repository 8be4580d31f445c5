/// <summary>
/// Holds shared protocol names and numbers as public static fields. These cover the protocol
/// version 100, short keys for header fields, and key names for method, return code, extra message
/// and the header, events and results sections. It also defines a channel status enum and three
/// groups of return codes. The first group uses negative longs from -1 to -4, general codes run 100
/// to 111, and functional codes run 200 to 206, with 200 named success. None of the fields is const
/// or readonly, so any code can reassign them at run time. REQUEST_METHOD and RESPONSE_METHOD hold
/// the same text.
/// </summary>
public class ProtocolConst {
    public ProtocolConst () {
    }

    public static int PROTOCOL_VERSION = 100;

    public static string HEADER_CLIENT_VERSION = "v";
    public static string HEADER_META_VERSION = "mv";
    public static string HEADER_CLIENT = "ct";
    public static string HEADER_SESSION_KEY = "sk";
    public static string HEADER_COUNTER = "st";
    public static string HEADER_APP_ID = "aid";
    public static string HEADER_LANGUAGE = "lang";
    public static string HEADER_UK = "uk";
    public static string HEADER_PLATFORM = "pf";
    public static string HEADER_NOTIFY = "notify";
    public static string HEADER_ERROR_CODE = "errCode";
    public static string HEADER_TS = "ts";

    public static string REQUEST_METHOD = "method";
    public static string RESPONSE_METHOD = "method";
    public static string RESPONSE_CODE = "retCode";
    public static string RESPONSE_EXTRA_MESSAGE = "extraMsg";

    public static string RC_JSON_HEADER = "header";
    public static string RC_JSON_EVENTS = "events";
    public static string RC_JSON_RESULTS = "results";

    public enum ChannelStatus {
        SUCCESSED, ERROR, OVER_TIME
    }

    // Error Code
    public static long RC_DEFAULT_ERROR = -1L;
    public static long RC_NETWORK_ERROR = -2L;
    public static long RC_TIMEOUT_ERROR = -3L;
    public static long RC_SERVER_ERROR  = -4L ;

    // General Error Code
    public static int RC_G_UNCAUGHT_EXCEPTION = 100;
    public static int RC_G_REQUEST_STREAM_ERROR = 101;
    public static int RC_G_RESPONSE_STREAM_ERROR = 102;
    public static int RC_G_ILLEGAL_PARAMS_ERROR = 103;
    public static int RC_G_CHECKSUM_ERROR = 104;
    public static int RC_G_P_VERSION_ERROR = 105;
    public static int RC_G_CLIENT_OR_META_ERROR = 106;
    public static int RC_G_DATA_EXPIRED = 107;
    public static int RC_G_USER_INVALID = 108;
    public static int RC_G_USER_BANED = 109;
    public static int RC_G_UK_INVALID = 110;
    public static int RC_G_SERVER_MAINTAIN = 111;

    // Functionality Error Code
    public static int RC_F_SUCCESS_CODE = 200;
    public static int RC_F_OPERATION_UNKNOWN = 201;
    public static int RC_F_ILLEGAL_ARGUMENT = 202;
    public static int RC_F_OPERATION_DISCARD = 203;
    public static int RC_F_OPERATION_NO_SUCH_AUTHORITY = 204;
    public static int RC_F_METHOD_FORBIDDEN = 205;
    public static int RC_F_RUNTIME_EXCEPTION = 206;
}
