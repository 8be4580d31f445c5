/*
 * Builds URL-encoded query strings, joins them onto a base URL, and turns the error text of a
 * Unity WWW request into an HttpStatusCode; each member is a static helper with no shared state.
 */
using System.Diagnostics;

using System.Collections.Generic;
using System.Net;
using System.Text;

namespace GameKit
{
    public class WWWUtil
    {
        public WWWUtil()
        {
        }

        public static string CreateQuery(Dictionary<string, string> dictionary)
        {
            StringBuilder stringBuilder = new StringBuilder();

            foreach (var item in dictionary)
            {
                if (stringBuilder.Length > 0) {
                    stringBuilder.Append("&");
                }
                stringBuilder.Append(UnityEngine.WWW.EscapeURL(item.Key));
                stringBuilder.Append("=");
                stringBuilder.Append(UnityEngine.WWW.EscapeURL(item.Value));
            }
            return stringBuilder.ToString();
        }

        public static string ConnectUrlAndQuery(string url, string query)
        {
            string ret = string.Empty;

            // A null or empty query returns the URL unchanged, with no trailing '?'.
            if (string.IsNullOrEmpty(query))
            {
                ret = url;
            }
            else
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append( url);
                stringBuilder.Append("?");
                stringBuilder.Append(query);
                ret = stringBuilder.ToString();
            }

            UnityEngine.Debug.Log("request url = " + ret);

            return ret;
        }

        public static HttpStatusCode GetHttpStatusCode(UnityEngine.WWW www)
        {
            HttpStatusCode ret = HttpStatusCode.OK;
            if (!string.IsNullOrEmpty(www.error)) {
                // Only the first three characters are compared, so "404 Not Found" maps to
                // NotFound, and any other text, including one that does not begin with a status
                // code, falls to ServiceUnavailable.
                string error = www.error.Substring(0, 3);
                switch (error) {
                    case "404":
                        ret = HttpStatusCode.NotFound;
                        break;
                    case "500":
                        ret = HttpStatusCode.InternalServerError;
                        break;
                    default:
                        ret = HttpStatusCode.ServiceUnavailable;
                        break;
                }
            }
            return ret;
        }
    }
}
