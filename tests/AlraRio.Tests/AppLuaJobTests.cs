/*
 * Runs the game's Lua bindings end to end inside the booted game, sharing one fixture and the
 * "Engine" collection with other engine tests. The Game fixture writes a test bundle to disk and
 * starts the server. The test constructor boots to the main state only when NeedsBoot is set, and
 * clears it afterwards. Each test sends Lua chunks through Run and reads globals back through Lua,
 * then steps the engine with EngineHost frames. Most checks compare one string that the Lua side
 * builds with table.concat, so both order and formatting are part of what is asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SLua;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;

namespace AlraRio.Tests
{
    /// <summary>
    /// Lua's side of the booted game: lifecycle callbacks and
    /// config queries, the bindings of all three binders, JSON, timers and chains, the SDK bridge,
    /// the Lua utilities, replay and logging.
    /// </summary>
    [Collection("Engine")]
    public class AppLuaJobTests : IClassFixture<AppLuaJobTests.Game>
    {
        /// <summary>
        /// The game booted with a test bundle (a window prefab and a JSON asset) in the server's data;
        /// tests run their Lua in the game's own state, as the game's scripts would.
        /// </summary>
        public sealed class Game : GameFixture
        {
            /// <summary>
            /// The fixture is shared by every test in the class. The constructor boots while this
            /// is true and then clears it. The quit test sets it back to true so the next test
            /// boots a fresh game.
            /// </summary>
            public bool NeedsBoot = true;

            public Game()
            {
                // The prefab has a root with a UIPanel and a child named "Box" with a UILabel.
                // "Box" is the key later passed to GetControlByKey to get a control handle.
                Write("ui/apptest/AppTestWindow.prefab", @"{ ""name"": ""AppTestWindow"", ""components"": [ { ""type"": ""UIPanel"" } ],
                    ""children"": [ { ""name"": ""Box"", ""components"": [ { ""type"": ""UILabel"" } ] } ] }");
                // The values line up with the JSON test: title "Alra", two levels (so #t.levels is
                // 2), and an explicit null that must come back as nil.
                Write("ui/apptest/config.bytes", "{\"title\":\"Alra\",\"levels\":[10,20],\"none\":null}");
                // Both files are written before the server is started.
                StartServer();
            }

            /// <summary>
            /// A window of the test bundle opened from Lua; its handle once shown.
            /// </summary>
            public int OpenWindow()
            {
                // shownWindow is cleared first so the wait below cannot pick up a handle left by
                // an earlier test. The __OnNativeShow callback receives the handle as h.
                Run(@"shownWindow = nil
                    GameWindowWrap.AsyncShowWindow('ui/apptest', 'AppTestWindow', { __OnNativeShow = function(self, h) shownWindow = h end }, false)");
                // Touches stay blocked for 0.6 s after a window loads.
                Assert.True(EngineHost.RunUntil(() => Lua("shownWindow") != null && !UICamera.isRaycastDepressed, 120), "the window did not open");
                // Lua numbers come back as doubles, hence the conversion to int.
                return Convert.ToInt32(Lua("shownWindow"));
            }
        }

        private readonly Game _Game;

        /// <summary>
        /// xUnit builds a new instance per test, so this runs before every test. The wait below
        /// lets any touch block left by the previous test run out, with a limit of 120.
        /// </summary>
        public AppLuaJobTests(Game game)
        {
            _Game = game;
            // Booted once per fixture, again after a quit.
            if (game.NeedsBoot)
            {
                game.BootToMain();
                game.NeedsBoot = false;
            }
            EngineHost.RunUntil(() => !UICamera.isRaycastDepressed, 120);
        }

        /// <summary>
        /// Checks that every generated wrapper class has its Lua table in place. It then drives
        /// engine, NGUI and game wrappers from one Lua chunk.
        /// </summary>
        [Fact]
        public void Bindings_EveryBinderRegistersAndLuaReachesEngineNguiAndGameTypes()
        {
            // Each Lua_X class of the three binders has its type table (or enum table) under its name.
            Type[] wrappers = typeof(AppMain).Assembly.GetTypes().Where(t => t.Name.StartsWith("Lua_") && t.GetMethod("reg") != null).ToArray();
            // The count pins the exact number of Lua_ classes that have a reg method. Adding or
            // removing a binding changes it.
            Assert.Equal(199, wrappers.Length);
            // Maps a type's mangled name to the type. For example, UnityEngine.GameObject becomes
            // Lua_UnityEngine_GameObject, and a nested A+B becomes Lua_A_B.
            var wrapped = typeof(AppMain).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
                .ToLookup(t => "Lua_" + t.FullName.Replace('.', '_').Replace('+', '_'));
            foreach (Type wrapper in wrappers)
            {
                // A wrapper with no matching type in either assembly is checked under MetaTable
                // instead.
                Type t = wrapped[wrapper.Name].FirstOrDefault() ?? typeof(MetaTable);
                // Nested types are reached in Lua through dots, so "+" becomes "." for the path
                // walk.
                string name = t.FullName.Replace('+', '.');
                // The Lua chunk walks _G one dot-separated part at a time and requires a table at
                // the end. IsEnum is inserted as the literal true or false, so enums only need a
                // table. Other types must also have a metatable whose __name is the full name,
                // keeping "+" for nested types.
                Assert.True(true.Equals(Run("local t = _G for k in ('" + name + "'):gmatch('[^.]+') do t = t[k] end return type(t) == 'table' and (" + t.IsEnum.ToString().ToLower()
                    + " or getmetatable(t).__name == '" + t.FullName + "')")), name);
            }

            int wnd = _Game.OpenWindow();
            // The chunk also checks two other behaviours. pcall with a string where SetActive
            // expects a boolean must fail with the binder's argument message. The vector sum
            // (1,2,3) + (1,1,1) * 2 = (3,4,5) contributes its y value, 4.
            object result = Run(@"local go = UnityEngine.GameObject('LuaMade')
                go.name = go.name .. '!'
                go:SetActive(false)
                local child = NGUITools.AddChild(go)
                local label = child:AddComponent('UILabel')
                label.text = 'hello'
                label.overflowMethod = UILabel.Overflow.ResizeHeight
                local box = GameWindowWrap.GetControlByKey(" + wnd + @", 'Box')
                UILabelWrap.SetActive(" + wnd + @", box, false)
                UnityEngine.Time.timeScale = 0.5
                local ok, err = pcall(go.SetActive, go, 'yes')
                return table.concat({ go.name, tostring(go.activeSelf), tostring(label.gameObject == child), label.text,
                    label.overflowMethod, tostring(UILabelWrap.IsActive(" + wnd + @", box)), UnityEngine.Time.timeScale, tostring(ok),
                    tostring(err:find('arg 2 expect boolean, got string', 1, true) ~= nil),
                    (UnityEngine.Vector3(1, 2, 3) + UnityEngine.Vector3(1, 1, 1) * 2).y }, ';')");
            // timeScale is reset before the assertion, so a failing assert cannot leave the engine
            // at half speed for later tests.
            UnityEngine.Time.timeScale = 1f;
            // The enum field comes back as its integer value, so the expected string uses the cast
            // value.
            Assert.Equal("LuaMade!;false;true;hello;" + (int)UILabel.Overflow.ResizeHeight + ";false;0.5;false;true;4.0", result);
        }

        /// <summary>
        /// Checks that escape, pause and quit reach the Lua callbacks, in that order.
        /// </summary>
        [Fact]
        public void Lifecycle_EscapePauseAndQuitCallbacksReachLua()
        {
            // Each callback appends to one string, which records the order of the calls as well as
            // the calls themselves.
            Run(@"events = ''
                local app = AppMain.Instance
                app:SetEscapeKeyCallback(function() events = events .. 'escape;' end)
                app:SetPauseCallback(function(paused) events = events .. 'pause:' .. tostring(paused) .. ';' end)
                app:SetQuitCallback(function() events = events .. 'quit;' end)");
            // Escape is held for three frames but must produce one 'escape' entry.
            Input.SetKey(KeyCode.Escape, true);
            EngineHost.RunFrames(3);
            Input.SetKey(KeyCode.Escape, false);
            EngineHost.RunFrame();
            EngineHost.SendApplicationPause(true);
            EngineHost.SendApplicationPause(false);
            // Set before quitting, so the next test's constructor boots again.
            _Game.NeedsBoot = true;
            Application.Quit();

            // The quit entry is already present when Application.Quit returns.
            Assert.Equal("escape;pause:true;pause:false;quit;", Lua("events"));
        }

        /// <summary>
        /// Checks that holding the key counts as one press, and that a press while raycasts are
        /// depressed is ignored.
        /// </summary>
        [Fact]
        public void Lifecycle_EscapeOncePerPressAndNotWhileTouchesAreBlocked()
        {
            Run("escapes = 0 AppMain.Instance:SetEscapeKeyCallback(function() escapes = escapes + 1 end)");
            for (int press = 0; press < 2; press++)
            {
                Input.SetKey(KeyCode.Escape, true);
                EngineHost.RunFrames(2);
                Input.SetKey(KeyCode.Escape, false);
                EngineHost.RunFrame();
            }
            // While the depress count is raised the PressKey must not reach Lua. The count is
            // lowered again so later tests are not blocked.
            UICamera.IncRaycastDepressCount();
            Input.PressKey(KeyCode.Escape);
            EngineHost.RunFrames(2);
            UICamera.DecRaycastDepressCount();

            // Two real presses; the blocked one adds nothing. Lua returns a double.
            Assert.Equal(2.0, Lua("escapes"));
        }

        /// <summary>
        /// Checks config lookups, then rewrites appInfo.json and reloads the game to see the new
        /// values.
        /// </summary>
        [Fact]
        public void Config_AppInfoAndPortalQueries_ReloadAsksThePortalAgain()
        {
            // An absent key reads as nil. The portal URL points at the test server's port.
            Assert.Equal("1.0.0;false;nil;http://127.0.0.1:" + _Game.Port + "/;false", Run(@"local app = AppMain.Instance
                return table.concat({ app:GetAppConfigValue('version'), tostring(app:GetAppConfigBool('review')),
                    tostring(app:GetAppConfigValue('absent')), AppMain.GetPortalConfigValue('portal_url'), tostring(app:HasDevMeta()) }, ';')"));

            string appInfo = Path.Combine(_Game.Data, "appInfo.json");
            string original = File.ReadAllText(appInfo);
            // "TRUE" in capitals must still read as true from HasDevMeta. reload_mark is a new
            // key, so seeing its value proves the file was read again.
            File.WriteAllText(appInfo, original.Replace("\"hasDevMeta\": \"false\"", "\"hasDevMeta\": \"TRUE\", \"reload_mark\": \"2\""));
            try
            {
                Run("AppMain.Instance:ReloadGame()");
                // Polled, because the reload does not finish within the ReloadGame call.
                Assert.True(RunFor(() => "2".Equals(Lua("AppMain.Instance:GetAppConfigValue('reload_mark')"))));
                Assert.Equal(true, Lua("AppMain.Instance:HasDevMeta()"));
                Assert.Equal(true, Lua("BootMain.started"));
            }
            finally
            {
                // The original file is restored even if an assertion fails, so later boots read
                // the usual config.
                File.WriteAllText(appInfo, original);
            }
        }

        [Theory]
        [InlineData("1.0.0", false)]
        [InlineData("0.9.12", false)]
        [InlineData("1.0.1", true)]
        [InlineData("1.0.0.1", false)]
        [InlineData("1.0.0.2", true)]
        [InlineData("1.0", true)]
        [InlineData("1.x.0", true)]
        [InlineData(null, false)]
        public void IsLowerVersion_ComparesWithTheAppOrBundleVersion(string server, bool lower)
        {
            // The client is 1.0.0 (app version) and 1.0.0.1 (bundle version with the build).
            Assert.Equal(lower, Lua("AppMain.Instance:IsLowerVersion(" + (server == null ? "nil" : "'" + server + "'") + ")"));
        }

        /// <summary>
        /// Frame offsets are measured from the frame count taken before any callback is queued.
        /// </summary>
        [Fact]
        public void InvokeLater_RunsAfterTheGivenFramesAndQueuedOnesInTheSamePass()
        {
            var ran = new List<string>();
            int start = Time.frameCount;
            GameInit.InvokeLater(() => ran.Add("two@" + (Time.frameCount - start)), 2);
            GameInit.InvokeLater(() =>
            {
                ran.Add("zero@" + (Time.frameCount - start));
                // Queued from inside a running callback with delay 0, this still runs in the same
                // pass, at offset 1.
                GameInit.InvokeLater(() => ran.Add("nested@" + (Time.frameCount - start)), 0);
            }, 0);
            GameInit.InvokeLater(() => ran.Add("default@" + (Time.frameCount - start)));
            EngineHost.RunFrames(5);

            // Delay 0 runs at offset 1, the default at 2 and delay 2 at 3. The list also shows the
            // run order within a frame.
            Assert.Equal(new[] { "zero@1", "nested@1", "default@2", "two@3" }, ran.ToArray());
        }

        [Fact]
        public void Json_LuaLoadsAJsonAssetAsATableAndSerializesIt()
        {
            // The bundle is loaded asynchronously. A missing asset returns nil rather than
            // failing. Serialize writes the number array back as [10,20], and Deserialize turns
            // JSON true into a Lua true, which selects 'yes'.
            Run(@"jsonResult = nil
                AssetManager.AsyncLoadAssetBundle('ui/apptest', function(ref)
                    local t = ref:LoadJsonAsLuaObject('config')
                    jsonResult = table.concat({ t.title, #t.levels, tostring(t.none), tostring(ref:LoadJsonAsLuaObject('absent')),
                        Json4Lua.Serialize(t.levels), Json4Lua.Deserialize('{""a"":[true]}').a[1] and 'yes' }, ';')
                end)");
            // Waits until the load callback has set jsonResult.
            Assert.True(RunFor("jsonResult ~= nil"));

            Assert.Equal("Alra;2;nil;nil;[10,20];yes", Lua("jsonResult"));
        }

        /// <summary>
        /// Handle of the "Box" control in window wnd, turned into text for building Lua chunks.
        /// </summary>
        private int Box(int wnd)
        {
            return Convert.ToInt32(Lua("GameWindowWrap.GetControlByKey(" + wnd + ", 'Box')"));
        }

        /// <summary>
        /// Checks a two-tick timer with its completion callback, plus per-frame hooks registered on
        /// the Box control.
        /// </summary>
        [Fact]
        public void Timers_TicksCompletionAndFrameHooksRunOnTheWindow()
        {
            int wnd = _Game.OpenWindow();
            // A 0.1 s timer repeated twice logs its current count on each tick. It logs Running
            // from the completion callback, which reads false by then.
            Run(@"local w, box = " + wnd + ", " + Box(wnd) + @"
                log = {} updates = 0 lateUpdates = 0 fixedUpdates = 0
                local t = TimerWrap.CreateTimer(w, 0.1)
                TimerWrap.SetRepeatCount(t, 2)
                TimerWrap.RegisterTimerEvent(t, function() log[#log + 1] = 'tick' .. TimerWrap.CurrentCount(t) end)
                TimerWrap.RegisterTimerCompleteEvent(t, function() log[#log + 1] = 'done:' .. tostring(TimerWrap.Running(t)) end)
                TimerWrap.Start(t)
                UIControlWrap.SetFunction_Update(w, box, function() updates = updates + 1 end)
                UIControlWrap.SetFunction_LateUpdate(w, box, function() lateUpdates = lateUpdates + 1 end)
                UIControlWrap.SetFunction_FixedUpdate(w, box, function() fixedUpdates = fixedUpdates + 1 end)");
            string State()
            {
                return (string)Lua("table.concat(log, ',') .. ';' .. updates .. ';' .. lateUpdates .. ';' .. fixedUpdates");
            }

            EngineHost.RunFrames(6);
            // No tick yet after six frames; Update and LateUpdate ran six times and FixedUpdate
            // five.
            Assert.Equal(";6;6;5", State());
            EngineHost.RunFrames(30);
            Assert.Equal("tick1,tick2,done:false;36;36;30", State());

            // Both hooks are removed. The snapshot is taken one frame later and must stay
            // unchanged for six more frames, so the check is that the counts stop growing.
            Run("UIControlWrap.RemoveFrameUpdate(" + wnd + ", " + Box(wnd) + ") UIControlWrap.RemoveFixedUpdate(" + wnd + ", " + Box(wnd) + ")");
            EngineHost.RunFrame();
            string removed = State();
            EngineHost.RunFrames(6);
            Assert.Equal(removed, State());
        }

        /// <summary>
        /// Checks that creating a timer from inside a tick doesn't disturb the others, and that
        /// closing the window stops all its timers.
        /// </summary>
        [Fact]
        public void TimerWrap_ATickThatCreatesATimerLeavesTheOthersTicking_TimersDieWithTheWindow()
        {
            int wnd = _Game.OpenWindow();
            // A's tick creates a new one-second timer on the same window every time. B and the
            // zero-delay timer must keep ticking regardless.
            Run(@"local w = " + wnd + @"
                ticks = ''
                local function timer(name, make)
                    local t = TimerWrap.CreateTimer(w, 0.04)
                    TimerWrap.RegisterTimerEvent(t, function() ticks = ticks .. name if make then TimerWrap.CreateTimer(w, 1) end end)
                    TimerWrap.Start(t)
                    return t
                end
                first = timer('A', true)
                second = timer('B', false)
                slow = TimerWrap.CreateTimer(w, 0)
                TimerWrap.RegisterTimerEvent(slow, function() ticks = ticks .. 'S' end)
                TimerWrap.Start(slow)");
            EngineHost.RunFrames(3);
            // After three frames A and B have each ticked once, in the order they were started.
            Assert.Equal("AB", Lua("ticks"));
            EngineHost.RunFrames(28);
            // A delay under 0.01 s is taken as 0.5 s: the slow timer ticks after 0.5 s.
            Assert.Equal(string.Concat(Enumerable.Repeat("AB", 12)) + "S", Lua("ticks"));

            // Closing the window must stop every timer on it. After two frames, first and slow
            // report not running and second's count is back to 0.
            Run("GameWindowWrap.Close(" + wnd + ", false)");
            EngineHost.RunFrames(2);
            Assert.Equal("false;false;0", Lua("table.concat({ tostring(TimerWrap.Running(first)), tostring(TimerWrap.Running(slow)), TimerWrap.CurrentCount(second) }, ';')"));
        }

        /// <summary>
        /// Checks that SDK callbacks and Lua-initiated SDK calls pass through the Lua bridge table.
        /// </summary>
        [Fact]
        public void Sdk_LuaBridgeGetsExitScreenshotAndTheSdkCallbacks()
        {
            // note turns every argument, nil included, into text, joins them with commas and ends
            // with ';'. The sdk string therefore keeps both the call order and the argument lists.
            // The screenshot covers a 40 x 20 rect and stores its file path in shot when done.
            Run(@"sdk = ''
                local bridge = {}
                local function note(...) local t = { ... } for i = 1, select('#', ...) do t[i] = tostring(t[i]) end sdk = sdk .. table.concat(t, ',') .. ';' end
                function bridge.OnNoSDKExit() note('exit') end
                function bridge.GetData(i) return 'data' .. i end
                function bridge.onShareFailure(m) note('shareFailure', m) end
                function bridge.OnLoginSuccess(...) note('login', ...) end
                function bridge.onSelectedAlbum(...) note('album', ...) end
                function bridge.onRequestPermissionsResult(...) note('permission', ...) end
                AppMain.Instance:SetSdkLuaBridge(bridge)
                SDKUtilsWrap.Exit()
                SDKUtilsWrap.ShareWithPhoto('UI Root/Camera', 'Screenshot', 0, 0, 40, 20, function(path) shot = path end, nil)
                savedDir = SDKUtilsWrap.SaveToLocal('UI Root/Camera', 'Save', 0, 0, 10, 10, nil)
                UserTracker.IsFirstOpen = true
                note('firstOpen', UserTracker.IsFirstOpen)
                UserTracker.IsFirstOpen = false
                note('firstOpen', UserTracker.IsFirstOpen, NativeUtilsWrap.GetNetworkStatus())");
            SdkPlatformManager sdk = SdkPlatformManager.instance;
            // GetData splits "1,2", asks bridge.GetData for each id and returns a JSON object
            // keyed by id.
            Assert.Equal("{\"1\":\"data1\",\"2\":\"data2\"}", sdk.GetData("1,2"));
            // The login fields reach Lua as separate arguments, plus a trailing empty one, as the
            // expected ",;" ending shows.
            sdk.onLoginSuccess("{\"userID\":\"u9\",\"userName\":\"Alra\",\"platformToken\":\"tk\"}");
            sdk.onSelectedAlbum("{\"success\":true,\"path\":\"/p.png\",\"msg\":\"ok\"}");
            // Text that is not JSON still reaches Lua, as false with two nils.
            sdk.onSelectedAlbum("not json");
            sdk.onRequestPermissionsResult("{\"permission\":\"camera\",\"result\":1}");
            // The screenshot finishes later, so this polls until its path is set.
            Assert.True(RunFor("shot ~= nil"));

            // No SD card off a handset: saving answers a share failure at once.
            Assert.Equal("exit;shareFailure,Save;firstOpen,true;firstOpen,false,WiFi;login,u9,Alra,tk,;album,true,/p.png,ok;album,false,nil,nil;permission,camera,1;", Lua("sdk"));
            // SaveToLocal returns an empty string here.
            Assert.Equal(string.Empty, Lua("savedDir"));
            var png = new Texture2D(2, 2);
            Assert.True(png.LoadImage(File.ReadAllBytes((string)Lua("shot"))));
            // The saved screenshot decodes as a PNG with the requested width and height.
            Assert.Equal(new[] { 40, 20 }, new[] { png.width, png.height });
        }

        /// <summary>
        /// Rotates a small PNG by each quarter turn and checks the pixel order after each one.
        /// </summary>
        [Fact]
        public void RotateImage_TurnsThePixelsOfTheFile()
        {
            // 3 x 2 pixels, each with its own red value 10 * (x + 3 * y).
            var source = new Texture2D(3, 2);
            // SetPixels32 fills rows from y = 0, so index i is x + 3 * y.
            source.SetPixels32(Enumerable.Range(0, 6).Select(i => new Color32((byte)(10 * i), 0, 0, 255)).ToArray());
            string file = Path.Combine(_Game.Root, "photo.png");
            File.WriteAllBytes(file, source.EncodeToPNG());

            string Rotated(string rotate)
            {
                // Each rotation writes its own output file.
                string target = Path.Combine(_Game.Root, rotate + ".png");
                Assert.Equal(true, Lua("NativeUtilsWrap.RotateImage(NativeUtilsWrap.Rotate." + rotate + ", '" + file + "', '" + target + "')"));
                var image = new Texture2D(2, 2);
                image.LoadImage(File.ReadAllBytes(target));
                // Dividing red by 10 gives back each pixel's source index, so the string lists the
                // dimensions, then the source index of each output pixel.
                return image.width + "x" + image.height + ":" + string.Join(",", image.GetPixels32().Select(p => p.r / 10));
            }

            Assert.Equal("2x3:2,5,1,4,0,3", Rotated("R_90"));
            Assert.Equal("3x2:5,4,3,2,1,0", Rotated("R_180"));
            Assert.Equal("2x3:3,0,4,1,5,2", Rotated("R_270"));
            // A missing source file returns false instead of throwing.
            Assert.Equal(false, Lua("NativeUtilsWrap.RotateImage(NativeUtilsWrap.Rotate.R_90, '" + file + ".missing', 'x.png')"));
        }

        /// <summary>
        /// Checks the Lua-facing utility classes and an event dispatched from C# back into Lua.
        /// </summary>
        [Fact]
        public void Utilities_CollectionsMathStringsBase64AndEventsFromLua()
        {
            // simpleIocManager is a Lua global whose DispatcherEvent4C records its arguments; the
            // dispatch below lands there.
            Run(@"simpleIocManager = { DispatcherEvent4C = function(...) iocEvent = table.concat({ ... }, ',') end }
                local go = UnityEngine.GameObject('Kept')
                local list = AlraRio.LuaType.UObjectList()
                list:AddItem(go)
                local dict = AlraRio.LuaType.UObjectDictionary()
                dict:SetValue('k', go)
                dict:SetValue('', go)
                local info = LuaStringInfo('aé😀b')
                utilities = table.concat({ tostring(list:GetItem(0) == go), tostring(list:GetItem(1)), dict:GetCount(), tostring(dict:GetValue('k') == go),
                    tostring(dict:HasHey('x')), dict:GetAllKeys():GetItem(0), tostring(dict:GetAllValues():GetItem(0) == go),
                    MathWrap.IntegerDivide(7.6, 2.4), MathWrap.IntegerRemainder(-7, 2), MathWrap.RoundToInteger(2.5), MathWrap.Md5('abc'),
                    MathWrap.binaryShiftLeft(1, 33), MathWrap.binaryAnd(12, 10), MathWrap.RangeI(3, 4),
                    info.LengthInTextElements, info:SubstringByTextElements(2), LuaStringInfo.GetTextElements('a😀'):GetItem(1),
                    Base64Util.EncodeString('héllo'), Base64Util.DecodeString('aMOpbGxv'), select('#', DebugTool.PrintMem('m')) }, ';')");
            // Dispatcher sends the event name followed by each parameter to Lua.
            var message = new GameObject("Ioc").AddComponent<SimpleIocMessage>();
            message.EventName = "openShop";
            message.ParamList = new[] { "a", "b" };
            message.Dispatcher();

            // Notable values: an out-of-range GetItem gives nil, and the count is 1 after two
            // SetValue calls. IntegerRemainder(-7, 2) is -1 and RoundToInteger(2.5) is 2. Shifting
            // 1 left by 33 gives 2, as a C# int shift masks the count to 1. 12 AND 10 is 8. The
            // emoji is one text element, so 'aé😀b' has 4. PrintMem returns no values, so
            // select('#') is 0.
            Assert.Equal("true;nil;1;true;false;k;true;4;-1;2;900150983cd24fb0d6963f7d28e17f72;2;8;3;4;😀b;😀;aMOpbGxv;héllo;0",
                Lua("utilities"));
            Assert.Equal("openShop,a,b", Lua("iocEvent"));
        }

        /// <summary>
        /// Checks that, with no recorder present, every replay request answers false and no replay
        /// component is left behind.
        /// </summary>
        [Fact]
        public void Replay_WithoutARecorderEveryRequestAnswersFalse()
        {
            Run(@"replay = ''
                local function answer(name) return function(ok) replay = replay .. name .. ':' .. tostring(ok) .. ';' end end
                ReplayUtilsWrap.Start(answer('start'))
                ReplayUtilsWrap.Prepare(answer('prepare'))
                ReplayUtilsWrap.Stop(answer('stop'))
                replay = replay .. tostring(ReplayUtilsWrap.CanUseReplay()) .. ReplayUtilsWrap.ReplayState() .. ';'");
            // Start and Prepare have already answered before any frame runs. Stop's answer only
            // appears after frames are stepped.
            Assert.Equal("start:false;prepare:false;false0;", Lua("replay"));
            EngineHost.RunFrames(12);

            Assert.Equal("start:false;prepare:false;false0;stop:false;", Lua("replay"));
            // No ReplayBase component is left in the scene.
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<ReplayBase>());
        }

        [Fact]
        public void ReplayBase_StartWaitsWhileTheRecorderIsClosedWithoutError()
        {
            // As ReplayUtilsWrap.Start polls once recording is available: closed and no error is
            // "not started yet", not a failure.
            var replay = new GameObject("Replay").AddComponent<ReplayBase>();
            // Run returns the function from the chunk, which becomes the component's callback.
            replay._luaFunction = (LuaFunction)Run("replayStarted = nil return function(ok) replayStarted = ok end");
            // InvokeStart is called at once and then every 0.1 s.
            replay.InvokeRepeating("InvokeStart", 0, 0.1f);
            EngineHost.RunFrames(30);

            // The callback was never called, so replayStarted is still nil.
            Assert.Null(Lua("replayStarted"));
            // Unity's overloaded equality makes this a check that the component has not been
            // destroyed.
            Assert.True(replay != null);
        }

        /// <summary>
        /// POSIX dup copies a descriptor. It is used below to save standard output (descriptor 1).
        /// </summary>
        [DllImport("libc")]
        private static extern int dup(int fd);

        /// <summary>
        /// dup2 points descriptor fd2 at fd's file. It is used to redirect standard output and then
        /// restore it.
        /// </summary>
        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        /// <summary>
        /// Checks which messages each log level lets through, the log file, and Util logging to
        /// standard output.
        /// </summary>
        [Fact]
        public void Logging_LevelsTheLogFileAndUtilLogThroughTheNativeLibrary()
        {
            var seen = new List<string>();
            // Keeps only the text after the first space at or beyond index 11, so the prefix is
            // dropped.
            Application.LogCallback onLog = (text, trace, type) => seen.Add(type + ":" + text.Substring(text.IndexOf(' ', 11) + 1));
            Application.logMessageReceived += onLog;
            try
            {
                // At Warning, warning, error and the exception pass. At Exception, only the
                // exception passes. At None, nothing passes. Info passes at none of these levels.
                foreach (Log.LogType level in new[] { Log.LogType.Warning, Log.LogType.Exception, Log.LogType.None })
                {
                    Log.CurLogType = level;
                    Log.LogInfo("info");
                    Log.LogWarning("warning");
                    Log.LogError("error");
                    Log.LogException(new InvalidOperationException("thrown"));
                }
                // Called while the level is still None. It adds no entry to the list and does not
                // stop the test.
                HeAssert.Assert(false);
            }
            finally
            {
                // Restores the Info level and unhooks the handler even if logging throws, so later
                // tests see normal logging.
                Log.CurLogType = Log.LogType.Info;
                Application.logMessageReceived -= onLog;
            }
            // Timestamps are cut off; the exception's timestamp line is logged on its own.
            Assert.Equal(new[] { "Warning:warning", "Error:error", "Log:", "Exception:thrown", "Log:",
                "Exception:thrown" }, seen.Select(l => l.TrimEnd()).ToArray());

            // A unique marker, so a line left in the same file by an earlier run cannot satisfy
            // the check.
            string marker = "file line " + Guid.NewGuid().ToString("N");
            Log.LogToFile(marker);
            string logFile = AssetManager.persistDir + "/log/tmp.log";
            // Polled for up to 5 until the marker line appears after "]:".
            Assert.True(RunFor(() => File.Exists(logFile) && ReadShared(logFile).Contains("]:" + marker), 5));

            string captured = Path.Combine(_Game.Root, "stdout.txt");
            // Saves the current standard output descriptor so it can be restored.
            int saved = dup(1);
            using (var file = new FileStream(captured, FileMode.Create))
            {
                // Output that the native library writes to standard output now goes to the file.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
                try
                {
                    Run("Util.LogInfo('chat', 'héllo') Util.LogWarn('net', 'slow') Util.LogError('boot', 'failed')");
                }
                finally
                {
                    // Restored in finally, before the FileStream is closed.
                    dup2(saved, 1);
                }
            }
            // One line per call in the form "[LEVEL] tag: message", with the é kept intact.
            Assert.Equal("[INFO] chat: héllo\n[WARN] net: slow\n[ERROR] boot: failed\n", File.ReadAllText(captured));
        }

        /// <summary>
        /// Opens with FileShare.ReadWrite so the read succeeds while another handle still has the
        /// file open for writing.
        /// </summary>
        private static string ReadShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// Checks that action chains run steps in order, wait for callbacks and timed waits, and
        /// stop when disabled, and that a task chain runs its steps in order.
        /// </summary>
        [Fact]
        public void ActionChainAndTaskChain_RunLuaStepsInOrderWithWaits()
        {
            int wnd = _Game.OpenWindow();
            // On the window chain, 'a' runs at once, then 'w' stores its done callback in resume
            // and the chain halts. The second chain logs 'x', then Disable stops it before 'y'.
            // The task chain's first step runs immediately.
            Run(@"local w, box = " + wnd + ", " + Box(wnd) + @"
                chainLog = ''
                local chain = UIControlWrap.CreateActionChain(w, box)
                chain:Add(function() chainLog = chainLog .. 'a' end)
                chain:AddAndWaitFor(function(done) chainLog = chainLog .. 'w' resume = done end)
                chain:Wait(0.25)
                chain:Add(function() chainLog = chainLog .. 'b' end)
                chain:Execute()
                local stopped = ActionChain.Create(UnityEngine.GameObject('Chain'))
                stopped:Add(function() chainLog = chainLog .. 'x' end)
                stopped:Wait(0.1)
                stopped:Add(function() chainLog = chainLog .. 'y' end)
                stopped:Execute()
                stopped:Disable()
                local tasks = TaskChain.CreateTaskChain()
                tasks:Add(function() chainLog = chainLog .. '1' end, 0.2)
                tasks:Add(function() chainLog = chainLog .. '2' end, 0)
                tasks:Add(function() chainLog = chainLog .. '3' end, 0)
                TaskChain.DoTasks(tasks)");
            // Everything that does not wait has already run by the time the chunk returns.
            Assert.Equal("awx1", Lua("chainLog"));

            EngineHost.RunFrames(30);
            // The task chain finished. 'b' is still held back because resume has not been called,
            // and 'y' never appears.
            Assert.Equal("awx123", Lua("chainLog"));
            // The closure resumes the chain once however often it is called; then the wait.
            Run("resume() resume()");
            EngineHost.RunFrames(10);
            // Ten frames into the 0.25 s wait, 'b' has not run yet.
            Assert.Equal("awx123", Lua("chainLog"));
            EngineHost.RunFrames(10);
            // After ten more frames, the wait has ended and 'b' has run exactly once.
            Assert.Equal("awx123b", Lua("chainLog"));
        }
    }
}
