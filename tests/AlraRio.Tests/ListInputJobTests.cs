/*
 * Each test drives a window's controls the way the game's Lua scripts do. A test opens a window
 * built from the prefab JSON in Prefabs through UiScene. Its Lua snippets then call the registered
 * wraps, using w and the control names passed to Open as handles. It feeds simulated taps, swipes
 * and drags, and checks both the transforms that result and the callbacks Lua recorded. Every test
 * shares the Lua log table and the helpers the constructor defines, and Logged empties that log,
 * so each assertion sees only what happened since the one before it.
 */
using System;
using System.Collections.Generic;
using AlraRio.Player;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;
using static AlraRio.Tests.UiScene;

namespace AlraRio.Tests
{
    /// <summary>
    /// Touch input to Lua, and lists and scroll views, driven as the game's scripts
    /// drive them: Lua in the game's state (LuaScriptManager's LuaSvr) calls the registered wraps
    /// with window and control handles, input comes through the engine's Input and NGUI's UICamera,
    /// and the windows come from prefab JSON. UiListTests covers AddOnClick, UIReuseContent,
    /// EX_ScrollViewNormal, GKUISwitch and the navigation group.
    /// </summary>
    [Collection("Engine")]
    public class ListInputJobTests : IDisposable
    {
        // 480 x 320 pixels: two UI units per pixel, (0, 0) at the centre.
        private readonly UiScene _Ui = new UiScene(480, 320, Prefabs);

        /// <summary>
        /// The _Ui field is initialised before this body runs, so the scene already exists when
        /// these Lua helpers are defined for the tests below.
        /// </summary>
        public ListInputJobTests()
        {
            // rec(name) returns a handler that records its name followed by the tostring of each
            // argument, joined by spaces. For example, rec('Left') called with 1 and 'x' logs
            // "Left 1 x". logged() joins the entries with ';' and starts a new table, so a second
            // call with no events between returns "".
            Run(@"log = {}
                function rec(name) return function(...)
                    local a = { name } for _, v in ipairs({ ... }) do a[#a + 1] = tostring(v) end
                    log[#log + 1] = table.concat(a, ' ') end end
                function logged() local s = table.concat(log, ';') log = {} return s end");
        }

        public void Dispose()
        {
            // Tearing down the scene here undoes the window each test opened, since every test
            // builds its own instance of this class.
            _Ui.Dispose();
        }

        // ---- touch input to Lua ----

        [Fact]
        public void TouchEvents_ReachLuaHandlers()
        {
            // Pad is a 200 by 200 widget at the window centre. At two units per pixel it spans
            // pixels 190 to 290 across, so (240, 160) lands on it.
            GameObject window = Open("Touch", "Pad");
            GameObject pad = window.transform.Find("Pad").gameObject;
            // The handlers are registered by building each wrap name as 'AddOn' .. kind and
            // indexing UIControlWrap with it. Pressing only counts its calls, because it fires too
            // often to log.
            Run(@"for _, kind in ipairs({ 'Press', 'Hover', 'Select', 'Drag', 'DragMove', 'DragMove2', 'DoubleClick', 'Enable', 'Disable' }) do
                    UIControlWrap['AddOn' .. kind](w, Pad, rec(kind))
                end
                pressing = 0
                UIControlWrap.AddOnPressing(w, Pad, function(x, y) pressing = pressing + 1 end)");

            // The pad is at the centre, pixel (240, 160). Hover; then the start's drag: press, move
            // 100 pixels right in ten frames, release.
            Mouse(240, 160, false);
            // The drag moves 10 pixels per frame, so the expected x values step 250, 260 and on up
            // to 340.
            Assert.True(BootScene.Drag(pad, 100, 0));
            string log = Logged();
            // The order is fixed: hover, press and select come first. Then each frame reports
            // Drag, DragMove and DragMove2 in that order, each with its own position and delta
            // values as the strings show.
            Assert.StartsWith("Hover 240.0 160.0 true;Press 240.0 160.0 true;Select 240.0 160.0 true;"
                + "Drag 250.0 160.0 10.0 0.0;DragMove 250.0 160.0 10.0 0.0;DragMove2 250.0 160.0 20.0 0.0;"
                + "Drag 260.0 160.0 10.0 0.0;DragMove 260.0 160.0 20.0 0.0;DragMove2 260.0 160.0 20.0 0.0;", log);
            // The release comes after the last move frame, at 340 (240 + 100), with the press flag
            // false.
            Assert.EndsWith("DragMove2 340.0 160.0 20.0 0.0;Press 340.0 160.0 false", log);
            // Eleven pressing calls: one more than the ten move frames of the drag.
            Assert.Equal(11.0, Number("pressing"));

            // Off the pad: hover ends; a tap elsewhere takes the selection.
            Mouse(400, 160, false);
            // Other sits at 320 units, which is pixel 240 + 320 / 2 = 400. The mouse is already
            // over it, and the pad reports its hover ending with false.
            Assert.True(BootScene.Tap(window.transform.Find("Other").gameObject));
            Assert.StartsWith("Hover 400.0 160.0 false;Select 400.0", Logged());

            // Two taps in a row make a double click; hiding and showing the control is reported.
            BootScene.Tap(pad);
            // The second tap coming right after the first is what produces the DoubleClick entry.
            // A single tap must not.
            BootScene.Tap(pad);
            Assert.Contains("DoubleClick 240.0 160.0", Logged());
            // SetActive through the wrap reports Disable and then Enable, in call order.
            Run("UIControlWrap.SetActive(w, Pad, false) UIControlWrap.SetActive(w, Pad, true)");
            Assert.Equal("Disable;Enable", Logged());

            // Cleared handlers hear nothing more.
            Run("UIControlWrap.ClearAllEvent(w, Pad)");
            // After ClearAllEvent no handler of any kind logs, not even Press or Select.
            BootScene.Tap(pad);
            Assert.Equal("", Logged());
        }

        [Fact]
        public void Swipes_NeedFiftyPixelsAndVerticalOnesAStraightMove()
        {
            // The swipe handlers take one callback per direction: left then right for horizontal,
            // up then down for vertical.
            Open("Touch", "Pad");
            Run(@"UIControlWrap.AddOnSwipe(w, Pad, rec('Left'), rec('Right'))
                UIControlWrap.AddOnSwipeVertical(w, Pad, rec('Up'), rec('Down'))");

            // 280 - 240 = 40 pixels is short of fifty, so no direction fires.
            Swipe(240, 160, 280, 160);
            Assert.Equal("", Logged());
            // 60 pixels to the right fires Right.
            Swipe(240, 160, 300, 160);
            // 60 pixels to the left with a 10 pixel drop still counts as a horizontal Left.
            Swipe(260, 160, 200, 150);
            Assert.Equal("Right;Left", Logged());
            // Screen y grows upwards: 130 to 200 is 70 pixels up. The x drift of 10 pixels still
            // gives Up.
            Swipe(240, 130, 250, 200);
            // 200 to 120 is 80 pixels down, straight, giving Down.
            Swipe(240, 200, 240, 120);
            Assert.Equal("Up;Down", Logged());
            // Diagonal: a horizontal swipe, not a vertical one.
            Swipe(240, 130, 300, 200);
            // dx 60 and dy 70 give only Right: the vertical handler stays silent for a move that
            // is not straight.
            Assert.Equal("Right", Logged());
        }

        [Fact]
        public void LuaBehaviour_GetsTouchesAndDecidesDrops()
        {
            // Slot sits at -300 units, pixel 240 - 150 = 90. Ok sits at 300 units, pixel 390. The
            // Bag grid holds Gem at its centre, pixel 240.
            GameObject window = Open("DragDrop", "Slot", "Ok");
            Transform gem = window.transform.Find("Bag/Gem");
            // Slot_ acts as the Lua class bound to the slot. OnDragDropEnd receives the dropped
            // object and its DataKey, and its return value decides whether the drop is accepted.
            // Accept starts false.
            Run(@"Slot_ = { accept = false }
                function Slot_:SetGameObject(go) self.go = go end
                function Slot_:SetBehaviour(b) self.behaviour = b end
                function Slot_:OnPress(down) log[#log + 1] = 'OnPress ' .. tostring(down) end
                function Slot_:OnClick() log[#log + 1] = 'OnClick' end
                function Slot_:OnDragDropEnd(go, key) log[#log + 1] = 'Drop ' .. go.name .. ' ' .. key return self.accept end
                UIControlWrap.BindLuaBehavour(w, Slot, Slot_, 'Slot')");
            // Binding calls SetGameObject, so the Lua table knows its object straight away.
            Assert.Equal("Slot", Lua("Slot_.go.name"));

            // The slot is at pixel (90, 160), the gem in its bag at (240, 160).
            TapAt(90, 160);
            // A tap on the bound slot gives press down, press up, then click, in that order.
            Assert.Equal("OnPress true;OnPress false;OnClick", Logged());

            // A button's click delegate may call the Lua class too.
            Run(@"local button = GameWindowWrap.GetControlGameObject(Ok):GetComponent('UIButton')
                EventDelegate.Add(button.onClick, EventDelegate(Slot_.behaviour, 'OnClick'))");
            // The Ok button's onClick now holds a delegate to the Lua behaviour's OnClick, so the
            // click lands in the Lua class, not on the slot.
            TapAt(390, 160);
            Assert.Equal("OnClick", Logged());

            // Refused: the gem goes back into its bag's cell, and can be picked up again.
            Swipe(240, 160, 90, 160);
            // Dragging the gem from pixel 240 to the slot at 90 calls OnDragDropEnd with Gem and
            // its DataKey gem. Accept is still false.
            Assert.Equal("Drop Gem gem", Logged());
            // Two frames let the refused gem return. It ends up parented back under Bag, at its
            // cell's x of 0.
            EngineHost.RunFrames(2);
            Assert.Same(window.transform.Find("Bag"), gem.parent);
            Assert.Equal(0f, gem.localPosition.x, 3);
            // With accept true, the same drag is offered to the slot again, which shows the gem
            // could still be picked up after the refusal.
            Run("Slot_.accept = true");
            Swipe(240, 160, 90, 160);
            Assert.Equal("Drop Gem gem", Logged());
        }

        // ---- lists and scroll views ----

        [Fact]
        public void EndlessList_FillsViewsFromLuaAndReportsTheSelection()
        {
            // Endless uses a 300 by 100 clipped view with a wrap template and Item templates of
            // 100 by 100.
            Open("Endless", "List");
            // Five views are created with ids 1 to 5. Each view's Button toggles that view's
            // selection. SetMaxIndex 19 gives rows 0 to 19.
            Run(@"views = {}
                for id = 1, 5 do
                    views[id] = GKUIScrollViewWrap.CreateScrollViewItem(w, List, id)
                    ScrollViewItemWrap.RegisterButtonEvent(w, views[id], 'Button', function(id)
                        ScrollViewItemWrap.SwitchSelected(w, views[id]) end)
                end
                GKUIScrollViewWrap.Initialize(w, List, views, 10)
                GKUIScrollViewEndlessWrap.SetMaxIndex(w, List, 19)
                GKUIScrollViewEndlessWrap.SetInitializeItemCallback(w, List, rec('Init'))");

            // Five views of 100 + 10 for twenty rows: each view is filled for its row.
            EngineHost.RunFrame();
            // Each entry is the view index followed by the row index. Before any scrolling, view n
            // shows row n.
            Assert.Equal("Init 0 0;Init 1 1;Init 2 2;Init 3 3;Init 4 4", Logged());

            // Three rows on, the first two views wrap round to rows 5 and 6.
            Run("GKUIScrollViewWrap.MoveRelativeScalar(w, List, -330, 0, 0)");
            // -330 is three rows of 110. Views 0 and 1 leave the front and are refilled for rows 5
            // and 6, while views 2 to 4 keep rows 2 to 4, so only two Init calls appear.
            Assert.Equal("Init 0 5;Init 1 6", Logged());

            // Taps on the buttons of the views now at rows 5 (id 1) and 3 (id 4) select them; Lua
            // reads the ids back as a sequence of its own state.
            TapAt(300, 160);
            // Ids are view index + 1. Row 5 is held by view 0, which is id 1, and row 3 by view 3,
            // which is id 4, so the selection reads 1,4 in tap order.
            TapAt(190, 160);
            // ipairs over the returned value requires it to be a Lua sequence, not a userdata
            // list.
            Assert.Equal("1,4", Lua(@"(function() local ids = {}
                for _, id in ipairs(GKUIScrollViewWrap.GetSelectedData(w, List)) do ids[#ids + 1] = id end
                return table.concat(ids, ',') end)()"));
        }

        [Fact]
        public void EndlessList_PagingCentresTheNeighbourAndTellsLua()
        {
            Open("Endless", "List");
            Run(@"views = {}
                for id = 1, 5 do views[id] = GKUIScrollViewWrap.CreateScrollViewItem(w, List, id) end
                GKUIScrollViewWrap.Initialize(w, List, views, 10)
                GKUIScrollViewWrap.SetOnCenterCallback(w, List, rec('Center'))");
            // After the first frame the list counts the second view as its current item.
            EngineHost.RunFrame();
            Assert.Equal(Number("views[2]"), Number("GKUIScrollViewWrap.GetCurrentItem(w, List)"));

            // PagingNext centres the next item, with sixty frames for the move. The Center
            // callback receives the new item's id.
            Run("GKUIScrollViewWrap.PagingNext(w, List)");
            EngineHost.RunFrames(60);
            Assert.Equal("Center 3", Logged());
            Assert.Equal(Number("views[3]"), Number("GKUIScrollViewWrap.GetCurrentItem(w, List)"));
            // -220 is two item pitches of 110 for the third item.
            Assert.Equal(-220f, GameWindow.GetObject((int)Number("List")).transform.localPosition.x, 1);

            // Two pages back, the first item is the centre one.
            for (int page = 0; page < 2; page++)
            {
                // Each PagingPrevious gets its own sixty frames, so both Center calls appear in
                // order: 2 then 1.
                Run("GKUIScrollViewWrap.PagingPrevious(w, List)");
                EngineHost.RunFrames(60);
            }
            Assert.Equal("Center 2;Center 1", Logged());
            // Passing a view handle where a list is expected makes CreateScrollViewItem return -1
            // rather than an item, as the line after this checks.
            Assert.Equal(Number("views[1]"), Number("GKUIScrollViewWrap.GetCurrentItem(w, List)"));

            // A list that is not there gives no item.
            Assert.Equal(-1.0, Number("GKUIScrollViewWrap.CreateScrollViewItem(w, views[1], 6)"));
        }

        [Fact]
        public void ScrollViewItem_TextKeysAreTranslated()
        {
            Open("Endless", "List");
            // Localization is static state, so the dictionary set here would reach later tests
            // unless reset.
            Localization.Set("lists", new Dictionary<string, string> { { "greet", "Hello" } });
            try
            {
                // SetTextKey looks up the key in the current dictionary and writes the translated
                // text into the item's Name label.
                Run(@"item = GKUIScrollViewWrap.CreateScrollViewItem(w, List, 1)
                    ScrollViewItemWrap.SetTextKey(w, item, 'Name', 'greet')");
                Assert.Equal("Hello", GameWindow.GetObject((int)Number("item")).transform.Find("Name").GetComponent<UILabel>().text);
            }
            finally
            {
                // Resetting the language in finally runs even when an assertion fails.
                Localization.language = null;
            }
        }

        [Fact]
        public void ChatList_RowsWrapToTheNewestRecordsAndTheOldestAreDropped_AClearStartsOver()
        {
            // The Chat prefab pools five rows (cachedItemCount) and keeps at most eight records
            // (maxDataCount).
            GameObject window = Open("Chat", "Chat/Content");
            // The initialise callback receives a row handle, the record's time and its user. The
            // removal callback receives time and user of each dropped record.
            Run(@"UIChatListWrap.OnInitializeItem(w, Content, function(h, time, user)
                    log[#log + 1] = 'Row ' .. time .. ' ' .. user end)
                UIChatListWrap.OnRemoveItemData(w, Content, rec('Removed'))
                for i = 1, 10 do UIChatListWrap.AddRecord(w, Content, 1000 + i, i, true) end");
            // Five pooled rows show the first five records; at eight the oldest go.
            Assert.Equal("Row 1001 1;Row 1002 2;Row 1003 3;Row 1004 4;Row 1005 5;Removed 1001 1;Removed 1002 2", Logged());
            // Ten records added with a cap of eight: records 1001 and 1002 were removed, so eight
            // remain.
            Assert.Equal(8.0, Number("UIChatListWrap.GetDataCount(w, Content)"));

            // To the newest end: the rows wrap round to records 6 to 10, all of them in view.
            Run("UIChatListWrap.ResetBackPosition(w, Content, false)");
            // Moving to the newest end refills pooled rows for records 7 to 10 only. The log
            // therefore shows four Row calls.
            Assert.Equal("Row 1007 7;Row 1008 8;Row 1009 9;Row 1010 10", Logged());
            for (int user = 7; user <= 10; user++)
            {
                Transform row = window.transform.Find("Chat/Content/item_" + user);
                // Rows are laid out 100 apart from x 0 by record position: user 7 is at 600, user
                // 10 at 900.
                Assert.Equal(user * 100 - 100, row.localPosition.x, 3);
                Assert.True(row.gameObject.activeSelf);
            }

            // Cleared and filled again, the records start over from the first slots.
            Run("UIChatListWrap.ClearAll(w, Content) for i = 1, 2 do UIChatListWrap.AddRecord(w, Content, 2000 + i, i, true) end");
            // After ClearAll, new records are numbered from the start again, so the first two rows
            // are filled afresh.
            Assert.Equal("Row 2001 1;Row 2002 2", Logged());
            Transform content = window.transform.Find("Chat/Content");
            // The first two children sit at 0 and 100, the slots of the first two records.
            Assert.Equal(new[] { 0f, 100f }, new[] { content.GetChild(0).localPosition.x, content.GetChild(1).localPosition.x });
        }

        [Fact]
        public void CustomTree_OpeningANodeScrollsOnlyWhenItsChildrenWouldFallOutOfView()
        {
            // ScrollTree has a 300 by 500 tree whose scroll panel clips from y 0 down to -500.
            // Node templates are 100 high with a Top pivot.
            GameObject window = Open("ScrollTree", "Tree", "Templates/Node");
            Transform panel = window.transform.Find("Tree/GKUICustomTreeScrollPanel");
            // Each of the six nodes gets one child cloned under it. RebuildTree then lays the tree
            // out with every node collapsed.
            Run(@"root = GKUICustomTreeWrap.GetRootNode(w, Tree)
                nodes = {}
                for i = 1, 6 do nodes[i] = GameWindowWrap.CloneWidget(w, Node, root) GameWindowWrap.CloneWidget(w, Node, nodes[i]) end
                GKUICustomTreeWrap.RebuildTree(w, Tree)");

            // Six closed nodes of 100 + 2 in a 500-high view. The second opens in view: no scroll.
            Run("GKUICustomTreeNodeWrap.SetCollapsed(w, nodes[2], false, false)");
            EngineHost.RunFrames(60);
            Assert.Equal(0f, panel.localPosition.y, 1);
            // With node 2 open, node 3 is pushed down by node 2's child: three pitches of 102 give
            // -306.
            Assert.Equal(-306f, GameWindow.GetObject((int)Number("nodes[3]")).transform.localPosition.y, 1);

            // The fifth would open below the view: the tree scrolls it up, as far as its end allows.
            Run("GKUICustomTreeNodeWrap.SetCollapsed(w, nodes[5], false, false)");
            EngineHost.RunFrames(120);
            // With nodes 2 and 5 open there are eight rows. 8 × 100 + 7 × 2 = 814, and 814 - 500 =
            // 314, so the panel stops there, at its end.
            Assert.Equal(314f, panel.localPosition.y, 1);
        }

        [Fact]
        public void CustomTree_WithoutAScrollPanelMakesOneInsideTheTree()
        {
            GameObject window = Open("Tree", "Tree");
            Transform tree = window.transform.Find("Tree");
            // The root node's handle comes back through Lua, then is turned into a transform with
            // GameWindow.GetObject.
            Transform root = GameWindow.GetObject((int)Number("GKUICustomTreeWrap.GetRootNode(w, Tree)")).transform;
            // The panel the tree creates sits between the tree and its root: root, then panel,
            // then tree.
            Assert.Same(tree, root.parent.parent);
            // The created panel is placed and scaled so that the root matches the tree in world
            // space.
            Assert.Equal(tree.position, root.position);
            Assert.Equal(tree.lossyScale, root.lossyScale);
        }

        [Fact]
        public void Tabs_FollowTapsButtonsSwipesAndLua()
        {
            GameObject window = Open("Tabs", "Tabs");
            Transform tabs = window.transform.Find("Tabs");
            // shown lists the digits of the active content pages, then '<' if Prev is active and
            // '>' if Next is active. For example, "2<>" means page 2 is shown with both arrows.
            Func<string> shown = () =>
            {
                string open = "";
                for (int i = 1; i <= 3; i++)
                {
                    open += tabs.Find("Contents/C" + i).gameObject.activeSelf ? i.ToString() : "";
                }
                return open + (tabs.Find("Prev").gameObject.activeSelf ? "<" : "") + (tabs.Find("Next").gameObject.activeSelf ? ">" : "");
            };
            Assert.Equal("1>", shown());
            // The selected tab's button is found under Top, the others under Buttons.
            Assert.Same(tabs.Find("Top"), tabs.Find("Top/T1").parent);

            // Select takes a zero-based index: 2 shows page 3. Next hides on the last page.
            Run("GKTabManagerWrap.Select(w, Tabs, 2)");
            Assert.Equal("3<", shown());
            // Pixel (240, 285) is unit (0, 250), on T2 in the button row.
            TapAt(240, 285);
            Assert.Equal("2<>", shown());
            Assert.NotNull(tabs.Find("Top/T2"));
            Assert.NotNull(tabs.Find("Buttons/T3"));

            // The arrow buttons' click delegates.
            TapAt(440, 285);
            Assert.Equal("3<", shown());
            TapAt(40, 285);
            Assert.Equal("2<>", shown());

            // Swiping the content to the left brings the next tab, to the right the previous one.
            Swipe(300, 135, 200, 135);
            Assert.Equal("3<", shown());
            Swipe(200, 135, 300, 135);
            Assert.Equal("2<>", shown());
        }

        [Fact]
        public void SimpleScrollLists_LayOutFollowDragsAndReportToLua()
        {
            GameObject window = Open("Simple", "Line", "Grid", "Center");
            // kids collects child handles I1..In and so on by key, in order, for each Initialize
            // call. The position callbacks store the last position Lua received as text.
            Run(@"function kids(parent, prefix, n) local t = {}
                    for i = 1, n do t[i] = GameWindowWrap.GetControlChildByKey(w, parent, prefix .. i) end return t end
                ListScrollViewWrap.AddOnChangeScrollPosition(w, Line, function(p) line = p.x .. ' ' .. p.y end)
                ListScrollViewWrap.Initialize(w, Line, kids(Line, 'I', 5))
                ListGridScrollViewWrap.AddOnChangeScrollPosition(w, Grid, function(p) grid = p.x .. ' ' .. p.y end)
                ListGridScrollViewWrap.Initialize(w, Grid, kids(Grid, 'G', 9))
                LimitedCenteringScrollViewWrap.Initialize(w, Center, kids(Center, 'L', 5))");
            // at reads a child's local position by path inside the window.
            Func<string, Vector3> at = path => window.transform.Find(path).localPosition;

            // Rows of 100 and 50 high, 10 apart, from the top of the 300-high view.
            Assert.Equal(15f, at("Line/I2").y, 3);
            Assert.Equal(-70f, at("Line/I3").y, 3);
            // Cells of 100 in a 300-wide view: three to a row.
            Assert.Equal(at("Grid/G1").x, at("Grid/G4").x, 3);
            Assert.Equal(at("Grid/G1").y - 100f, at("Grid/G4").y, 3);

            // Dragged up, both lists scroll to their ends (440 - 300 and 300 - 200) and tell Lua.
            Swipe(90, 120, 90, 160);
            Swipe(240, 130, 240, 170);
            EngineHost.RunFrames(30);
            // Line content is 3 × 100 + 2 × 50 + 4 × 10 = 440 in a 300-high view, so it stops at
            // 140. The grid's three rows of 100 in a 200-high view stop at 100.
            Assert.Equal("0.0 140.0", Lua("line"));
            Assert.Equal("0.0 100.0", Lua("grid"));

            // The centring list pages one item, and a short drag comes to rest on the nearest one.
            Run("LimitedCenteringScrollViewWrap.PagingNext(w, Center)");
            EngineHost.RunFrames(60);
            Assert.Equal(1.0, Number("LimitedCenteringScrollViewWrap.CurrentCenterItemIndex(w, Center)"));
            // Center sits at pixel 390. A 30 pixel drag left comes to rest one item further, on
            // index 2.
            Swipe(400, 160, 370, 160);
            EngineHost.RunFrames(60);
            Assert.Equal(2.0, Number("LimitedCenteringScrollViewWrap.CurrentCenterItemIndex(w, Center)"));
            // Index 2 is the third child, L3, which ends centred on the list in world x.
            Assert.Equal(window.transform.Find("Center").position.x, window.transform.Find("Center/L3").position.x, 3);
        }

        [Fact]
        public void TableList_StacksRowsScrollsWithDragEventsAndClosesGaps()
        {
            // Table uses a vertical 200 by 300 view whose rows carry UIDragScrollView, so drags on
            // rows move the list.
            GameObject window = Open("Table", "List");
            Run(@"rows = {} for id = 1, 6 do rows[id] = GKUIScrollViewWrap.CreateScrollViewItem(w, List, id) end
                GKUIScrollViewWrap.Initialize(w, List, rows, 10)
                UIScrollViewWrap.AddOnDragStarted(w, List, rec('Started'))
                UIScrollViewWrap.AddOnDragFinished(w, List, rec('Finished'))
                UIScrollViewWrap.AddOnStoppedMoving(w, List, rec('Stopped'))");
            // row maps a Lua row id to its transform through the handle held in rows.
            Func<int, Transform> row = id => GameWindow.GetObject((int)Number("rows[" + id + "]")).transform;
            Transform list = window.transform.Find("List");
            float top = list.localPosition.y;
            // Consecutive rows are 120 apart in y.
            Assert.Equal(row(2).localPosition.y - 120f, row(3).localPosition.y, 3);

            // Dragged up by 30 pixels (60 units) and let go: it goes on a little, then stops.
            Swipe(240, 150, 240, 180);
            // The events arrive in order: drag start, release, then stopped once the momentum has
            // run out. Their number and order are checked.
            EngineHost.RunFrames(120);
            Assert.Equal("Started;Finished;Stopped", Logged());
            // Momentum carries the list beyond the 60 units actually dragged.
            Assert.True(list.localPosition.y > top + 60f);

            // A removed row leaves no gap.
            float second = row(2).localPosition.y;
            // RemoveItem takes the item id. A frame later the table has closed the gap and the
            // handle no longer resolves to an object.
            Run("GKUIScrollViewWrap.RemoveItem(w, List, 2)");
            EngineHost.RunFrame();
            Assert.Equal(second, row(3).localPosition.y, 3);
            Assert.Null(GameWindow.GetObject((int)Number("rows[2]")));
        }

        [Fact]
        public void ReadyMadeList_PagesAndSnapsADraggedListToTheNearestItem()
        {
            // Ready pages the grid's pre-made P1 to P3, placed 150 apart, in a 100-wide view.
            GameObject window = Open("Ready", "List", "List/Grid/P1");
            Run("GKUIScrollViewWrap.SetOnCenterCallback(w, List, rec('Center'))");
            Run("GKUIScrollViewWrap.PagingNext(w, List)");
            EngineHost.RunFrames(60);
            Assert.Equal("Center 2", Logged());
            // One page is one cellWidth: -150.
            Assert.Equal(-150f, window.transform.Find("List").localPosition.x, 0);

            // Dragged back right by 60 pixels and let go, it comes to rest on the first item.
            Swipe(240, 160, 300, 160);
            EngineHost.RunFrames(60);
            Assert.Contains("Center 1", Logged());
            Assert.Equal(Number("P1"), Number("GKUIScrollViewWrap.GetCurrentItem(w, List)"));
            Assert.Equal(0f, window.transform.Find("List").localPosition.x, 0);
        }

        [Fact]
        public void SchoolScrollView_LuaWidensTheScrollRangeUntilRecalculated()
        {
            // The 600-wide Map sits in a 300-wide clipped view. Bounds allow (600 - 300) / 2 = 150
            // each way.
            GameObject window = Open("School", "School");
            Transform school = window.transform.Find("School");
            // far tries to move 300 units left, then restricts the list to its bounds at once.
            const string far = "UIScrollViewWrap.MoveRelative(w, School, UnityEngine.Vector3(-300, 0, 0)) UIScrollViewWrap.RestrictWithinBounds(w, School, true)";

            // A 600-wide map in a 300-wide view scrolls 150 each way.
            Run(far);
            Assert.Equal(-150f, school.localPosition.x, 1);
            // SetBoundsWidth widens the range, so the same move stops at -450 instead of -150.
            Run("SchoolScrollViewWrap.SetBoundsWidth(w, School, -200, 700) " + far);
            Assert.Equal(-450f, school.localPosition.x, 1);
            // Recalculating the bounds from the content brings back the map's own range, and the
            // restrict pulls the list back to -150.
            Run("SchoolScrollViewWrap.ReCalculateBuounds(w, School) UIScrollViewWrap.RestrictWithinBounds(w, School, true)");
            Assert.Equal(-150f, school.localPosition.x, 1);
        }

        [Fact]
        public void Movie_EndsOnTimeOrOnATapWhenAllowedAndStopsQuietly()
        {
            GameObject window = Open("Movie", "Movie");
            GameObject screen = window.transform.Find("Movie/Screen").gameObject;

            // The flag passed to Play decides whether a tap may end the movie. With false the tap
            // is ignored, and only the end of the two-second Duration triggers Done.
            Run("GKUIMovieWrap.Play(w, Movie, false, rec('Done'))");
            Assert.True(screen.activeSelf);
            TapAt(240, 160);
            Assert.Equal("", Logged());
            EngineHost.RunFrames(90);
            Assert.Equal("Done", Logged());
            // When the movie ends, the screen is hidden again.
            Assert.False(screen.activeSelf);

            Run("GKUIMovieWrap.Play(w, Movie, true, rec('Done'))");
            TapAt(240, 160);
            Assert.Equal("Done", Logged());
            // Stop ends the movie with no Done callback, even after enough frames for Duration to
            // pass.
            Run("GKUIMovieWrap.Play(w, Movie, true, rec('Done')) GKUIMovieWrap.Stop(w, Movie)");
            EngineHost.RunFrames(150);
            Assert.Equal("", Logged());
            Assert.False(screen.activeSelf);
        }

        // ---- helpers ----

        private GameObject Open(string name, params string[] controls)
        {
            // One frame is run after opening so the window's components have started before the
            // test acts.
            GameObject go = _Ui.Open(name, controls);
            EngineHost.RunFrame();
            return go;
        }

        private static string Logged()
        {
            // Lua returns the value of logged(), which is always a string, so the cast holds.
            return (string)Lua("logged()");
        }

        private static string Widget(string name, float x, float y, int w, int h, string extra = "", string children = "")
        {
            // Builds a node with a UIWidget and a BoxCollider of the same size. extra is appended
            // inside the components array, so it must start with a comma. children is placed as
            // given.
            return @"{ ""name"": """ + name + @""", ""position"": [" + x + ", " + y + @", 0], ""components"": [
                { ""type"": ""UIWidget"", ""fields"": { ""width"": " + w + @", ""height"": " + h + @" } },
                { ""type"": ""BoxCollider"", ""fields"": { ""size"": [" + w + ", " + h + @", 0] } }" + extra + @" ],
                ""children"": [ " + children + " ] }";
        }

        private static string Window(string children)
        {
            // Every prefab's root is a Window with a UIPanel.
            return @"{ ""name"": ""Window"", ""components"": [ { ""type"": ""UIPanel"" } ], ""children"": [ " + children + " ] }";
        }

        private static string ListWindow(string list, string movement, int w, int h, string exType, string exFields, string templates)
        {
            // Component references use the form "path:Type". GKUIScrollView links the list's
            // UIScrollView and its extension component this way. Templates is kept inactive so its
            // children serve only as prefabs.
            return Window(@"{ ""name"": """ + list + @""", ""components"": [
                  { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, " + w + ", " + h + @"], ""depth"": 1 } },
                  { ""type"": ""UIScrollView"", ""fields"": { ""movement"": """ + movement + @""" } },
                  { ""type"": """ + exType + @""", ""fields"": { " + exFields + @" } },
                  { ""type"": ""GameKit.GKUIScrollView"", ""fields"": { ""mScrollView"": """ + list + @":UIScrollView"", ""mEx_scrollView"": """ + list + ":" + exType + @""" } } ] },
                { ""name"": ""Templates"", ""active"": false, ""children"": [ " + templates + " ] }");
        }

        /// <summary>
        /// An item is 100 by 100 with a 60 by 60 Button and a Name label, the children the endless
        /// and text-key tests look up.
        /// </summary>
        private static readonly string Item = @"{ ""name"": ""Item"", ""components"": [
                { ""type"": ""UIWidget"", ""fields"": { ""width"": 100, ""height"": 100 } }, { ""type"": ""ScrollViewItem"" } ],
                ""children"": [ " + Widget("Button", 0, 0, 60, 60) + @", { ""name"": ""Name"", ""components"": [ { ""type"": ""UILabel"" } ] } ] }";

        private static string SimpleList(string name, int x, int w, int h, string view, string item, int count, int iw, int ih)
        {
            // Child names are the prefix followed by a number from 1, matching the keys kids asks
            // for.
            var items = new List<string>();
            for (int i = 1; i <= count; i++)
            {
                // Only Line alternates heights: ih / (2 - i % 2) gives ih for odd i and ih / 2 for
                // even i, so 100, 50, 100 and so on.
                items.Add(@"{ ""name"": """ + item + i + @""", ""components"": [ { ""type"": ""UIWidget"", ""fields"": { ""width"": " + iw + @", ""height"": " + (name == "Line" ? ih / (2 - i % 2) : ih) + " } } ] }");
            }
            // Each list gets a clipped panel, a collider of the view size for drags, the given
            // view component, and SimpleScrollDragListener.
            return @"{ ""name"": """ + name + @""", ""position"": [" + x + @", 0, 0], ""components"": [
                { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, " + w + ", " + h + @"], ""depth"": 1 } },
                { ""type"": ""BoxCollider"", ""fields"": { ""size"": [" + w + ", " + h + @", 0] } },
                { ""type"": " + view + @" }, { ""type"": ""SimpleScrollDragListener"" } ],
                ""children"": [ " + string.Join(", ", items) + " ] }";
        }

        private static string ReadyItem(int id)
        {
            // The fragment starts with a comma for Widget's extra. It gives the item its id and
            // lets drags on it move the list.
            return @", { ""type"": ""ScrollViewItem"", ""fields"": { ""mItemId"": " + id + @" } }, { ""type"": ""UIDragScrollView"" }";
        }

        /// <summary>
        /// Swipeable adds SwipeEventListener to the tab content pages.
        /// </summary>
        private const string Swipeable = @", { ""type"": ""SwipeEventListener"" }";

        /// <summary>
        /// The keys are the names Open takes, and UiScene builds each window from its JSON.
        /// </summary>
        private static readonly Dictionary<string, string> Prefabs = new Dictionary<string, string>
        {
            { "Endless", ListWindow("List", "Horizontal", 300, 100, "EX_ScrollViewEndless",
                @"""WrapContentPrefab"": ""Templates/Wrap:UIWrapContent"", ""mScrollViewItemPrefab"": ""Templates/Item""",
                @"{ ""name"": ""Wrap"", ""components"": [ { ""type"": ""UIWrapContent"" } ] }, " + Item) },
            { "Chat", Window(@"{ ""name"": ""Chat"", ""components"": [
                  { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, 300, 100], ""depth"": 1 } },
                  { ""type"": ""UIScrollView"", ""fields"": { ""movement"": ""Horizontal"" } } ],
                ""children"": [ { ""name"": ""Content"", ""components"": [ { ""type"": ""UIChatList"", ""fields"": {
                  ""cachedItemCount"": 5, ""maxDataCount"": 8, ""cullContent"": true, ""itemPrefab"": ""Templates/Row"" } } ] } ] },
                { ""name"": ""Templates"", ""active"": false, ""children"": [ { ""name"": ""Row"", ""components"": [
                  { ""type"": ""UIWidget"", ""fields"": { ""width"": 100, ""height"": 100 } } ] } ] }") },
            { "Tree", Window(@"{ ""name"": ""Tree"", ""position"": [0, 250, 0], ""components"": [ { ""type"": ""GKUICustomTree"" } ] }") },
            { "ScrollTree", Window(@"{ ""name"": ""Tree"", ""position"": [0, 250, 0], ""components"": [
                  { ""type"": ""UIWidget"", ""fields"": { ""width"": 300, ""height"": 500 } }, { ""type"": ""GKUICustomTree"" } ],
                ""children"": [ { ""name"": ""GKUICustomTreeScrollPanel"", ""components"": [
                  { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, -250, 300, 500], ""depth"": 1 } },
                  { ""type"": ""UIScrollView"", ""fields"": { ""movement"": ""Vertical"" } } ],
                  ""children"": [ { ""name"": ""GKUICustomTreeNodeRoot"", ""components"": [ { ""type"": ""GKUICustomTreeNodeRoot"" } ] } ] } ] },
                { ""name"": ""Templates"", ""active"": false, ""children"": [ { ""name"": ""Node"", ""components"": [
                  { ""type"": ""UIWidget"", ""fields"": { ""width"": 300, ""height"": 100, ""pivot"": ""Top"" } },
                  { ""type"": ""GKUICustomTreeNode"", ""fields"": { ""mHead"": ""Templates/Node:UIWidget"", ""mIndent"": 20, ""mCollapsed"": true } } ] } ] }") },
            { "Tabs", Window(@"{ ""name"": ""Tabs"", ""components"": [ { ""type"": ""GKTabManager"", ""fields"": {
                  ""TabButtonList"": [ ""Tabs/Buttons/T1"", ""Tabs/Buttons/T2"", ""Tabs/Buttons/T3"" ],
                  ""TabContentList"": [ ""Tabs/Contents/C1"", ""Tabs/Contents/C2"", ""Tabs/Contents/C3"" ],
                  ""ButtonContainer"": ""Tabs/Buttons"", ""ContentContainer"": ""Tabs/Contents"", ""TopContainer"": ""Tabs/Top"",
                  ""BtnNext"": ""Tabs/Next:UIButton"", ""BtnPrev"": ""Tabs/Prev:UIButton"" } } ],
                ""children"": [ { ""name"": ""Top"", ""position"": [0, 250, 0] },
                  { ""name"": ""Buttons"", ""position"": [0, 250, 0], ""children"": [ "
                    + Widget("T1", -200, 0, 100, 50) + ", " + Widget("T2", 0, 0, 100, 50) + ", " + Widget("T3", 200, 0, 100, 50) + @" ] },
                  { ""name"": ""Contents"", ""position"": [0, -50, 0], ""children"": [ "
                    + Widget("C1", 0, 0, 600, 300, Swipeable) + ", " + Widget("C2", 0, 0, 600, 300, Swipeable) + ", " + Widget("C3", 0, 0, 600, 300, Swipeable) + @" ] }, "
                  + Widget("Next", 400, 250, 100, 50, @", { ""type"": ""UIButton"" }") + ", " + Widget("Prev", -400, 250, 100, 50, @", { ""type"": ""UIButton"" }") + " ] }") },
            { "Simple", Window(SimpleList("Line", -300, 200, 300, @"""ListScrollView"", ""fields"": { ""arrangeType"": ""WithEqualSpaces"", ""itemsSpacing"": 10 }", "I", 5, 200, 100)
                + ", " + SimpleList("Grid", 0, 300, 200, @"""ListGridScrollView""", "G", 9, 100, 100)
                + ", " + SimpleList("Center", 300, 300, 100, @"""LimitedCenteringScrollView""", "L", 5, 100, 100)) },
            { "Table", ListWindow("List", "Vertical", 200, 300, "EX_ScrollViewTable",
                @"""TablePrefab"": ""Templates/Table:UITable"", ""mScrollViewItemPrefab"": ""Templates/Row""",
                @"{ ""name"": ""Table"", ""components"": [ { ""type"": ""UITable"" } ] }, " + Widget("Row", 0, 0, 200, 100,
                    @", { ""type"": ""ScrollViewItem"" }, { ""type"": ""UIDragScrollView"" }")) },
            { "Movie", Window(Widget("Movie", 0, 0, 200, 200, @", { ""type"": ""GKUIMovie"", ""fields"": { ""MovieScreen"": ""Movie/Screen"", ""Duration"": 2 } }",
                @"{ ""name"": ""Screen"", ""active"": false }")) },
            { "Ready", Window(@"{ ""name"": ""List"", ""components"": [
                  { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, 100, 100], ""depth"": 1 } },
                  { ""type"": ""UIScrollView"", ""fields"": { ""movement"": ""Horizontal"" } },
                  { ""type"": ""EX_ScrollViewReadyMade"", ""fields"": { ""mGrid"": ""List/Grid:UIGrid"", ""IsPaging"": true } },
                  { ""type"": ""GameKit.GKUIScrollView"", ""fields"": { ""mScrollView"": ""List:UIScrollView"", ""mEx_scrollView"": ""List:EX_ScrollViewReadyMade"" } } ],
                ""children"": [ { ""name"": ""Grid"", ""components"": [ { ""type"": ""UIGrid"", ""fields"": { ""cellWidth"": 150 } } ], ""children"": [ "
                  + Widget("P1", 0, 0, 100, 100, ReadyItem(1)) + ", " + Widget("P2", 150, 0, 100, 100, ReadyItem(2)) + ", " + Widget("P3", 300, 0, 100, 100, ReadyItem(3)) + " ] } ] }") },
            { "School", Window(@"{ ""name"": ""School"", ""components"": [
                  { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, 300, 100], ""depth"": 1 } },
                  { ""type"": ""SchoolScrollView"", ""fields"": { ""movement"": ""Horizontal"" } } ],
                ""children"": [ " + Widget("Map", 0, 0, 600, 100) + " ] }") },
            { "Touch", Window(Widget("Pad", 0, 0, 200, 200) + ", " + Widget("Other", 320, 0, 100, 100)) },
            { "DragDrop", Window(Widget("Slot", -300, 0, 100, 100) + ", " + Widget("Ok", 300, 0, 100, 100, @", { ""type"": ""UIButton"" }") + @", { ""name"": ""Bag"", ""components"": [ { ""type"": ""UIGrid"", ""fields"": { ""cellWidth"": 100 } } ],
                ""children"": [ " + Widget("Gem", 0, 0, 100, 100, @", { ""type"": ""EX_DragDropItem"", ""fields"": { ""DataKey"": ""gem"" } }") + " ] }") },
        };
    }
}
