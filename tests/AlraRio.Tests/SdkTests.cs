/*
 * Checks the SDK bridge as seen from Lua: the constructor resets the engine host, adds an
 * SdkPlatformManager to a new game object, initialises it with a bridge and points the bridge at a
 * Lua table whose functions count each callback. Tests then call the manager or the native utility
 * wrappers and run engine frames until the expected callbacks show up in the table. The TSS values
 * are checked on their own by writing and reading them back.
 */
using System;
using SLua;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// The platform SDK bridge: the game's SdkPlatformManager and SdkPlatformBridge with a Lua
    /// table on the other end, as AppMain.SetSdkLuaBridge wires it; and the TSS protected values.
    /// </summary>
    [Collection("Engine")]
    public class SdkTests : IDisposable
    {
        // The Lua side counts every callback it gets and keeps the last failure's fields.
        private const string LuaBridge = @"
local bridge = { failures = 0, aborts = 0, successes = 0, logins = 0, albums = 0, permissions = 0 }
function bridge.OnPayFailure(errorCode, orderId, message)
    bridge.failures = bridge.failures + 1
    bridge.errorCode = errorCode
    bridge.message = message
end
function bridge.OnPayAbort(orderId) bridge.aborts = bridge.aborts + 1 end
function bridge.OnPaySuccess(orderId) bridge.successes = bridge.successes + 1 end
function bridge.HeLogin() bridge.logins = bridge.logins + 1 end
function bridge.onSelectedAlbum(success) bridge.albums = bridge.albums + 1 bridge.picked = success end
function bridge.onRequestPermissionsResult(permission, result)
    bridge.permissions = bridge.permissions + 1
    bridge.permission, bridge.result = permission, result
end
return bridge
";

        private readonly SdkPlatformManager _Manager;
        private readonly LuaState _State;
        private readonly LuaTable _Lua;

        public SdkTests()
        {
            EngineHost.Reset();
            _Manager = new GameObject("SdkPlatformManager").AddComponent<SdkPlatformManager>();
            var bridge = new SdkPlatformBridge();
            _Manager.CallInit(bridge);
            // The state the game's Lua runs in, with every binder.
            _State = new LuaSvr().luaState;
            _Lua = (LuaTable)_State.doString(LuaBridge);
            bridge.SetLuaClass(_Lua);
        }

        public void Dispose()
        {
            EngineHost.Reset();
        }

        private int Count(string key)
        {
            // Counters are Lua numbers, so they are read as doubles and converted.
            return Convert.ToInt32(_Lua[key]);
        }

        private void RunUntilPayAnswered(int answers = 1)
        {
            // Runs frames until the total of all three pay outcomes reaches answers, with 30
            // passed to RunUntil as its limit.
            EngineHost.RunUntil(() => Count("failures") + Count("aborts") + Count("successes") >= answers, 30);
            // A few frames more, so that a late extra answer would be seen too.
            EngineHost.RunFrames(5);
        }

        [Fact]
        public void PayAnswersUnpaidToLua()
        {
            // The test expects no success and exactly one failure or abort for this call.
            SdkPlatformManager.instance.CallPay("gem_60", 60, "{\"slot\":1}");
            RunUntilPayAnswered();

            Assert.Equal(0, Count("successes"));
            Assert.Equal(1, Count("failures") + Count("aborts"));
            // Only a failure carries an error code and message; an abort gets only the order id.
            if (Count("failures") == 1)
            {
                Assert.False(string.IsNullOrEmpty(_Lua["errorCode"] as string));
                Assert.Contains("gem_60", _Lua["message"] as string);
            }
        }

        [Fact]
        public void EachPayGetsItsOwnUnpaidAnswer()
        {
            SdkPlatformManager.instance.CallPay("gem_60", 60, string.Empty);
            // The second pay goes through CallPayNew, and each call must be answered separately,
            // for a total of two.
            SdkPlatformManager.instance.CallPayNew("7", "gem_300", 300, string.Empty);
            RunUntilPayAnswered(2);

            Assert.Equal(0, Count("successes"));
            Assert.Equal(2, Count("failures") + Count("aborts"));
        }

        [Fact]
        public void LoginRunsTheGamesOwnPath()
        {
            // SDK login is off, so CallLogin reaches the Lua HeLogin at once, with no frames run.
            Assert.False(SdkPlatformManager.instance.isUseSdkLogin);

            SdkPlatformManager.instance.CallLogin();

            Assert.Equal(1, Count("logins"));
        }

        [Fact]
        public void NativeUtilsReachTheAndroidSideAndItsAnswersReachLuaOnce()
        {
            string identifier = Application.identifier;
            // The identifier is swapped for the call and restored after, so BundleIdentifier can
            // be checked against a known value.
            Application.identifier = "org.example.alrario";
            var results = (object[])_State.doString(@"NativeUtilsWrap.CopyToClipboard('invite 42')
                NativeUtilsWrap.SelectAlbumImage(256, 256)
                NativeUtilsWrap.RequestPermissions('android.permission.CAMERA')
                return NativeUtilsWrap.BundleIdentifier(), NativeUtilsWrap.CheckPermission('android.permission.CAMERA')");
            Application.identifier = identifier;
            Assert.Equal("org.example.alrario", results[0]);

            // The answers come a frame later, once each: the picker closed, the permission as checked.
            Assert.Equal(0, Count("albums") + Count("permissions"));
            EngineHost.RunFrames(5);
            Assert.Equal(1, Count("albums"));
            Assert.Equal(false, _Lua["picked"]);
            Assert.Equal(1, Count("permissions"));
            Assert.Equal("android.permission.CAMERA", _Lua["permission"]);
            // The callback's result must match what CheckPermission returned synchronously.
            Assert.Equal(results[1], _Lua["result"]);
        }

        [Fact]
        public void TssSdkValuesFollowEveryWrite()
        {
            var protectedInt = new TssSdkInt();
            var protectedFloat = new TssSdkFloat();
            // Ten rounds, each writing a new value, 1000 up to 10000 and 0.25 up to 2.5, and
            // reading it back at once.
            for (int i = 1; i <= 10; i++)
            {
                protectedInt.SetValue(i * 1000);
                protectedFloat.SetValue(i / 4f);
                Assert.Equal(i * 1000, protectedInt.GetValue());
                Assert.Equal(i / 4f, protectedFloat.GetValue());
            }
        }
    }
}
