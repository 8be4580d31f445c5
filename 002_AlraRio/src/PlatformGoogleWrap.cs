/*
 * Gives achievement, leaderboard and sign-in entry points, marked CustomLuaClass, that take no
 * action: IsLoggedIn is always false and GetPlayerId is always null.
 */
using UnityEngine;

[CustomLuaClass]
public class PlatformGoogleWrap {
	[CustomLuaClass]
	public enum KGTimeSpan
	{
		/// <summary>
		/// NONE is -1 and the rest count up from 0, so DAILY is 0 and ALL_TIME is 2;
		/// ShowLeaderboardView takes these as plain ints.
		/// </summary>
		NONE = -1,
		DAILY,
		WEEKLY,
		ALL_TIME,
	}

    public PlatformGoogleWrap()
    {
    }


    public static bool IsLoggedIn()
    {
        return false;
    }

    public static void Login()
    {
    }

    public static void Logout()
    {
    }

    public static void Unlock(string id)
    {
    }

    public static void Reveal(string id)
    {
    }

    public static void Increment(string id, int numSteps)
    {
    }

    public static void SetSteps(string id, int numSteps)
    {
    }

    public static void ShowAchievementView()
    {
    }

    public static void SubmitScore(string id, long score, string tag = "")
    {
    }

    public static void ShowLeaderboardView(string id, int timeSpan)
    {

    }

    public static string GetPlayerId()
    {
        return null;
    }
}
