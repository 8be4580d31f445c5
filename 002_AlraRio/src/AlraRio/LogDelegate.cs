namespace AlraRio
{
    /// <summary>
    /// Receives a log line, e.g. the errors FennoRel passes to its LogCallBack.
    /// </summary>
    public delegate void LogDelegate(string msg);
}
