/*
 * Exposes to Lua four small holders, one each for int, float, double and long, and a static class
 * of login, game-status, report and exception-catch entry points. Each holder keeps its number
 * inside the matching SecurityDataType.V1 type, so every SetValue converts the plain value into
 * that type and every GetValue casts it back.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class TssSdkInt
{
    /// <summary>
    /// Private, unlike the fields of the other three holders, so the int can be reached only
    /// through GetValue and SetValue.
    /// </summary>
    SecurityDataType.V1.TssSdtInt value;

    public int GetValue()
    {
        // The explicit cast turns the stored SecurityDataType.V1 value back into a plain int;
        // SetValue relies on the opposite conversion from int.
        return (int)value;
    }

    public void SetValue(int value)
    {
        this.value = value;
    }
}

[CustomLuaClass]
public class TssSdkFloat
{
    public SecurityDataType.V1.TssSdtFloat value;

    public float GetValue()
    {
        return (float)value;
    }

    public void SetValue(float value)
    {
        this.value = value;
    }
}

[CustomLuaClass]
public class TssSdkDouble
{
    public SecurityDataType.V1.TssSdtDouble value;

    public double GetValue()
    {
        return (double)value;
    }

    public void SetValue(double value)
    {
        this.value = value;
    }
}

[CustomLuaClass]
public class TssSdkLong
{
    public SecurityDataType.V1.TssSdtLong value;

    public long GetValue()
    {
        return (long)value;
    }

    public void SetValue(long value)
    {
        this.value = value;
    }
}


[CustomLuaClass]
public class TssSdkWrap
{
    static string QQ_APP_ID = "YOUR_QQ_APP_ID";

    static string WE_CHAT_APP_ID = "YOUR_WECHAT_APP_ID";

    public static void OnQQLogin(string openId, long userId)
    {
    }

    public static void OnWeChatLogin(string openId, long userId)
    {
    }

    public static void UpdateGameStatus(bool isInGame)
    {
    }

    public static string GetTlogReport()
    {
        return null;
    }

    public static void EnableCatchException(bool value)
    {
    }
}
