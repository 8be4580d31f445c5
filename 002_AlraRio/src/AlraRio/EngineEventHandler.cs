namespace AlraRio
{
    /// <summary>
    /// Event signature of the download tasks; sender is the task that raised the event.
    /// </summary>
    public delegate void EngineEventHandler(object sender);
}
