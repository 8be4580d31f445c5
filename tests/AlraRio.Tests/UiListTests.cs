/*
 * Builds game windows from the JSON prefab table through a UiScene, then checks what the Lua
 * callbacks registered through the wrapper classes saw, by reading Lua globals. Each test opens
 * one prefab and reads the window and control handles back from Lua globals with Handle. It
 * registers Lua functions compiled from source strings with Function, then taps screen pixels or
 * objects, or runs engine frames, before asserting on Lua state, object positions and active
 * flags. xUnit gives every test a fresh instance and scene, and the Engine collection keeps these
 * tests from running in parallel with the others in that collection.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;
using static AlraRio.Tests.UiScene;

namespace AlraRio.Tests
{
    /// <summary>
    /// Touch input and lists from Lua's side: a touch on a control reaches the Lua function added with
    /// UIControlWrap.AddOnClick, with the touch's screen position, through NGUI's input delivery;
    /// UIReuseContent and EX_ScrollViewNormal lay out their items, recycle or lazily fill them as
    /// the list scrolls and call Lua with the right ids; GKUISwitch and the navigation group select
    /// on taps and tell Lua. The windows come from prefab JSON, as the game's do.
    /// </summary>
    [Collection("Engine")]
    public class UiListTests : IDisposable
    {
        // 960 x 640 pixels: one UI unit per pixel, (0, 0) at the centre.
        private readonly UiScene _Ui = new UiScene(960, 640, Prefabs);

        /// <summary>
        /// xUnit calls Dispose once each test ends, so every test's 960 x 640 scene is released
        /// before the next one builds its own.
        /// </summary>
        public void Dispose()
        {
            _Ui.Dispose();
        }

        [Fact]
        public void TouchOnControl_ReachesLuaOnClickWithTheScreenPosition()
        {
            _Ui.Open("Button", "Button");
            // After Open, the window handle is read from the Lua global w, and the control's from
            // a global named after the last segment of the path passed to Open: "Scroll/Content"
            // gives Content in the list test.
            int w = Handle("w"), ctrl = Handle("Button");

            // Both handlers get the touch's screen pixel. OnPress also gets the down flag, so one
            // full tap appends true and then false.
            UIControlWrap.AddOnClick(w, ctrl, Function("function(x, y) clicks = (clicks or 0) + 1; cx = x; cy = y end"));
            UIControlWrap.AddOnPress(w, ctrl, Function("function(x, y, down) presses = (presses or '') .. tostring(down) .. ';' end"));

            // The button is at (100, 50) in the root: pixel (580, 370). A tap near its corner.
            TapAt(620, 390);
            // The centre is (480 + 100, 320 + 50) = (580, 370), and the 100 x 60 collider spans x
            // 530 to 630 and y 340 to 400. So (620, 390) lands 10 pixels inside the top-right
            // corner and is passed to Lua as tapped, not snapped to the centre.
            Assert.Equal(1.0, Number("clicks"));
            Assert.Equal(620.0, Number("cx"));
            Assert.Equal(390.0, Number("cy"));
            Assert.Equal("true;false;", Lua("presses"));

            // Off the button nothing is delivered.
            TapAt(300, 300);
            Assert.Equal(1.0, Number("clicks"));

            // Cleared handlers are not called again; blocked input reaches nothing.
            UIControlWrap.ClearOnClick(w, ctrl);
            TapAt(580, 370);
            Assert.Equal(1.0, Number("clicks"));
            // This handler adds 10 rather than 1, so the final 11 shows that it ran exactly once,
            // only after input was unblocked, and that the cleared handler never ran again.
            UIControlWrap.AddOnClick(w, ctrl, Function("function(x, y) clicks = clicks + 10 end"));
            // Increment and decrement are paired. While the count is raised, a tap on the same
            // centre pixel reaches no handler.
            UICameraWrap.IncRaycastDepressCount();
            TapAt(580, 370);
            Assert.Equal(1.0, Number("clicks"));
            UICameraWrap.DecRaycastDepressCount();
            TapAt(580, 370);
            Assert.Equal(11.0, Number("clicks"));
        }

        [Fact]
        public void UIReuseContent_RecyclesViewsAndGivesLuaTheIdsInView()
        {
            GameObject contentObject = _Ui.Open("ReuseList", "Scroll/Content").transform.Find("Scroll/Content").gameObject;
            int w = Handle("w"), content = Handle("Content");

            Run("log = {}");
            // Lua gets the content handle, the data id, a 1-based view slot and a 1-based data
            // index, logged as id:view:data.
            UIReuseContentWrap.OnInitializeItem(w, content,
                Function("function(h, id, view, data) log[#log + 1] = id .. ':' .. view .. ':' .. data end"));
            // The data is the Lua array of the twenty ids 101 to 120, so data index n holds id 100
            // + n.
            UIReuseContentWrap.SetData(w, content, (LuaTable)Run(
                "local t = {} for i = 101, 120 do t[#t + 1] = i end return t"));

            // A 300-high view of 100-high rows: five recycled views, filled with the first five ids.
            Assert.Equal("101:1:1,102:2:2,103:3:3,104:4:4,105:5:5", Log(0, 5));
            Assert.Equal(100, UIReuseContentWrap.GetItemHeight(w, content));
            UIReuseContent reuse = contentObject.GetComponent<UIReuseContent>();
            Assert.Equal(5, reuse.ViewCount);
            // Row n (0-based) sits at local y = -n * itemHeight. Id 105 is row 4, so its view is
            // at -400.
            Assert.Equal(-400f, reuse.GetItemView(105).transform.localPosition.y, 3);

            // Scrolled down ten rows: rows 10 to 12 are in view, the window is data 9 to 13, and each
            // view is moved to a row with index % 5 == its own.
            reuse.ScrollView.MoveRelative(new Vector3(0f, 1000f, 0f));
            // Moving up 1000 is ten rows of 100. Data index 10 goes to view 5 because 10 % 5 is 0,
            // and 11 to 14 go to views 1 to 4. Log(5, 5) reads log entries 6 to 10, the five
            // refills caused by the scroll.
            Assert.Equal("110:5:10,111:1:11,112:2:12,113:3:13,114:4:14", Log(5, 5));
            // Id 111 is row 10, so its view now sits at -1000. Slot 1 holds that same view. Id 101
            // has scrolled out and has no view, so it gives -1.
            int view111 = UIReuseContentWrap.GetItemViewHandle(w, content, 111);
            Assert.NotEqual(-1, view111);
            Assert.Equal(view111, UIReuseContentWrap.GetItemViewHandleAt(w, content, 1));
            Assert.Equal(-1000f, GameWindow.GetObject(view111).transform.localPosition.y, 3);
            Assert.Equal(-1, UIReuseContentWrap.GetItemViewHandle(w, content, 101));

            // Removing an id refills the window from the shortened data.
            UIReuseContentWrap.RemoveId(w, content, 112);
            // Once 112 is gone, data indices 12 to 14 hold 113 to 115. All five slots are
            // refilled, which adds log entries 11 to 15.
            Assert.Equal("110:5:10,111:1:11,113:2:12,114:3:13,115:4:14", Log(10, 5));

            // Updating one id calls Lua for that view only.
            UIReuseContentWrap.UpdateItem(w, content, 114);
            Assert.Equal("114:3:13", Log(15, 1));
            // 16 = 5 initial + 5 after scrolling + 5 after removal + 1 update, so no other call
            // reached Lua.
            Assert.Equal(16.0, Number("#log"));
        }

        [Fact]
        public void EX_ScrollViewNormal_LaysOutItemsAndLazyInitsTheOnesInView()
        {
            GameObject window = _Ui.Open("List", "List");
            int w = Handle("w"), list = Handle("List");

            Run("inited = {}");
            LuaFunction lazyInit = Function("function(id) inited[#inited + 1] = id end");
            var handles = new List<int>();
            for (int id = 1; id <= 8; id++)
            {
                int item = GKUIScrollViewWrap.CreateScrollViewItem(w, list, id);
                ScrollViewItemWrap.RegisterLazyInit(w, item, lazyInit);
                handles.Add(item);
            }
            // The table lists the item handles in display order. The 10 is the gap between
            // 100-wide cells, as the positions checked below show.
            GKUIScrollViewWrap.Initialize(w, list, (LuaTable)Run("return {" + string.Join(",", handles) + "}"), 10);

            // Cells of 100 + 10 in a row, in the order given.
            for (int i = 0; i < handles.Count; i++)
            {
                ScrollViewItem item = GameWindow.GetObject(handles[i]).GetComponent<ScrollViewItem>();
                Assert.Equal(i + 1, item.ItemId);
                // Cell i is at x = i * (100 + 10), so item 4, at index 3, sits at 330.
                Assert.Equal(i * 110f, item.transform.localPosition.x, 3);
            }

            // The 300-wide view starts at the first item: items 1 to 3 are seen and filled, once.
            EngineHost.RunFrames(2);
            // Inited sorts before joining, so this checks which items were filled and that none
            // was filled twice, not the order in which they were filled.
            Assert.Equal("1,2,3", Inited());

            // Three cells on, items 4 to 6 come into view and are filled too.
            GKUIScrollViewWrap.MoveRelativeScalar(w, list, -330f, 0f, 0f);
            EngineHost.RunFrame();
            // -330 is three cells of 110, so item 4 becomes the first one seen. Items 1 to 3 are
            // not filled again, and the exact string checks that too.
            Assert.Equal("1,2,3,4,5,6", Inited());

            // Selection and paging go through the same items.
            ScrollViewItemWrap.SetSelected(w, handles[1], true);
            ScrollViewItemWrap.SwitchSelected(w, handles[4]);
            // handles[1] and handles[4] are items 2 and 5. SwitchSelected on an unselected item
            // selects it, and both selections are returned as item ids.
            Assert.Equal(new List<int> { 2, 5 }, window.transform.Find("List").GetComponent<EX_ScrollViewNormal>().GetSelectedData());
            Assert.True(GKUIScrollViewWrap.HasNextPage(w, list));
        }

        [Fact]
        public void GKUISwitch_FlipsOnTapAndTellsLua()
        {
            GameObject switchObject = _Ui.Open("Switch", "Switch").transform.Find("Switch").gameObject;
            int w = Handle("w"), ctrl = Handle("Switch");

            Run("values = ''");
            // Initialize only registers the callback. The frame that follows lets the switch show
            // its starting state, which is off.
            GKUISwitchWrap.Initialize(w, ctrl, Function("function(v) values = values .. tostring(v) .. ';' end"));
            EngineHost.RunFrame();
            Assert.False(GKUISwitchWrap.GetCurrentValue(w, ctrl));
            Assert.False(switchObject.transform.Find("On").gameObject.activeSelf);
            Assert.True(switchObject.transform.Find("Off").gameObject.activeSelf);

            // TapObject taps the pixel of the switch's world position. The first tap turns it on
            // and is reported as true.
            TapObject(switchObject);
            Assert.Equal("true;", Lua("values"));
            Assert.True(GKUISwitchWrap.GetCurrentValue(w, ctrl));
            Assert.True(switchObject.transform.Find("On").gameObject.activeSelf);
            Assert.False(switchObject.transform.Find("Off").gameObject.activeSelf);

            // Set from Lua: shown, not reported back.
            GKUISwitchWrap.SetCurrentValue(w, ctrl, false);
            Assert.False(switchObject.transform.Find("On").gameObject.activeSelf);
            Assert.Equal("true;", Lua("values"));

            // Starting from the false set by Lua, the two taps give true and then false, and both
            // are reported after the earlier true.
            TapObject(switchObject);
            TapObject(switchObject);
            Assert.Equal("true;true;false;", Lua("values"));
        }

        [Fact]
        public void NavigationGroup_SelectsOnTapAndSkipsDisabledButtons()
        {
            Transform nav = _Ui.Open("Nav", "Nav").transform.Find("Nav");
            int w = Handle("w"), group = Handle("Nav");

            Run("changes = '' clicked = ''");
            GKUINavigationWrap.RegisterChangedEvent(w, group, Function("function(id) changes = changes .. id .. ';' end"));
            int tab1 = GKUINavigationWrap.GetButtonItem(w, group, 1);
            // GetButtonItem gives the handle of the button whose mID is 1, and the click callback
            // is set on that button only.
            GKUINavigationButtonWrap.SetOnClick(w, tab1, Function("function(id) clicked = clicked .. id .. ';' end"));

            // The prefab's default (1) is selected when the group starts.
            EngineHost.RunFrame();
            // The default selection is reported through the same changed event, so changes starts
            // with 1; before any tap.
            Assert.Equal("1;", Lua("changes"));
            Assert.Equal(1, GKUINavigationWrap.GetSelectedId(w, group));
            Assert.True(nav.Find("Tab1/Selected").gameObject.activeSelf);
            Assert.False(nav.Find("Tab1/Normal").gameObject.activeSelf);

            // Tabs sit at x -200, 0 and 200 inside Nav and are each 100 wide, so every tap hits
            // exactly one tab.
            TapObject(nav.Find("Tab2").gameObject);
            Assert.Equal("1;2;", Lua("changes"));
            Assert.Equal(2, GKUINavigationWrap.GetSelectedId(w, group));
            Assert.True(nav.Find("Tab2/Selected").gameObject.activeSelf);
            // Selecting Tab2 puts Tab1 back to its Normal look.
            Assert.True(nav.Find("Tab1/Normal").gameObject.activeSelf);

            // A disabled button shows its disabled look and ignores taps.
            GKUINavigationWrap.SetButtonEnabled(w, group, 3, false);
            Assert.True(nav.Find("Tab3/Disabled").gameObject.activeSelf);
            TapObject(nav.Find("Tab3").gameObject);
            Assert.Equal(2, GKUINavigationWrap.GetSelectedId(w, group));

            // A button that may not be selected still reports its click.
            GKUINavigationWrap.SetCanSelected(w, group, 1, false);
            // Tab1 may no longer be selected, so this tap only fires its click callback: clicked
            // becomes 1;, the selection stays 2 and changes gains nothing.
            TapObject(nav.Find("Tab1").gameObject);
            Assert.Equal("1;", Lua("clicked"));
            Assert.Equal(2, GKUINavigationWrap.GetSelectedId(w, group));

            // Lua's own Select goes through the same path; an unknown id changes nothing.
            GKUINavigationWrap.Select(w, group, 3);
            GKUINavigationWrap.Select(w, group, 9);
            Assert.Equal("1;2;3;", Lua("changes"));
        }

        // ---- helpers ----

        private static int Handle(string global)
        {
            // Lua numbers come back as double, and the handle is the truncated int.
            return (int)Number(global);
        }

        private static LuaFunction Function(string code)
        {
            // Lua evaluates the code as an expression, so a function literal yields a LuaFunction.
            // Any other value fails the cast.
            return (LuaFunction)Lua(code);
        }

        private static object Log(int start, int count)
        {
            // Lua tables are 1-based, so a 0-based start becomes start + 1. Log(5, 5) reads
            // entries 6 to 10.
            return Lua(string.Format("table.concat(log, ',', {0}, {1})", start + 1, start + count));
        }

        private static object Inited()
        {
            // inited is sorted in place inside Lua before the join, so callers compare the ids
            // regardless of the order in which items were filled.
            return Lua("(function() table.sort(inited) return table.concat(inited, ',') end)()");
        }

        private void TapObject(GameObject go)
        {
            // The object's world position goes through the scene camera to a screen pixel, so the
            // tap follows wherever the prefab placed the object.
            Vector3 screen = _Ui.Camera.WorldToScreenPoint(go.transform.position);
            TapAt(screen.x, screen.y);
        }

        private static string NavButton(int id, int x)
        {
            // The look targets are paths from the window root, matching the Normal, Selected and
            // Disabled children built below, for example Nav/Tab2/Selected.
            string path = "Nav/Tab" + id;
            // In this verbatim string a doubled quote is a JSON quote. The id and x are spliced
            // in, with x as the tab's local x.
            return @"{ ""name"": ""Tab" + id + @""", ""position"": [" + x + @", 0, 0],
                ""components"": [
                  { ""type"": ""UIWidget"", ""fields"": { ""width"": 100, ""height"": 50 } },
                  { ""type"": ""BoxCollider"", ""fields"": { ""size"": [100, 50, 0] } },
                  { ""type"": ""GKUINavigationButton"", ""fields"": { ""mID"": " + id + @", ""mLooks"": [
                      { ""Type"": ""Normal"", ""Target"": """ + path + @"/Normal"" },
                      { ""Type"": ""Selected"", ""Target"": """ + path + @"/Selected"" },
                      { ""Type"": ""Disabled"", ""Target"": """ + path + @"/Disabled"" } ] } } ],
                ""children"": [ { ""name"": ""Normal"" }, { ""name"": ""Selected"" }, { ""name"": ""Disabled"" } ] }";
        }

        /// <summary>
        /// Prefab JSON keyed by the name passed to Open. Objects have a name, an optional position
        /// and active flag, components with field values, and children, and references are paths
        /// with an optional :Type suffix. As a static field it is set before any instance exists,
        /// so _Ui's initializer can use it.
        /// </summary>
        private static readonly Dictionary<string, string> Prefabs = new Dictionary<string, string>
        {
            { "Button", @"{ ""name"": ""ButtonWindow"", ""components"": [ { ""type"": ""UIPanel"" } ],
                ""children"": [ { ""name"": ""Button"", ""position"": [100, 50, 0], ""components"": [
                  { ""type"": ""UIWidget"", ""fields"": { ""width"": 100, ""height"": 60 } },
                  { ""type"": ""BoxCollider"", ""fields"": { ""size"": [100, 60, 0] } } ] } ] }" },

            { "ReuseList", @"{ ""name"": ""ReuseWindow"", ""components"": [ { ""type"": ""UIPanel"" } ],
                ""children"": [
                  { ""name"": ""Scroll"", ""components"": [
                      { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, 200, 300], ""depth"": 1 } },
                      { ""type"": ""UIScrollView"", ""fields"": { ""movement"": ""Vertical"" } } ],
                    ""children"": [ { ""name"": ""Content"", ""position"": [0, 100, 0], ""components"": [
                      { ""type"": ""UIReuseContent"", ""fields"": { ""itemWidth"": 200, ""itemHeight"": 100, ""itemPrefab"": ""Templates/Row"" } } ] } ] },
                  { ""name"": ""Templates"", ""active"": false, ""children"": [
                      { ""name"": ""Row"", ""components"": [ { ""type"": ""UIWidget"", ""fields"": { ""width"": 200, ""height"": 100 } } ] } ] } ] }" },

            { "List", @"{ ""name"": ""ListWindow"", ""components"": [ { ""type"": ""UIPanel"" } ],
                ""children"": [
                  { ""name"": ""List"", ""components"": [
                      { ""type"": ""UIPanel"", ""fields"": { ""clipping"": ""SoftClip"", ""baseClipRegion"": [0, 0, 300, 200], ""depth"": 1 } },
                      { ""type"": ""UIScrollView"", ""fields"": { ""movement"": ""Horizontal"" } },
                      { ""type"": ""EX_ScrollViewNormal"", ""fields"": { ""GridPrefab"": ""Templates/Grid:UIGrid"", ""mScrollViewItemPrefab"": ""Templates/Item"" } },
                      { ""type"": ""GameKit.GKUIScrollView"", ""fields"": { ""mScrollView"": ""List:UIScrollView"", ""mEx_scrollView"": ""List:EX_ScrollViewNormal"" } } ] },
                  { ""name"": ""Templates"", ""active"": false, ""children"": [
                      { ""name"": ""Grid"", ""components"": [ { ""type"": ""UIGrid"", ""fields"": { ""cellWidth"": 100, ""cellHeight"": 100 } } ] },
                      { ""name"": ""Item"", ""components"": [
                          { ""type"": ""UIWidget"", ""fields"": { ""width"": 100, ""height"": 100 } },
                          { ""type"": ""ScrollViewItem"" } ] } ] } ] }" },

            { "Switch", @"{ ""name"": ""SwitchWindow"", ""components"": [ { ""type"": ""UIPanel"" } ],
                ""children"": [ { ""name"": ""Switch"", ""position"": [100, 0, 0], ""components"": [
                  { ""type"": ""UIWidget"", ""fields"": { ""width"": 120, ""height"": 60 } },
                  { ""type"": ""BoxCollider"", ""fields"": { ""size"": [120, 60, 0] } },
                  { ""type"": ""GKUISwitch"", ""fields"": { ""OnObject"": ""Switch/On"", ""OffObject"": ""Switch/Off"" } } ],
                  ""children"": [ { ""name"": ""On"" }, { ""name"": ""Off"" } ] } ] }" },

            { "Nav", @"{ ""name"": ""NavWindow"", ""components"": [ { ""type"": ""UIPanel"" } ],
                ""children"": [ { ""name"": ""Nav"", ""components"": [
                  { ""type"": ""GKUINavigationGroup"", ""fields"": { ""mDefaultSelectedId"": 1 } } ],
                  ""children"": [ " + NavButton(1, -200) + ", " + NavButton(2, 0) + ", " + NavButton(3, 200) + " ] } ] }" },
        };
    }
}
