/*
 * Boots the game once with a set of test UI bundles, then drives its UI from Lua and checks the
 * resulting scene objects and the log of calls Lua receives. UiBoot writes each prefab
 * description, a language table, a skin texture and a font into the data folder before starting
 * the game. Every test reaches the UI through Run, which executes a Lua chunk, and then advances
 * the engine with EngineHost.RunFrame, RunFrames or RunFor until the expected state appears.
 * OpenCode builds the Lua that opens a window. It stores that window's logging table in the global
 * Wins under the window's handle, which LogOf then reads. The game, Wins and the Lua globals H, C
 * and Got are shared across tests, so each test closes the windows it opens and restores any
 * global state it changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AlraRio.Player;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;

namespace AlraRio.Tests
{
    /// <summary>
    /// The game booted once, with the test windows as UI bundles of the server's data folder; Lua
    /// then drives the UI through the registered wrappers, as the game's scripts do.
    /// </summary>
    public sealed class UiBoot : GameFixture
    {
        /// <summary>
        /// All files are written before Start, so the game finds them from its first load; tests
        /// reuse this single boot through IClassFixture.
        /// </summary>
        public UiBoot()
        {
            // Each key is a bundle path followed by a prefab name, such as uiasset/jobwnd/JobWnd,
            // and the value is that prefab's JSON description; prefab "Missing" is never written,
            // which the retry tests rely on.
            foreach (KeyValuePair<string, string> prefab in UiJobTests.Bundles)
            {
                Write(prefab.Key + ".prefab", prefab.Value);
            }
            // The language CSV has a header row (KEY,English) and then key rows. In C# "\\n"
            // leaves a literal backslash-n in TITLE, which the controls test expects to appear as
            // a real line break ("Hello\nWorld"). HI carries a {0} format item that the text test
            // fills with 'Ann'.
            Write("uiasset/lang/lang.bytes", "KEY,English\nTITLE,Hello\\nWorld\nHI,Hi {0}\n");
            // An 8 by 4 texture stored as a PNG; the controls test later reads width 8 from the
            // replaced atlas and 8 by 4 from UITexture.ResetSize.
            Write("uiasset/skin/skin.png", new Texture2D(8, 4).EncodeToPNG());
            // The font bundle takes its bytes from a TTF found under the game root; every label
            // later reports its dynamic font as "font", the asset name used in the Lua call.
            Write("uiasset/font/font.ttf", File.ReadAllBytes(Path.Combine(GameRoot, "Resources", "Replace", "MRazor_HKS_Xbold.ttf")));
            Start();
        }
    }

    /// <summary>
    /// The UI: windows, tip dialogs, controls, effects, layout and text, from Lua.
    /// </summary>
    [Collection("Engine")]
    public class UiJobTests : IClassFixture<UiBoot>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. "Wins or {}"
        /// keeps the existing table, so entries left by earlier tests' windows remain and handles
        /// simply add new keys.
        /// </summary>
        public UiJobTests()
        {
            Run("Wins = Wins or {}");
        }

        // ---- windows ----

        [Fact]
        public void Window_OpensFromBundle_ControlsByKey_ShowHideSortCloneClose()
        {
            // Open returns only after GameWindow.GetObject finds the window. Passing true asks for
            // a modal window, which gives it the ModalBgPanel/__ModalRoot backdrop checked below.
            int h = Open("JobWnd", true);
            GameObject window = GameWindow.GetObject(h);
            Assert.Same(AppMain.Instance.UIRoot.transform, window.transform.parent);
            // __OnNativeShow logs "show" followed by the handle, so a bare "show" would mean the
            // handle was missing.
            Assert.Equal("show" + h, LogOf(h));
            // Moved to the UI camera's layer; the modal backdrop covers 1.5 times the root.
            Assert.All(window.GetComponentsInChildren<Transform>(true).Where(t => t.name != "ModalBgPanel" && t.name != "__ModalRoot"), t => Assert.Equal(26, t.gameObject.layer));
            BoxCollider backdrop = window.transform.Find("ModalBgPanel/__ModalRoot").GetComponent<BoxCollider>();
            // The backdrop's collider height is compared to the root height times 1.5, to three
            // decimal places.
            Assert.Equal(UIControlWrap.GetRootSize().y * 1.5f, backdrop.size.y, 3);
            Assert.True(window.GetComponent<UIPanel>().depth > 0);

            // Controls by key (the prefab's ControllerTable), by path, and children of a control.
            var r = (object[])Run(@"
                local h = " + h + @"
                local title = GameWindowWrap.GetControlByKey(h, 'Title')
                local body = GameWindowWrap.GetControlByKey(h, 'Body')
                local item = GameWindowWrap.GetControlByKey(h, 'Item')
                local icon = GameWindowWrap.GetControlChildByKey(h, item, 'Icon')
                local clone = GameWindowWrap.CloneWidget(h, item, body)
                return GameWindowWrap.GetControlGameObject(title).name, GameWindowWrap.GetControlGameObject(icon).transform.parent.name,
                    title == GameWindowWrap.GetControlByKey(h, 'Title'), GameWindowWrap.GetControlByKey(h, 'Nothing'), clone");
            // The Lua chunk returns five values in order: Title's name, the parent name of Icon,
            // whether looking up the same key twice gives the same handle, the result for an
            // unknown key, and the clone's handle.
            Assert.Equal("Title", r[0]);
            Assert.Equal("Item", r[1]);
            Assert.Equal(true, r[2]);
            // An unknown key yields -1, but Lua numbers come back as doubles, so the value is
            // converted before comparing.
            Assert.Equal(-1.0, Convert.ToDouble(r[3]));
            // CloneWidget's third argument sets the parent: the copy of Item lands under Body and
            // keeps Item's child Icon.
            GameObject clone = GameWindow.GetObject(Convert.ToInt32(r[4]));
            Assert.Same(window.transform.Find("Body"), clone.transform.parent);
            Assert.NotNull(clone.transform.Find("Icon"));
            // Destroyed Unity objects compare equal to null only after the frame in which Destroy
            // ran, hence the RunFrame before the check.
            Run("GameWindowWrap.DestroyControl(" + h + ", " + r[4] + ")");
            EngineHost.RunFrame();
            Assert.True(clone == null);

            // Sorting order and Hide run in one chunk; Hide logs a plain "hide" while Show logs
            // the handle again, as the log at the end shows.
            Run("GameWindowWrap.SetSortingOrder(" + h + ", 7) GameWindowWrap.Hide(" + h + ")");
            Assert.False(window.activeSelf);
            Assert.Equal(7, window.GetComponent<UIPanel>().sortingOrder);
            Run("GameWindowWrap.Show(" + h + ")");
            Assert.True(window.activeSelf);

            // A false delay closes the window outright: one frame later the object is gone and
            // GetGameWindow no longer knows the handle.
            Run("GameWindowWrap.Close(" + h + ", false)");
            EngineHost.RunFrame();
            Assert.Equal("show" + h + ",hide,show" + h + ",close", LogOf(h));
            Assert.True(window == null);
            Assert.Null(GameWindow.GetGameWindow(h));
        }

        [Fact]
        public void Window_DelayedCloseStopsItsLuaHooksAtOnceAndDestroysThePanelLater()
        {
            // A non-modal window is enough here, since only the close order is observed.
            int h = Open("JobWnd", false);
            GameObject window = GameWindow.GetObject(h);
            // The window's per-frame hook closes it, with the delay that lets a closing animation end.
            Run("local h = " + h + @" UIControlWrap.SetFunction_Update(h, GameWindowWrap.GetControlByKey(h, 'Title'), function()
                Wins[h]:add('tick') GameWindowWrap.Close(h, true) end)");
            // One frame runs the update hook once: it logs "tick" and requests a delayed close,
            // which logs "close" at once while the object stays alive.
            EngineHost.RunFrame();
            Assert.Equal("show" + h + ",tick,close", LogOf(h));
            Assert.True(window != null);
            // Three more frames destroy the object, and the unchanged log shows the update hook
            // did not run again after the close.
            EngineHost.RunFrames(3);
            Assert.True(window == null);
            Assert.Equal("show" + h + ",tick,close", LogOf(h));
        }

        [Fact]
        public void Window_HiddenWhileLoading_IsNotBuiltAndTellsLua()
        {
            // The bundle uiasset/late is loaded only here: the window is still loading when hidden.
            int h = Convert.ToInt32(Run(OpenCode("uiasset/late", "Late", false) + "\nGameWindowWrap.Hide(h) return h"));
            Assert.Equal("hide", LogOf(h));
            // When the load ends, a second "hide" is logged instead of a show, and no Late object
            // exists under UI Root.
            Assert.True(RunFor(() => LogOf(h) != "hide"));
            Assert.Equal("hide,hide", LogOf(h));
            Assert.Null(GameWindow.GetObject(h));
            Assert.Null(GameObject.Find("UI Root/Late"));
            // The close keeps the handle from lingering for later tests.
            Run("GameWindowWrap.Close(" + h + ", false)");
        }

        [Fact]
        public void Window_HiddenThenShownWhileLoading_AppearsWhenTheLoadFinishes()
        {
            // The bundle uiasset/soon is loaded only here: the window is still loading when shown.
            int h = Convert.ToInt32(Run(OpenCode("uiasset/soon", "Soon", false) + "\nGameWindowWrap.Hide(h) GameWindowWrap.Show(h) return h"));
            Assert.True(RunFor(() => GameWindow.GetObject(h) != null));
            Assert.Equal("hide,show" + h, LogOf(h));
            Assert.True(GameWindow.GetObject(h).activeInHierarchy);
            Run("GameWindowWrap.Close(" + h + ", false)");
        }

        [Fact]
        public void Window_MissingPrefab_AsksToRetry_AndTheReloadBlocksTouchesAsTheFirstLoad()
        {
            // The jobwnd bundle has no Missing prefab, so the load fails and the ResourceError
            // dialog appears.
            int h = OpenLoading("Missing");
            GameObject dialog = WaitForDialog(BootStringTable.Get("ResourceError"));
            // Tapping OK starts the reload. One frame later touches are blocked, as during a first
            // load, and within 40 frames they are released again.
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnOK").gameObject));
            EngineHost.RunFrame();
            Assert.True(UICamera.isRaycastDepressed);
            EngineHost.RunFrames(40);
            Assert.False(UICamera.isRaycastDepressed);

            // Still missing: asked again. Closed meanwhile, the retry shows nothing.
            dialog = WaitForDialog(BootStringTable.Get("ResourceError"));
            // Closing while the second prompt is up means the tap on OK must not bring back any
            // window or dialog; the log holds only "close", with no show or hide.
            Run("GameWindowWrap.Close(" + h + ", false)");
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnOK").gameObject));
            EngineHost.RunFrames(200);
            Assert.False(BasicTipWindow.hasAnyOpenDialog);
            Assert.Equal("close", LogOf(h));
        }

        [Fact]
        public void Window_MissingPrefab_WaitsForAnotherDialog_ThenAsksBeforeReloading()
        {
            // A dialog of type Ok uses BtnConfirm, as the dialog test below shows, and it is
            // tapped here to dismiss the busy prompt.
            Run("BasicTipWindowWrap.Show(BasicTipWindowType.Ok, 'busy', nil, nil, nil, nil, nil)");
            GameObject busy = WaitForDialog("busy");
            int h = OpenLoading("Missing");
            // After 180 frames the busy dialog is still the only one counted: the resource prompt
            // waits rather than stacking on top of it.
            EngineHost.RunFrames(180);
            Assert.Equal(1, BasicTipWindow.OpenedWindowCount);

            // Once the busy dialog is gone, touches stay free for at least 5 frames, and the
            // resource prompt appears before any reload is tried.
            Assert.True(BootScene.Tap(busy.transform.Find("BtnConfirm").gameObject));
            EngineHost.RunFrames(5);
            Assert.False(UICamera.isRaycastDepressed);
            GameObject dialog = WaitForDialog(BootStringTable.Get("ResourceError"));
            Run("GameWindowWrap.Close(" + h + ", false)");
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnOK").gameObject));
            EngineHost.RunFrames(60);
            Assert.False(BasicTipWindow.hasAnyOpenDialog);
        }

        [Fact]
        public void Window_HandlesStartAboveZero_SoAControlMovesUnderTheFirstWindow()
        {
            // Handles as in a fresh game, where the first window opened takes the first handle.
            typeof(GameWindow).TypeInitializer.Invoke(null, null);
            int first = Open("JobWnd", false);
            int second = Open("JobWnd", false);
            Assert.NotEqual(0, first);
            // The second window's Item is moved under the first window's root; the first root then
            // has two children named Item or Body, its own Body and the moved Item.
            Run("UIControlWrap.SetParent(" + second + ", GameWindowWrap.GetControlByKey(" + second + ", 'Item'), " + first + ")");
            Assert.Equal(2, GameWindow.GetObject(first).transform.Cast<Transform>().Count(t => t.name == "Item" || t.name == "Body"));
            Run("GameWindowWrap.Close(" + first + ", false) GameWindowWrap.Close(" + second + ", false)");
        }

        // ---- tip dialogs ----

        [Fact]
        public void Dialog_FromLua_ShowsItsTexts_AndTheTappedButtonCallsLua()
        {
            // The count is taken first because dialogs from earlier tests may still be counted;
            // later checks are relative to it.
            int open = BasicTipWindow.OpenedWindowCount;
            // Arguments are type, content, title, two button labels (nil means the default texts),
            // the OK callback and the cancel callback.
            Run(@"R = nil BasicTipWindowWrap.Show(BasicTipWindowType.Ok_Cancel, 'Sure?', 'Question', nil, nil,
                function() R = 'ok' end, function() R = 'cancel' end)");
            GameObject dialog = WaitForDialog("Sure?");
            // Lua returns the count as a double, hence open + 1.0.
            Assert.Equal(open + 1.0, Run("return BasicTipWindowWrap.GetOpenedWindowCount()"));
            Assert.Equal(true, Run("return BasicTipWindowWrap.IsOpened()"));
            Assert.Equal("Question", Label(dialog, "Title"));
            Assert.Equal(BootStringTable.Get("BtnOk"), Label(dialog, "BtnOK/Label"));
            Assert.Equal(BootStringTable.Get("BtnCancel"), Label(dialog, "BtnCancel/Label"));
            // Ok_Cancel shows BtnOK and BtnCancel and hides BtnConfirm; the Ok type below does the
            // reverse.
            Assert.False(dialog.transform.Find("BtnConfirm").gameObject.activeSelf);

            // A dialog takes touches even while a window load blocks them.
            UICamera.IncRaycastDepressCount();
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnOK").gameObject));
            EngineHost.RunFrame();
            Assert.Equal("ok", Run("return R"));
            Assert.True(dialog == null);
            Assert.True(UICamera.isRaycastDepressed);
            UICamera.DecRaycastDepressCount();
            Assert.Equal(open, BasicTipWindow.OpenedWindowCount);

            // One button with the caller's label.
            Run("BasicTipWindowWrap.Show(BasicTipWindowType.Ok, 'Done', nil, 'Fine', nil, function() R = 'fine' end, nil)");
            dialog = WaitForDialog("Done");
            Assert.Equal("Fine", Label(dialog, "BtnConfirm/Label"));
            Assert.False(dialog.transform.Find("BtnOK").gameObject.activeSelf);
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnConfirm").gameObject));
            // No frame runs between the tap and the read, so the callback runs inside Tap.
            Assert.Equal("fine", Run("return R"));
        }

        [Fact]
        public void CoroutineDialog_OneAtATime_PolledByHandleUntilHidden()
        {
            int open = BasicTipWindow.OpenedWindowCount;
            // Only one coroutine dialog is allowed at a time: the second request gets -1 while the
            // first is showing.
            int handle = BasicTipWindow.TryShowCoroutineDialog(BasicTipWindowType.Retry_Ignore, "Lost");
            Assert.NotEqual(-1, handle);
            Assert.Equal(-1, BasicTipWindow.TryShowCoroutineDialog(BasicTipWindowType.Ok, "Other"));
            GameObject dialog = WaitForDialog("Lost");
            Assert.Equal(BootStringTable.Get("BtnRetry"), Label(dialog, "BtnOK/Label"));
            Assert.Equal(BootStringTable.Get("BtnIgnore"), Label(dialog, "BtnCancel/Label"));
            Assert.False(BasicTipWindow.IsCancelClicked(handle));

            // Tapping Cancel destroys the dialog object after one frame, but the dialog is still
            // counted as open until HideDialog is called with its handle.
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnCancel").gameObject));
            EngineHost.RunFrame();
            Assert.True(dialog == null);
            Assert.True(BasicTipWindow.IsCancelClicked(handle));
            Assert.False(BasicTipWindow.IsOkClicked(handle));
            // Open until its poller hides it; a stale handle then reads as answered.
            Assert.True(BasicTipWindow.hasAnyOpenDialog);
            int copy = handle;
            // HideDialog takes the handle by ref and resets it to -1, so the copy is kept to query
            // the stale handle afterwards.
            BasicTipWindow.HideDialog(ref handle);
            Assert.Equal(-1, handle);
            Assert.Equal(open, BasicTipWindow.OpenedWindowCount);
            Assert.True(BasicTipWindow.IsOkClicked(copy));
        }

        [Fact]
        public void QuitTypeDialog_CancelRunsTheCallbackThenQuitsTheGame()
        {
            // For this type, the seventh argument is the callback that runs before the quit.
            Run("R = nil BasicTipWindowWrap.Show(BasicTipWindowType.Relogin_QuitApp, 'Expired', nil, nil, nil, nil, function() R = 'cancel' end)");
            GameObject dialog = WaitForDialog("Expired");
            Assert.Equal(BootStringTable.Get("BtnReLogin"), Label(dialog, "BtnOK/Label"));
            Assert.Equal(BootStringTable.Get("BtnQuitApp"), Label(dialog, "BtnCancel/Label"));
            // The quit is only asked for here: this game goes on for the other tests.
            FieldInfo quitSent = typeof(EngineHost).GetField("s_QuitSent", BindingFlags.NonPublic | BindingFlags.Static);
            quitSent.SetValue(null, true);
            // A plain dialog opened over it is cancelled without quitting.
            Run("BasicTipWindowWrap.Show(BasicTipWindowType.Ok_Cancel, 'Later', nil, nil, nil, nil, function() R = 'later' end)");
            Assert.True(BootScene.Tap(WaitForDialog("Later").transform.Find("BtnCancel").gameObject));
            Assert.Equal("later", Run("return R"));
            Assert.False(EngineHost.QuitRequested);
            // Cancelling the Relogin_QuitApp dialog runs its callback first ("cancel") and then
            // sets QuitRequested.
            Assert.True(BootScene.Tap(dialog.transform.Find("BtnCancel").gameObject));
            Assert.Equal("cancel", Run("return R"));
            Assert.True(EngineHost.QuitRequested);
            typeof(EngineHost).GetProperty("QuitRequested").SetValue(null, false);
            quitSent.SetValue(null, false);
        }

        // ---- controls ----

        [Fact]
        public void Controls_FromLua_LabelSpriteInputToggleBarSliderGridClipAtlasLocalization()
        {
            // OpenControls also checks that touches are blocked during the load and released
            // afterwards.
            Transform w = OpenControls();
            // The calls before the bundle loads take effect at once. The three
            // AsyncLoadAssetBundle callbacks set Got.skin, Got.font and Got.lang when their
            // bundles arrive, and RunFor waits on those flags.
            Run(@"
                UILabelWrap.SetText(H, C('Label'), 'a\\nb')
                UIInputWrap.AddOnChange(H, C('Input'), function(v) Got.input = v end)
                UIInputWrap.SetValue(H, C('Input'), 'typed')
                UIToggleWrap.SetValue(H, C('Toggle'), true)
                UIProgressBarWrap.AddOnChange(H, C('Bar'), function(v) Got.bar = v end)
                UIProgressBarWrap.SetValue(H, C('Bar'), 1.5)
                UISliderWrap.SetValue(H, C('Slider'), 0.25)
                UIGridWrap.Reposition(H, C('Grid'), false)
                UIPanelWrap.AddClipMoveEvent(H, C('Clip'), function(x, y) Got.clip = string.format('%g,%g', x, y) end)
                UIPanelWrap.SetClipOffset(H, C('Clip'), { x = 30, y = -10 })
                UIControlWrap.SetPosition(H, C('Label'), { x = 5, y = 6, z = 0 })
                UIControlWrap.SetActive(H, C('Toggle'), false)
                UIMonoBehaviour.SetEnabled(H, C('Input'), 'UIInput', false)
                AssetManager.AsyncLoadAssetBundle('uiasset/skin', function(ref)
                    UIAtlasWrap.ReplaceTexture(ref, ref, 'skin')
                    UISpriteWrap.SetAltas(H, C('Sprite'), 'SkinAtlas')
                    UISpriteWrap.SetSpriteName(H, C('Sprite'), 'star')
                    UISpriteWrap.ResetSize(H, C('Sprite'))
                    Got.skin = true
                end)
                UITextureWrap.SetTextureAsync(H, C('Tex'), 'uiasset/skin', 'skin', AssetResourceType.Texture)
                AssetManager.AsyncLoadAssetBundle('uiasset/font', function(ref)
                    FontWrap.ReplaceBundleFont(ref, 'Font', ref, 'font')
                    FontWrap.ReplaceAllLabelUIFont(H, 0, ref, 'Font')
                    Got.font = true
                end)
                AssetManager.AsyncLoadAssetBundle('uiasset/lang', function(ref)
                    GameLocalizationWrap.LoadLanguage('English', ref, 'lang')
                    UILabelWrap.SetTextKey(H, C('Title'), 'TITLE')
                    Got.lang = true
                end)");
            // RunFor here takes a Lua expression and runs frames until it is true.
            Assert.True(RunFor("Got.skin and Got.lang and Got.font"));

            // The verbatim string hands Lua 'a\\nb', which Lua reads as a literal backslash-n;
            // SetText turns that into a real line break.
            Assert.Equal("a\nb", w.Find("Label").GetComponent<UILabel>().text);
            Assert.Equal(new Vector3(5, 6, 0), w.Find("Label").localPosition);
            Assert.Equal("typed", Lua("Got.input"));
            // SetValue(1.5) reaches the change handler as 1.0, so the bar's value is capped at 1.
            Assert.Equal(1.0, Lua("Got.bar"));
            Assert.Equal(0.25, Convert.ToDouble(Lua("UISliderWrap.GetValue(H, C('Slider'))")), 3);
            // The toggle keeps its value of true even though the control was deactivated
            // afterwards.
            Assert.True(w.Find("Toggle").GetComponent<UIToggle>().value);
            Assert.False(w.Find("Toggle").gameObject.activeSelf);
            // Reposition lays A, B and C out at cellWidth 50 steps, giving x = 0, 50 and 100.
            Assert.Equal(new[] { 0f, 50f, 100f }, w.Find("Grid").Cast<Transform>().Select(t => t.localPosition.x));
            // The clip handler formats x and y with %g, so the offset (30, -10) reads "30,-10".
            Assert.Equal("30,-10", Lua("Got.clip"));
            Assert.False(Convert.ToBoolean(Lua("UIMonoBehaviour.GetEnabled(H, C('Input'), 'UIInput')")));
            // After the texture swap the atlas is SkinAtlas with the 8-pixel-wide skin texture,
            // and ResetSize gives the sprite the 32 by 16 size of its "star" entry.
            UISprite sprite = w.Find("Sprite").GetComponent<UISprite>();
            Assert.Equal("SkinAtlas", sprite.atlas.name);
            Assert.Equal(32, sprite.width);
            Assert.Equal(16, sprite.height);
            Assert.Equal(8, sprite.atlas.texture.width);
            // The TITLE key resolves to Hello\nWorld, and its literal backslash-n shows as a line
            // break, as with SetText.
            Assert.Equal("Hello\nWorld", w.Find("Title").GetComponent<UILabel>().text);
            // SetTextureAsync finishes in a later frame, so the test waits for the texture before
            // ResetSize, which then gives the 8 by 4 size of skin.png.
            Assert.True(RunFor(() => w.Find("Tex").GetComponent<UITexture>().mainTexture != null));
            Run("UITextureWrap.ResetSize(H, C('Tex'))");
            Assert.Equal(new Vector2(8, 4), w.Find("Tex").GetComponent<UITexture>().localSize);
            // ReplaceAllLabelUIFont reached every label, inactive ones included, such as
            // Input/Text.
            Assert.All(w.GetComponentsInChildren<UILabel>(true), l => Assert.Equal("font", l.bitmapFont.dynamicFont.name));
            Run("GameWindowWrap.Close(H, false)");
        }

        [Fact]
        public void PanelClipMoveEvents_RemovedFromLua_OtherHandlersStay()
        {
            // A C# handler is added before any Lua handler, so the counts can tell whether removal
            // also touches handlers added outside Lua.
            UIPanel clip = OpenControls().Find("Clip").GetComponent<UIPanel>();
            int others = 0;
            clip.onClipMove += p => others++;
            // The first offset fires both Lua handlers (n = 2) and the C# handler. After
            // RemoveClipMoveEvent, the second offset reaches only the C# handler, which therefore
            // counts 2.
            Run(@"Got.n = 0
                UIPanelWrap.AddClipMoveEvent(H, C('Clip'), function() Got.n = Got.n + 1 end)
                UIPanelWrap.AddClipMoveEvent(H, C('Clip'), function() Got.n = Got.n + 1 end)
                UIPanelWrap.SetClipOffset(H, C('Clip'), { x = 1, y = 0 })
                UIPanelWrap.RemoveClipMoveEvent(H, C('Clip'))
                UIPanelWrap.SetClipOffset(H, C('Clip'), { x = 2, y = 0 })
                UIPanelWrap.RemoveClipMoveEvent(H, 0)");
            Assert.Equal(2.0, Lua("Got.n"));
            Assert.Equal(2, others);
            Run("GameWindowWrap.Close(H, false)");
        }

        /// <summary>
        /// Opens the window of controls; Lua's H is its handle, C(key) a control's handle, Got a table.
        /// </summary>
        private static Transform OpenControls()
        {
            // The controls prefab is in its own bundle, uiasset/controls.
            int h = Open("Controls", false, "uiasset/controls");
            // Touches come back 0.6 s after the load.
            Assert.True(UICamera.isRaycastDepressed);
            // By the frame-time scale stated in the effects test (15 frames for a quarter second),
            // 38 frames cover the 0.6 s wait.
            EngineHost.RunFrames(38);
            Assert.False(UICamera.isRaycastDepressed);
            // H, C and Got are Lua globals; each call replaces them, so only one controls window
            // is addressed at a time.
            Run("H = " + h + " function C(k) return GameWindowWrap.GetControlByKey(H, k) end Got = {}");
            return GameWindow.GetObject(h).transform;
        }

        // ---- the start's touches ----

        [Fact]
        public void StartTaps_ReachWhatNguiFindsThere_AtTheirScreenPosition()
        {
            // Ok sits 100 units below the window's centre and carries a 200 by 60 collider.
            int h = Open("JobWnd", false);
            GameObject ok = GameWindow.GetObject(h).transform.Find("Body/Ok").gameObject;
            Run("local h = " + h + @" Ok = GameWindowWrap.GetControlByKey(h, 'Ok') Taps = {}
                UIControlWrap.AddOnClick(h, Ok, function(x, y) Taps[#Taps + 1] = y end)
                UIButtonWrap.SetEnabled(h, Ok, false)");
            // Taps are sent only after the load's touch block ends.
            Assert.True(RunFor(() => !UICamera.isRaycastDepressed));
            // A disabled control takes no tap; an enabled one 100 units below the centre is tapped
            // where it shows, the root's height in units filling the screen's.
            Assert.True(BootScene.Tap(ok));
            Run("UIButtonWrap.SetEnabled(" + h + ", Ok, true)");
            BootScene.Tap(ok);
            Assert.Equal(1.0, Lua("#Taps"));
            int units = GameObject.Find("UI Root").GetComponent<UIRoot>().activeHeight;
            // The handler receives y in screen pixels, counted from the bottom. For example, with
            // activeHeight 640 and a screen height of 640, y = 640 * (0.5 - 100 / 640) = 220.
            Assert.Equal(Screen.height * (0.5 - 100.0 / units), Convert.ToDouble(Lua("Taps[1]")), 2);

            // Under a modal window, its background takes the tap.
            int modal = Open("JobWnd", true);
            // The modal window's own Ok is hidden so that the tap falls on the backdrop rather
            // than on that button.
            Run("UIControlWrap.SetActive(" + modal + ", GameWindowWrap.GetControlByKey(" + modal + ", 'Ok'), false)");
            Assert.True(RunFor(() => !UICamera.isRaycastDepressed));
            BootScene.Tap(ok);
            Run("GameWindowWrap.Close(" + modal + ", false) GameWindowWrap.Close(" + h + ", false)");
            // The count is still 1 after the modal's backdrop took the tap.
            Assert.Equal(1.0, Lua("#Taps"));
        }

        // ---- effects and tweens ----

        [Fact]
        public void Effects_FromLua_CaptionTweensShakeBlinkFade_AndTheButtonSquash()
        {
            // Each effect gets its own control so that their results can be read separately.
            Transform w = OpenControls();
            // The alpha tween runs for 0.5 s after a 0.1 s delay, going from 1 to 0. The caption
            // shows one more step every 0.1 s.
            Run(@"Got.caption = {}
                local e = UILabelWrap.AddLabelEffectOneByOne(H, C('Label'))
                e:Initialize('Hi [ff0000]you[-]', function() Got.start = true end,
                    function(t) Got.caption[#Got.caption + 1] = t end, function() Got.done = true end, 0.1)
                UITweenWrap.Anim_TweenA(H, C('Sprite'), 0.5, 0.1, 1, 0, UTweenEaseType.LinearNone, function() Got.alpha = true end)
                UILabelWrap.Anim_TweenLabelIntVal(H, C('Title'), 'x{0}', 0.5, 0, 0, 200, UTweenEaseType.LinearNone, function() Got.count = true end)
                UIProgressBarWrap.Anim_TweenSlider(H, C('Bar'), 0.5, 0, 0, 0.75, UTweenEaseType.QuadraticOut, function() Got.bar = true end)
                UIWidgetWrap.Anim_ShakeOnce(H, C('Tex'), { x = 10, y = 0, z = 0 }, 0.3)
                UIWidgetWrap.Anim_BlinkLabel(H, C('Title'), 1, 0.2)");
            UIWidget sprite = w.Find("Sprite").GetComponent<UIWidget>();
            EngineHost.RunFrames(3);
            // Three frames are still inside the alpha tween's 0.1 s delay, so alpha is untouched.
            Assert.Equal(1f, sprite.alpha);
            EngineHost.RunFrames(12);
            // A quarter second in: 0.15 s of the alpha tween after its delay, two caption steps.
            Assert.Equal(0.7f, sprite.alpha, 2);
            // The caption starts empty, and then adds "H" and "Hi" at two 0.1 s steps.
            Assert.Equal(",H,Hi", Lua("table.concat(Got.caption, ',')"));
            Assert.Equal(true, Lua("Got.start"));
            Assert.NotEqual(Vector3.zero, w.Find("Tex").localPosition);
            Assert.Null(Lua("Got.done"));
            // The second argument to RunFor raises its limit for these longer effects.
            Assert.True(RunFor("Got.done and Got.alpha and Got.count and Got.bar", 10));

            // The caption takes each colour tag in one step with the character before it; each
            // tween ends on its value.
            Assert.Equal(",H,Hi,Hi [ff0000],Hi [ff0000]y,Hi [ff0000]yo,Hi [ff0000]you[-]", Lua("table.concat(Got.caption, ',')"));
            Assert.Equal(0f, sprite.alpha);
            Assert.Equal("x200", w.Find("Title").GetComponent<UILabel>().text);
            Assert.Equal(0.75f, w.Find("Bar").GetComponent<UIProgressBar>().value, 3);
            // The shake returns Tex to its starting position and removes its ShakeOnceFunction
            // component.
            Assert.Equal(Vector3.zero, w.Find("Tex").localPosition);
            Assert.Null(w.Find("Tex").GetComponent<ShakeOnceFunction>());
            UILabel title = w.Find("Title").GetComponent<UILabel>();
            // Mid-blink the title is partly transparent; StopAnim restores full alpha at once.
            Assert.InRange(title.alpha, 0.2f, 0.99f);
            Run("UIWidgetWrap.StopAnim(H, C('Title'), UIAnimType.BlinkLabel)");
            Assert.Equal(1f, title.alpha);

            // The fade (no Lua entry; the game's own code calls Begin): iTween runs the alpha down,
            // then the component goes and the completion is told.
            GameObject faded = null;
            sprite.alpha = 1f;
            // Begin takes the duration and a callback that receives the faded object.
            sprite.gameObject.AddComponent<FadeOutFunction>().Begin(0.5f, go => faded = go);
            EngineHost.RunFrames(15);
            // Half way on iTween's default curve (ease out, exponential): 2^-5 is left.
            Assert.Equal(0.03125f, sprite.alpha, 3);
            Assert.Null(faded);
            // Thirty more frames finish the fade: alpha reaches 0, the callback has run, and the
            // component has been removed.
            EngineHost.RunFrames(30);
            Assert.Equal(0f, sprite.alpha);
            Assert.Same(sprite.gameObject, faded);
            Assert.Null(sprite.GetComponent<FadeOutFunction>());

            // A button with the click effect squashes on a tap and springs back.
            Run("UIControlWrap.BindBehavour(H, C('Input'), 'ButtonClickEffectFunction')");
            Transform button = w.Find("Input");
            Assert.True(BootScene.Tap(button.gameObject));
            EngineHost.RunFrames(3);
            // Three frames after the tap the button is scaled to 0.95, and five frames later it is
            // back to exactly one.
            Assert.Equal(0.95f, button.localScale.x, 2);
            EngineHost.RunFrames(5);
            Assert.Equal(Vector3.one, button.localScale);

            Run("GameWindowWrap.Close(H, false)");
        }

        [Fact]
        public void TapEffect_PlaysWhereTheScreenIsTouched_AndReusesFinishedAnimations()
        {
            // The touch effect lives under UI Root and responds to raw mouse input, not to a
            // particular widget.
            Transform effector = GameObject.Find("UI Root/TouchEffector").transform;
            // It lands where the UI camera puts the touch.
            Camera ui = GameObject.Find("UI Root/Camera").GetComponent<Camera>();
            ParticleSystem particle = effector.GetComponentInChildren<ParticleSystem>();
            Vector3 at = new Vector3(300, 200, 0);
            // Pressing at screen point (300, 200) starts the first animation, SS_0, at the world
            // point the UI camera maps there.
            Input.SetMouse(at, true);
            EngineHost.RunFrame();
            Transform first = effector.Find("SS_0");
            Assert.True(first.GetComponent<SSUIWidget>().IsPlaying());
            Assert.Equal(ui.ScreenToWorldPoint(at), first.position);
            // The particle system emits while the touch is held and stops on release.
            Assert.True(particle.enableEmission);
            Input.SetMouse(at, false);
            EngineHost.RunFrame();
            Assert.False(particle.enableEmission);

            // A tap while the first still plays takes a second animation; once both end, a tap
            // reuses one of them.
            Input.SetMouse(at + new Vector3(50, 0, 0), true);
            EngineHost.RunFrame();
            Input.SetMouse(at, false);
            EngineHost.RunFrames(60);
            Assert.False(first.GetComponent<SSUIWidget>().IsPlaying());
            Input.SetMouse(at + new Vector3(0, 80, 0), true);
            EngineHost.RunFrame();
            Input.SetMouse(at, false);
            EngineHost.RunFrame();
            // The third press makes no third animation: there are still two, and one of them now
            // sits at the new point.
            Assert.Equal(2, effector.GetComponentsInChildren<SSUIWidget>(true).Length);
            Assert.Contains(effector.GetComponentsInChildren<SSUIWidget>(true), ss => ss.transform.position == ui.ScreenToWorldPoint(at + new Vector3(0, 80, 0)));
        }

        // ---- screen layout ----

        [Fact]
        public void Layout_FollowsTheScreen_CenterLayoutAndCutoutFromLua()
        {
            Camera main = AppMain.Instance.AppHolder.GetComponent<GameInit>().MainCamera;
            Camera sub = AppMain.Instance.AppHolder.GetComponent<GameInit>().SubCamera;
            // The screen size is saved so the finally block can restore it.
            int screenW = Screen.width, screenH = Screen.height;
            try
            {
                // A wide screen (2436 x 1125): the root widens to 640 * 2436 / 1125, and the
                // window's background and scaled widgets follow.
                Screen.SetResolution(2436, 1125, false);
                EngineHost.RunFrame();
                // 640 * 2436 / 1125 is about 1385.8; the root reports 1385 by 640, and the manual
                // width floors to 1386.
                Assert.Equal("1385,640,1386", Lua("(function() local w, h = UIControlWrap.GetRootSize() return w .. ',' .. h .. ',' .. math.floor(UIControlWrap.GetRootManualSize().x) end)()"));
                Transform w = GameWindow.GetObject(Open("Layout", false)).transform;
                EngineHost.RunFrame();
                UIWidget bg = w.Find("Bg").GetComponent<UIWidget>();
                // The BackgroundAdapter gives Bg the manual width of 1386.
                Assert.Equal(1386, bg.width);
                Assert.Equal(25, bg.gameObject.layer);
                UIWidget fill = w.Find("Fill").GetComponent<UIWidget>();
                // Fill keeps its 1136 by 640 aspect ratio at the new width: 640 * 1385 / 1136 is
                // about 780.
                Assert.Equal(new Vector2(1385, 780), new Vector2(fill.width, fill.height));
                Assert.Equal(-100f, w.Find("Side").localPosition.x);

                // Resized from Lua out of its scope and then back in it, the widget fills again.
                fill.width = 100;
                Run("local h = " + GameWindow.GetObjectHandle(w.gameObject) + @" local f = GameWindowWrap.GetControlByKey(h, 'Fill')
                    ScaleManagerWrap.SetScopeType(h, f, ScaleManager.ScopeType.OnlyNarrow) ScaleManagerWrap.Resize(h, f)
                    ScaleManagerWrap.SetScopeType(h, f, ScaleManager.ScopeType.OnlyWide) ScaleManagerWrap.Resize(h, f)");
                // Only the intermediate OnlyNarrow resize is left unchecked; after the OnlyWide
                // resize the width is 1385 again.
                Assert.Equal(1385, fill.width);

                // Centred: the design width, the main camera narrowed to 1.775, shades at the sides.
                Run("LayoutManager.ChangeLayout(LayoutType.Center)");
                EngineHost.RunFrame();
                Assert.Equal(1, PlayerPrefs.GetInt("WideScreenLayout", 0));
                Assert.Equal(1136f, UIControlWrap.GetRootSize().x);
                Assert.Equal(0.0901f, main.rect.x, 3);
                Assert.Equal(0.8197f, main.rect.width, 3);
                Assert.True(sub.gameObject.activeSelf);
                GameObject shade = GameObject.Find("UI Root/BottomLayerShade(Clone)");
                Assert.Equal(134, shade.GetComponent<BottomLayerShade>().texLeft.height);
                Assert.Equal(23, shade.layer);

                // Back to the wide layout on a phone with a 132-pixel cutout (the cutout config).
                Run("LayoutManager.ChangeLayout(LayoutType.Widescreen) LayoutManager.UpdateCutoutConfig('[{\"m\": \"" + SystemInfo.deviceModel + "\", \"c\": 132}]')");
                EngineHost.RunFrame();
                Assert.True(shade == null);
                Assert.Equal(true, Lua("LayoutManager.IsCutoutScreen"));
                Assert.Equal(0.0271f, main.rect.x, 3);
                Assert.Equal(0.9458f, main.rect.width, 3);
                Assert.Equal(1311f, UIControlWrap.GetRootManualSize().x);
                // The cutout config is also written under persistDir at config/cutout.dat.
                Assert.True(File.Exists(AssetManager.persistDir + "/config/cutout.dat"));
                int again = Open("Layout", false);
                EngineHost.RunFrame();
                // Pinned to the left edge of the virtual width: -1311 / 2 + 100 / 2 + 2.
                Assert.Equal(-603.5f, GameWindow.GetObject(again).transform.Find("Side").localPosition.x);
                // An empty config list clears the cutout flag.
                Run("GameWindowWrap.Close(" + again + ", false) LayoutManager.UpdateCutoutConfig('[]')");
                Assert.Equal(false, Lua("LayoutManager.IsCutoutScreen"));
                Run("GameWindowWrap.Close(" + GameWindow.GetObjectHandle(w.gameObject) + ", false)");
            }
            finally
            {
                // The finally block restores the wide layout and the screen size even when an
                // assertion fails, because later tests share this game.
                Run("LayoutManager.ChangeLayout(LayoutType.Widescreen)");
                Screen.SetResolution(screenW, screenH, false);
                EngineHost.RunFrame();
            }
        }

        // ---- text ----

        [Fact]
        public void Text_TraditionalLabelsLocalizationBootStringsAndTheKoreanLabelSettings()
        {
            Transform w = OpenControls();
            // SetText gets simplified characters. The Kr label gets the StartReplace message, and
            // a missing key (NONE) and a formatted key (HI) are both tried once the language
            // bundle loads.
            Run(@"UILabelWrap.SetText(H, C('Label'), '简体 绦带 绛红')
                Got.boot = BootStringTable.Get('BtnRetry')
                GameWindowWrap.GetControlGameObject(C('Kr')):BroadcastMessage('StartReplace')
                AssetManager.AsyncLoadAssetBundle('uiasset/lang', function(ref)
                    GameLocalizationWrap.LoadLanguage('English', ref, 'lang')
                    UILabelWrap.SetTextKey(H, C('Title'), 'NONE')
                    Got.hi = GameLocalizationWrap.Format('HI', 'Ann')
                end)");
            Assert.True(RunFor("Got.hi ~= nil"));
            // The game is the traditional-Chinese build: labels show the traditional characters.
            Assert.Equal("簡體 絛帶 絳紅", w.Find("Label").GetComponent<UILabel>().text);
            Assert.Equal(BootStringTable.Get("BtnRetry"), Lua("Got.boot"));
            // A key with no entry shows as "miss" followed by the key.
            Assert.Equal("miss NONE", w.Find("Title").GetComponent<UILabel>().text);
            Assert.Equal("Hi Ann", Lua("Got.hi"));
            UILabel kr = w.Find("Kr").GetComponent<UILabel>();
            // After StartReplace the label takes the replacer's values: font size 20 becomes 30,
            // width becomes 250, overflow becomes ResizeHeight, and x becomes 12 while y stays 7.
            Assert.Equal(30, kr.fontSize);
            Assert.Equal(250, kr.width);
            Assert.Equal(UILabel.Overflow.ResizeHeight, kr.overflowMethod);
            Assert.Equal(new Vector3(12, 7, 0), kr.transform.localPosition);
            Run("GameWindowWrap.Close(H, false)");
        }

        // ---- helpers ----

        private static string OpenCode(string bundle, string prefab, bool modal)
        {
            // The returned chunk leaves h as a local, so callers must append their own code (such
            // as "return h") to the same chunk to use it. The table logs 'show' with the handle,
            // 'hide' and 'close' as the native callbacks arrive.
            return @"local t = { log = {} }
                function t:add(s) self.log[#self.log + 1] = s end
                function t:__OnNativeShow(h) self:add('show' .. h) end
                function t:__OnNativeHide() self:add('hide') end
                function t:__OnNativeClose() self:add('close') end
                local h = GameWindowWrap.AsyncShowWindow('" + bundle + "', '" + prefab + "', t, " + (modal ? "true" : "false") + @")
                Wins[h] = t";
        }

        /// <summary>
        /// Opens a window of uiasset/jobwnd whose load goes on (a missing prefab), returns its handle.
        /// </summary>
        private static int OpenLoading(string prefab)
        {
            // The returned handle is valid even though the load never ends, so tests can close the
            // window while it is still loading.
            return Convert.ToInt32(Run(OpenCode("uiasset/jobwnd", prefab, false) + "\nreturn h"));
        }

        /// <summary>
        /// What the window's Lua table was told, in order.
        /// </summary>
        private static string LogOf(int h)
        {
            // Indexing Wins with a handle that has no entry would fail in Lua, so only handles
            // opened through OpenCode are valid here.
            return (string)Lua("table.concat(Wins[" + h + "].log, ',')");
        }

        /// <summary>
        /// Runs until a tip window whose content starts as the text (up to a format item) is shown.
        /// </summary>
        private static GameObject WaitForDialog(string content)
        {
            // Only the text before the first '{' is matched, so a string with a format item still
            // matches once it is filled. For example, "Retry {0}" matches on "Retry ".
            string start = content.Split('{')[0];
            GameObject found = null;
            // Only active tip windows count, matched on their Content label; the assertion message
            // names the text that was awaited.
            Assert.True(RunFor(() => (found = UnityEngine.Object.FindObjectsOfType<BasicTipWindow>()
                .Select(w => w.gameObject).FirstOrDefault(w => w.activeInHierarchy
                    && w.transform.Find("Content").GetComponent<UILabel>().text.StartsWith(start))) != null), "no dialog " + content);
            return found;
        }

        /// <summary>
        /// Opens a window of the bundle from Lua, with a table that logs the native calls, and runs
        /// until it is shown; returns its handle.
        /// </summary>
        private static int Open(string prefab, bool modal, string bundle = "uiasset/jobwnd")
        {
            // The handle is read from the Lua return value, which arrives as a number and is
            // converted with Convert.ToInt32.
            int h = Convert.ToInt32(Run(OpenCode(bundle, prefab, modal) + "\nreturn h"));
            Assert.True(RunFor(() => GameWindow.GetObject(h) != null), "window not shown");
            return h;
        }

        /// <summary>
        /// Each JSON value names the root object and gives components with field values, plus
        /// children with their names, positions and components. A ControllerTable lists Key/Value
        /// pairs that map a key to a child path, and GetControlByKey looks controls up by those
        /// keys.
        /// </summary>
        internal static readonly Dictionary<string, string> Bundles = new Dictionary<string, string>
        {
            { "uiasset/jobwnd/JobWnd", @"{ ""name"": ""JobWnd"", ""components"": [
                { ""type"": ""UIPanel"" },
                { ""type"": ""ControllerTable"", ""fields"": { ""Controls"": [
                    { ""Key"": ""Title"", ""Value"": ""Body/Title"" }, { ""Key"": ""Ok"", ""Value"": ""Body/Ok"" }, { ""Key"": ""Item"", ""Value"": ""Body/Item"" } ] } } ],
              ""children"": [ { ""name"": ""Body"", ""children"": [
                { ""name"": ""Title"", ""position"": [0, 100, 0], ""components"": [ { ""type"": ""UILabel"", ""fields"": { ""width"": 300, ""height"": 40 } } ] },
                { ""name"": ""Ok"", ""position"": [0, -100, 0], ""components"": [
                    { ""type"": ""UISprite"", ""fields"": { ""width"": 200, ""height"": 60 } },
                    { ""type"": ""BoxCollider"", ""fields"": { ""size"": [200, 60, 0] } } ] },
                { ""name"": ""Item"", ""components"": [ { ""type"": ""UIWidget"", ""fields"": { ""width"": 50, ""height"": 50 } } ],
                  ""children"": [ { ""name"": ""Icon"", ""components"": [ { ""type"": ""UISprite"" } ] } ] } ] } ] }" },
            { "uiasset/late/Late", @"{ ""name"": ""Late"", ""components"": [ { ""type"": ""UIPanel"" } ] }" },
            { "uiasset/soon/Soon", @"{ ""name"": ""Soon"", ""components"": [ { ""type"": ""UIPanel"" } ] }" },
            { "uiasset/controls/Controls", @"{ ""name"": ""Controls"", ""components"": [ { ""type"": ""UIPanel"" } ],
              ""children"": [
                { ""name"": ""Label"", ""components"": [ { ""type"": ""UILabel"", ""fields"": { ""width"": 200, ""height"": 40 } } ] },
                { ""name"": ""Title"", ""components"": [ { ""type"": ""UILabel"", ""fields"": { ""width"": 200, ""height"": 40 } } ] },
                { ""name"": ""Sprite"", ""components"": [ { ""type"": ""UISprite"" } ] },
                { ""name"": ""Tex"", ""components"": [ { ""type"": ""UITexture"" } ] },
                { ""name"": ""Input"", ""components"": [ { ""type"": ""UIInput"", ""fields"": { ""label"": ""Input/Text"" } }, { ""type"": ""BoxCollider"" } ],
                  ""children"": [ { ""name"": ""Text"", ""components"": [ { ""type"": ""UILabel"" } ] } ] },
                { ""name"": ""Toggle"", ""components"": [ { ""type"": ""UIToggle"", ""fields"": { ""activeSprite"": ""Toggle/Check"" } } ],
                  ""children"": [ { ""name"": ""Check"", ""components"": [ { ""type"": ""UISprite"" } ] } ] },
                { ""name"": ""Bar"", ""components"": [ { ""type"": ""UIProgressBar"", ""fields"": { ""mFG"": ""Bar/Fg"", ""mValue"": 0 } } ],
                  ""children"": [ { ""name"": ""Fg"", ""components"": [ { ""type"": ""UISprite"", ""fields"": { ""width"": 200, ""height"": 20 } } ] } ] },
                { ""name"": ""Slider"", ""components"": [ { ""type"": ""UISlider"", ""fields"": { ""mFG"": ""Slider/Fg"" } } ],
                  ""children"": [ { ""name"": ""Fg"", ""components"": [ { ""type"": ""UISprite"", ""fields"": { ""width"": 200, ""height"": 20 } } ] } ] },
                { ""name"": ""Grid"", ""components"": [ { ""type"": ""UIGrid"", ""fields"": { ""cellWidth"": 50, ""cellHeight"": 50 } } ],
                  ""children"": [ { ""name"": ""A"" }, { ""name"": ""B"" }, { ""name"": ""C"" } ] },
                { ""name"": ""Kr"", ""position"": [0, 7, 0], ""components"": [ { ""type"": ""UILabel"", ""fields"": { ""fontSize"": 20 } },
                    { ""type"": ""KRLabelReplacer"", ""fields"": { ""mFontSize"": 30, ""mWidth"": 250, ""mPosX"": 12, ""mOverflow"": ""ResizeHeight"" } } ] },
                { ""name"": ""Clip"", ""components"": [ { ""type"": ""UIPanel"", ""fields"": { ""depth"": 1, ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, 200, 100] } } ] } ] }" },
            { "uiasset/jobwnd/Layout", @"{ ""name"": ""Layout"", ""components"": [ { ""type"": ""UIPanel"" } ],
              ""children"": [
                { ""name"": ""Bg"", ""components"": [
                    { ""type"": ""UITexture"", ""fields"": { ""width"": 1136, ""height"": 640, ""keepAspectRatio"": ""BasedOnHeight"" } },
                    { ""type"": ""BackgroundAdapter"", ""fields"": { ""AutoCreatePanel"": false } } ] },
                { ""name"": ""Fill"", ""components"": [ { ""type"": ""UIWidget"", ""fields"": { ""width"": 1136, ""height"": 640 } }, { ""type"": ""ScaleManager"" } ] },
                { ""name"": ""Side"", ""position"": [-100, 0, 0], ""components"": [
                    { ""type"": ""UIWidget"", ""fields"": { ""width"": 100, ""height"": 50 } }, { ""type"": ""UIPositionAdapter"" } ] } ] }" },
            { "uiasset/skin/SkinAtlas", @"{ ""name"": ""SkinAtlas"", ""components"": [ { ""type"": ""UIAtlas"", ""fields"": { ""_Sprites"": [
                { ""name"": ""star"", ""width"": 32, ""height"": 16 } ] } } ] }" },
            { "uiasset/font/Font", @"{ ""name"": ""Font"", ""components"": [ { ""type"": ""UIFont"" } ] }" },
        };
    }
}
