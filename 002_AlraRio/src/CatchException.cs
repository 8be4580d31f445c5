using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The game's error reporter. It listens to every log message while enabled and collects the
/// errors, exceptions and failed asserts. Collected errors are reported (written to the native
/// error log and kept in ReportedErrors) only while SetSendErrorStatus(true) is in force; AppMain
/// turns it on when the app config has error_tracker = true. Errors collected before that are
/// reported once it is turned on. Each distinct error is reported once; repeats only raise its
/// count.
/// </summary>
public class CatchException : MonoBehaviour
{
    /// <summary>
    /// At most this many errors wait for reporting and this many reports are kept; the oldest go
    /// first.
    /// </summary>
    public const int MaxKeptErrors = 64;

    private bool _SendErrorStatus = false;

    // Log messages may arrive from other threads, so the queues are locked.
    private readonly object _Lock = new object();
    private readonly List<string> _PendingErrors = new List<string>();
    private readonly List<string> _ReportedErrors = new List<string>();
    private readonly Dictionary<string, int> _ErrorCounts = new Dictionary<string, int>();

    public bool SendErrorStatus
    {
        get { return _SendErrorStatus; }
    }

    public void SetSendErrorStatus(bool status)
    {
        _SendErrorStatus = status;
        if (status)
        {
            ReportPendingErrors();
        }
    }

    /// <summary>
    /// Reports made so far, oldest first: the log type, the message and its stack trace.
    /// </summary>
    public List<string> ReportedErrors
    {
        get
        {
            lock (_Lock)
            {
                return new List<string>(_ReportedErrors);
            }
        }
    }

    public int PendingErrorCount
    {
        get
        {
            lock (_Lock)
            {
                return _PendingErrors.Count;
            }
        }
    }

    /// <summary>
    /// How many times the error with this report text was logged.
    /// </summary>
    public int GetErrorCount(string report)
    {
        lock (_Lock)
        {
            int count;
            _ErrorCounts.TryGetValue(report, out count);
            return count;
        }
    }

    void OnEnable()
    {
        Application.logMessageReceived += OnLogMessageReceived;
    }

    void OnDisable()
    {
        Application.logMessageReceived -= OnLogMessageReceived;
    }

    void Update()
    {
        if (_SendErrorStatus)
        {
            ReportPendingErrors();
        }
    }

    private void OnLogMessageReceived(string condition, string stackTrace, LogType type)
    {
        if (type != LogType.Error && type != LogType.Exception && type != LogType.Assert)
        {
            return;
        }

        string report = FormatReport(condition, stackTrace, type);
        lock (_Lock)
        {
            int count;
            _ErrorCounts.TryGetValue(report, out count);
            if (count == 0 && _ErrorCounts.Count >= MaxKeptErrors * 16)
            {
                // Bounds the memory a stream of distinct errors can take.
                _ErrorCounts.Clear();
            }
            _ErrorCounts[report] = count + 1;
            if (count > 0)
            {
                return;
            }
            _PendingErrors.Add(report);
            if (_PendingErrors.Count > MaxKeptErrors)
            {
                _PendingErrors.RemoveAt(0);
            }
        }
        // Reporting waits for the next Update, so the report is never written from inside the
        // logging call that raised it.
    }

    private static string FormatReport(string condition, string stackTrace, LogType type)
    {
        var sb = new StringBuilder();
        sb.Append(type.ToString());
        sb.Append(": ");
        sb.Append(condition);
        if (!string.IsNullOrEmpty(stackTrace))
        {
            sb.Append('\n');
            sb.Append(stackTrace.TrimEnd());
        }
        return sb.ToString();
    }

    private void ReportPendingErrors()
    {
        string[] reports;
        lock (_Lock)
        {
            if (_PendingErrors.Count == 0)
            {
                return;
            }
            reports = _PendingErrors.ToArray();
            _PendingErrors.Clear();
            _ReportedErrors.AddRange(reports);
            if (_ReportedErrors.Count > MaxKeptErrors)
            {
                _ReportedErrors.RemoveRange(0, _ReportedErrors.Count - MaxKeptErrors);
            }
        }

        foreach (string report in reports)
        {
            try
            {
                // The native log does not go back through Debug, so a report never reports itself.
                Util.LogError("CatchException", report);
            }
            catch (Exception)
            {
                // Without the native library (tools, tests) the report is only kept.
            }
        }
    }
}
