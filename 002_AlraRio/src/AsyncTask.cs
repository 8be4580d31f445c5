using System;

/// <summary>
/// Async task that can run in background without blocking.
/// </summary>
public abstract class AsyncTask
{
	/// <summary>
	/// Caller-chosen label for telling tasks apart; this base class never sets it.
	/// </summary>
	public string Tag;
    /// <summary>
    /// Gets or sets the completion action.
    /// </summary>
    /// <value>The completion action.</value>
    public Action<AsyncTask> CompleteAction { get; protected set; }

    /// <summary>
    /// Run the task.
    /// </summary>
    public abstract void Run();
}
