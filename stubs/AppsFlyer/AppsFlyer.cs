// Stand-in for the AppsFlyer attribution SDK (AppsFlyerSDK.AppsFlyer): the two members the game calls.
using System;
using UnityEngine;

namespace AppsFlyerSDK
{
    /// <summary>
    /// Keeps the customer user id the game gives and answers a per-install AppsFlyer id. Nothing
    /// is sent anywhere.
    /// </summary>
    public class AppsFlyer
    {
        private const string _IdPref = "AppsFlyer_Id";

        private static string _CustomerUserId = string.Empty;

        public static void setCustomerUserID(string id)
        {
            _CustomerUserId = id ?? string.Empty;
            Debug.Log("AppsFlyer setCustomerUserID " + _CustomerUserId);
        }

        /// <summary>
        /// Made on first use from the install time and a random number ("1700000000000-1234567")
        /// and kept in PlayerPrefs, so it stays the same for the install.
        /// </summary>
        public static string getAppsFlyerId()
        {
            string id = PlayerPrefs.GetString(_IdPref, string.Empty);
            if (string.IsNullOrEmpty(id))
            {
                long ms = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                id = ms + "-" + new System.Random().Next(1000000, 10000000);
                PlayerPrefs.SetString(_IdPref, id);
            }
            return id;
        }
    }
}
