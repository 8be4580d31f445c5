// Stand-in for the screen-recording (replay) SDK's state enum RPLSTATE and error codes ERR, as ReplayBase compares them.
/// <summary>
/// Recorder states in the order ReplayBase compares them: closed (0, what
/// ReplayUtilsWrap.ReplayState answers with no recorder), recording, uploading, ended.
/// </summary>
public enum RPLSTATE
{
    RPLSTATE_CLOSE = 0,
    RPLSTATE_RECORDING = 1,
    RPLSTATE_BEGINUPLOAD = 2,
    RPLSTATE_END = 3,
}

/// <summary>
/// Error codes of ReplayUtilsWrap.ReplayPrepareErrorLog; 0 is no error.
/// </summary>
public static class ERR
{
    public const int USERCANCEL = 1;
}
