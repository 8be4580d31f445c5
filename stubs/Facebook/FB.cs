// Stand-in for the Facebook SDK's FB.LogAppEvent, in the global two-argument form the game calls.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// App events go to the log as "FB LogAppEvent name {key=value, ...}"; there is no Facebook here.
/// </summary>
public static class FB
{
    public static void LogAppEvent(string logEvent, Dictionary<string, object> parameters)
    {
        var sb = new StringBuilder("FB LogAppEvent ").Append(logEvent).Append(" {");
        if (parameters != null)
        {
            bool first = true;
            foreach (KeyValuePair<string, object> pair in parameters)
            {
                sb.Append(first ? string.Empty : ", ").Append(pair.Key).Append('=').Append(pair.Value);
                first = false;
            }
        }
        Debug.Log(sb.Append('}').ToString());
    }
}
