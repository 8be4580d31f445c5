/*
 * Drives the game's helper classes through the engine host one frame at a time and checks what
 * each gives back. The constructor resets the host and fixes game time at 1/60 s a frame, so a
 * frame count maps to exact seconds: 6 frames are 0.1 s and 60 frames are 1 s. Each test builds
 * its own objects, then advances frames and reads the results. Dispose resets the host again. The
 * "Engine" collection keeps these tests from running at the same time as other tests that share
 * the static engine host.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GameKit;
using live2d;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// The game's own helpers that jobs rest on: the interval callback behind fades, lip sync and
    /// text reveal; the task and action chains behind Lua's TaskChain and ActionChain; the Live2D
    /// tap areas; CRC-32 of the audio archive check; and the small JSON, Base64 and index helpers.
    /// </summary>
    [Collection("Engine")]
    public class GameHelpersTests : IDisposable
    {
        /// <summary>
        /// A fixed frame time is what makes the frame counts below exact. With real time, a check
        /// after 20 frames would depend on how fast the machine runs.
        /// </summary>
        public GameHelpersTests()
        {
            EngineHost.Reset();
            EngineHost.UseRealTime = false;
            EngineHost.FixedFrameTime = 1f / 60f;
        }

        public void Dispose()
        {
            // Resetting here clears the game objects and components a test created, so none of
            // them reach the next test in the collection.
            EngineHost.Reset();
        }

        [Fact]
        public void Crc32_GivesTheStandardCheckValue()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xCBF43926u, Crc32.CalCrc32(data, 0u, (uint)data.Length));

            // Only the given range counts.
            byte[] padded = Encoding.ASCII.GetBytes("xx123456789yy");
            // Offset 2 with length 9 selects exactly "123456789" from "xx123456789yy". The result
            // matches the unpadded value, which shows the bytes around the range are not read.
            Assert.Equal(0xCBF43926u, Crc32.CalCrc32(padded, 2u, 9u));
            // An empty range gives 0.
            Assert.Equal(0u, Crc32.CalCrc32(padded, 0u, 0u));
        }

        [Fact]
        public void CallBackPerInterval_CallsOncePerIntervalWhileDoing()
        {
            var cb = new GameObject("Interval").AddComponent<CallBackPerInterval>();
            int calls = 0;
            // At 1/60 s a frame, 0.1 s is 6 frames, so one call is due every sixth frame.
            cb.Interval = 0.1f;
            cb.Callback = () => calls++;
            cb.Doing = true;

            // 5 frames are 0.083 s: not yet an interval.
            EngineHost.RunFrames(5);
            Assert.Equal(0, calls);
            // The 6th frame completes 0.1 s.
            EngineHost.RunFrame();
            Assert.Equal(1, calls);
            // One second in all gives ten calls.
            EngineHost.RunFrames(54);
            // 6 + 54 = 60 frames, which is 1 s, so there are exactly 10 calls.
            Assert.Equal(10, calls);

            cb.Doing = false;
            // While Doing is false, 30 frames (half a second, five intervals' worth) add no calls.
            EngineHost.RunFrames(30);
            Assert.Equal(10, calls);

            // Turning it on again starts a fresh interval.
            cb.Doing = true;
            EngineHost.RunFrames(5);
            Assert.Equal(10, calls);
            EngineHost.RunFrame();
            Assert.Equal(11, calls);
        }

        [Fact]
        public void CallBackPerInterval_StopsWhenTheCallbackEndsIt()
        {
            var go = new GameObject("Fade");
            var cb = go.AddComponent<CallBackPerInterval>();
            int calls = 0;
            // 0.03 s is less than two frames. The 60 frames that follow hold far more than three
            // intervals, so a count of exactly 3 shows that the callback's own stop held.
            cb.Interval = 0.03f;
            cb.Key = "fade";
            cb.Callback = () =>
            {
                calls++;
                if (calls == 3)
                {
                    cb.Doing = false;
                    UnityEngine.Object.Destroy(cb);
                }
            };
            cb.Doing = true;

            EngineHost.RunFrames(60);
            Assert.Equal(3, calls);
            // The component is gone once the frames have run, and no call came after the third.
            Assert.Null(go.GetComponent<CallBackPerInterval>());
        }

        [Fact]
        public void TaskChainService_RunsEachActionThenWaitsItsSeconds()
        {
            var log = new List<string>();
            var service = Service<TaskChainService>.SharedInstance;
            Dictionary<Action, float> queue = service.TaskQueue();
            Assert.Empty(queue);
            // Each value is the wait after its own action. So a runs at 0 s and b at 0.5 s (frame
            // 30). c runs at once after b, and d runs at 0.75 s (frame 45). The checks at frames
            // 20, 40 and 60 each fall between these steps.
            queue.Add(() => log.Add("a"), 0.5f);
            queue.Add(() => log.Add("b"), 0f);
            queue.Add(() => log.Add("c"), 0.25f);
            queue.Add(() => log.Add("d"), 0f);

            service.DoTaskChain(queue);
            // The first action runs at once.
            Assert.Equal(new[] { "a" }, log);

            EngineHost.RunFrames(20);   // 0.33 s
            Assert.Equal(new[] { "a" }, log);
            EngineHost.RunFrames(20);   // 0.67 s: b, and c right after it (b waits 0)
            Assert.Equal(new[] { "a", "b", "c" }, log);
            EngineHost.RunFrames(20);   // 1.0 s: d, 0.25 s after c
            Assert.Equal(new[] { "a", "b", "c", "d" }, log);
            EngineHost.RunFrames(60);
            // After the last action nothing runs again, even with a further second of frames.
            Assert.Equal(4, log.Count);
        }

        [Fact]
        public void ActionChainManager_WaitsForContinuationAndSeconds()
        {
            var go = new GameObject("Window");
            var log = new List<string>();
            Action continuation = null;

            ActionChainManager chain = ActionChainManager.Create(go);
            chain.Add(() => log.Add("a"));
            // This overload hands the step its continuation. The chain does not move on until that
            // continuation is called.
            chain.Add((Action next) =>
            {
                log.Add("async");
                continuation = next;
            });
            // 0.5 s is 30 frames, counted from the call to the continuation. So 20 frames leave a
            // still waiting, and 40 frames are enough for b.
            chain.Wait(0.5f);
            chain.Add(() => log.Add("b"));

            Assert.Empty(log);
            chain.Execute();
            Assert.Equal(new[] { "a", "async" }, log);

            // Nothing goes on until the continuation is called.
            EngineHost.RunFrames(60);
            Assert.Equal(new[] { "a", "async" }, log);
            // IsExecuting stays true through the whole pause, even though no step is running.
            Assert.True(chain.IsExecuting);

            continuation();
            EngineHost.RunFrames(20);   // the wait starts after the continuation: 0.33 s of 0.5
            Assert.Equal(new[] { "a", "async" }, log);
            EngineHost.RunFrames(20);
            Assert.Equal(new[] { "a", "async", "b" }, log);

            // A finished chain removes itself; its continuation does nothing any more.
            EngineHost.RunFrame();
            Assert.Null(go.GetComponent<ActionChainManager>());
            continuation();
            EngineHost.RunFrames(10);
            Assert.Equal(3, log.Count);
        }

        [Fact]
        public void ActionChainManager_ContinuationCalledAtOnceGoesOnInTheSameFrame()
        {
            var log = new List<string>();
            ActionChainManager chain = ActionChainManager.Create(new GameObject("Holder"));
            // The continuation is called twice inside the step, yet y is logged once. The second
            // call does not run the rest of the chain again.
            chain.Add((Action next) => { log.Add("x"); next(); next(); });
            chain.Add(() => log.Add("y"));
            chain.Execute();
            Assert.Equal(new[] { "x", "y" }, log);
        }

        [Fact]
        public void ActionChainManager_DisableStopsTheRest()
        {
            var log = new List<string>();
            // A chain created with no holder object still runs its first step synchronously on
            // Execute.
            ActionChainManager chain = ActionChainManager.Create(null);
            chain.Add(() => log.Add("a"));
            chain.Wait(0.2f);
            chain.Add(() => log.Add("b"));
            chain.Execute();
            // a has already run by this point. Disabling the chain during its 0.2 s (12 frame)
            // wait means b never runs, even across 30 frames.
            chain.Disable();
            EngineHost.RunFrames(30);
            Assert.Equal(new[] { "a" }, log);

            // A disabled chain does not run again.
            chain.Execute();
            EngineHost.RunFrames(30);
            Assert.Equal(new[] { "a" }, log);
        }

        /// <summary>
        /// Each box is x, y, width, height in canvas units. So the face spans 300–700 by 200–500,
        /// the hair 100–900 by 0–300, and the body 250–750 by 500–900.
        /// </summary>
        private const string Moc = @"{ ""canvas"": [1000, 1000],
  ""drawData"": [
    { ""id"": ""D_REF.HAIR"", ""box"": [100, 0, 800, 300] },
    { ""id"": ""D_REF.FACE"", ""box"": [300, 200, 400, 300] },
    { ""id"": ""D_REF.BODY"", ""box"": [250, 500, 500, 400] } ] }";

        [Fact]
        public void L2DHitArea_IsHitTestsCanvasPointsAgainstEachDrawBox()
        {
            Live2DModelUnity model = Live2DModelUnity.loadModel(Encoding.UTF8.GetBytes(Moc));
            Assert.NotNull(model);

            // Listed face first, so a point in both the face and the hair box is the face.
            var hitArea = new L2DHitArea(@"[ { ""name"": ""face"", ""id"": ""D_REF.FACE"" },
                { ""name"": ""Hair"", ""id"": ""D_REF.HAIR"" },
                { ""name"": ""Chest"", ""id"": ""D_REF.BODY"" },
                { ""name"": ""Tail"", ""id"": ""D_REF.HAIR"" } ]");
            // There are four entries because the areas are keyed by name. Hair and Tail both point
            // at D_REF.HAIR and still count separately.
            Assert.Equal(4, hitArea.HitAreas.Count);

            // Without a model nothing is hit.
            Assert.Equal(L2DHitArea.HitAreaType.None, hitArea.IsHit(new Vector2(500, 250)));

            hitArea.Initialize(model);
            // (500, 250) lies inside both the face box and the hair box.
            Assert.Equal(L2DHitArea.HitAreaType.Face, hitArea.IsHit(new Vector2(500, 250)));
            // (150, 50) lies only in the hair box. It is left of the face box, which starts at x
            // 300.
            Assert.Equal(L2DHitArea.HitAreaType.Hair, hitArea.IsHit(new Vector2(150, 50)));
            // y 899 is just inside the body box, whose bottom edge is at 500 + 400 = 900.
            Assert.Equal(L2DHitArea.HitAreaType.Chest, hitArea.IsHit(new Vector2(500, 899)));
            // x 50 is left of every box.
            Assert.Equal(L2DHitArea.HitAreaType.None, hitArea.IsHit(new Vector2(50, 50)));
            // y 950 is below the body box, the lowest box.
            Assert.Equal(L2DHitArea.HitAreaType.None, hitArea.IsHit(new Vector2(500, 950)));

            float left, top, right, bottom;
            Assert.True(hitArea.getSimpleRect("D_REF.FACE", out left, out top, out right, out bottom));
            // right and bottom are the box origin plus its size: 300 + 400 = 700 and 200 + 300 =
            // 500.
            Assert.Equal(new[] { 300f, 200f, 700f, 500f }, new[] { left, top, right, bottom });
            Assert.False(hitArea.getSimpleRect("D_REF.NONE", out left, out top, out right, out bottom));
            Assert.False(hitArea.hitTestSimple("D_REF.NONE", new Vector2(500, 250)));

            // The dictionary form (as Live2DModel copies the animator's areas) gives the same.
            var copy = new L2DHitArea(new Dictionary<string, string> { { "Hair", "D_REF.HAIR" } });
            copy.Initialize(model);
            // The copy lists only Hair. A point in the face and hair boxes is therefore Hair, and
            // a point only in the unlisted body box is None.
            Assert.Equal(L2DHitArea.HitAreaType.Hair, copy.IsHit(new Vector2(500, 250)));
            Assert.Equal(L2DHitArea.HitAreaType.None, copy.IsHit(new Vector2(500, 600)));
        }

        [Fact]
        public void L2DHitArea_ReadsTheObjectForm()
        {
            var hitArea = new L2DHitArea(@"{ ""Face"": ""D_REF.FACE"", ""Stomach"": ""D_REF.BODY"" }");
            Assert.Equal("D_REF.FACE", hitArea.HitAreas["Face"]);
            hitArea.Initialize(Live2DModelUnity.loadModel(Encoding.UTF8.GetBytes(Moc)));
            // (600, 700) lies in the body box, which this object form names Stomach.
            Assert.Equal(L2DHitArea.HitAreaType.Stomach, hitArea.IsHit(new Vector2(600, 700)));
        }

        [Fact]
        public void L2DMouseOpen_EasesTheMouthToItsTarget()
        {
            Live2DModelUnity model = Live2DModelUnity.loadModel(Encoding.UTF8.GetBytes(Moc));
            var mouth = new L2DMouseOpen(model);
            mouth.ChangeTargetValue(0.91f);
            mouth.UpdateParam();
            float first = model.getParamFloat("PARAM_MOUTH_OPEN_Y");
            // A single update moves the mouth only part of the way toward 0.91.
            Assert.InRange(first, 0.01f, 0.9f);
            for (int i = 0; i < 30; i++)
            {
                mouth.UpdateParam();
                Assert.True(model.getParamFloat("PARAM_MOUTH_OPEN_Y") >= first);
            }
            // The later updates never lower the value, and after 31 updates it sits within three
            // decimal places of the target.
            Assert.Equal(0.91f, model.getParamFloat("PARAM_MOUTH_OPEN_Y"), 3);
        }

        [Fact]
        public void CatchException_ReportsLoggedErrorsOnlyWhileSending()
        {
            var catcher = new GameObject("UI Root").AddComponent<CatchException>();
            Debug.Log("not an error");
            Debug.LogError("boot failed");
            EngineHost.RunFrame();
            // Collected, not reported: error_tracker is off.
            Assert.Empty(catcher.ReportedErrors);
            // The plain Debug.Log line is not collected; only the logged error waits.
            Assert.Equal(1, catcher.PendingErrorCount);

            catcher.SetSendErrorStatus(true);
            // Turning sending on reports the pending error straight away, without waiting for a
            // frame.
            Assert.Single(catcher.ReportedErrors);
            Assert.StartsWith("Error: boot failed", catcher.ReportedErrors[0]);

            // A repeat only counts; a new error is reported at the next frame.
            Debug.LogError("boot failed");
            Debug.LogException(new InvalidOperationException("lost"));
            EngineHost.RunFrame();
            Assert.Equal(2, catcher.ReportedErrors.Count);
            Assert.Contains("lost", catcher.ReportedErrors[1]);
            // The repeated "boot failed" is counted again under its first report instead of being
            // reported a second time.
            Assert.Equal(2, catcher.GetErrorCount(catcher.ReportedErrors[0]));

            catcher.SetSendErrorStatus(false);
            Debug.LogError("later");
            EngineHost.RunFrame();
            // With sending off again, the new error is not reported.
            Assert.Equal(2, catcher.ReportedErrors.Count);
        }

        [Fact]
        public void GameScene_GivesOneHandlePerObjectUntilRemoved()
        {
            var a = new GameObject("A");
            var b = new GameObject("B");
            int ha = GameScene.AddObject(a);
            int hb = GameScene.AddObject(b);
            // Handles start at 1. Null gets -1, and adding the same object again returns its
            // existing handle.
            Assert.True(ha >= 1);
            Assert.NotEqual(ha, hb);
            Assert.Equal(ha, GameScene.AddObject(a));
            Assert.Same(a, GameScene.GetObject(ha));
            Assert.Null(GameScene.GetObject(-1));
            Assert.Equal(-1, GameScene.AddObject(null));

            var cam = b.AddComponent<Camera>();
            Assert.Same(cam, GameScene.GetSceneControl<Camera>(hb));
            // The lookup gives null when the object behind the handle lacks the component.
            Assert.Null(GameScene.GetSceneControl<Camera>(ha));

            Assert.Same(a, GameScene.RemoveObject(ha));
            Assert.Null(GameScene.GetObject(ha));
            Assert.Equal(-1, GameScene.GetObjectHandle(a));
            // A removed object gets a new handle when added again.
            Assert.NotEqual(ha, GameScene.AddObject(a));

            // A destroyed object no longer resolves.
            UnityEngine.Object.Destroy(b);
            EngineHost.RunFrame();
            // The object is destroyed when its frame runs, and its handle then resolves to null.
            Assert.Null(GameScene.GetObject(hb));
        }

        [Fact]
        public void GameObjectIndex_DefaultsToEmptyAndKeepsTheKey()
        {
            var go = new GameObject("SE");
            Assert.Equal(string.Empty, go.GetIndex());
            go.SetIndex("ui");
            Assert.Equal("ui", go.GetIndex());
            go.SetIndex(null);
            // Setting null does not keep null; the index reads back as the empty string.
            Assert.Equal(string.Empty, go.GetIndex());
            Assert.Equal(string.Empty, new GameObject("Other").GetIndex());
        }

        [Fact]
        public void MiniJSONUtil_ReadsMiniJsonValuesWithDefaults()
        {
            var dict = MiniJSON.Json.Deserialize(@"{ ""v"": 3, ""f"": 2.0, ""s"": ""text"", ""b"": true, ""n"": null }") as Dictionary<string, object>;
            Assert.NotNull(dict);
            Assert.Equal(3, MiniJSONUtil.GetInt(dict, "v"));
            // The number 2.0 is read as the int 2, and text that is not a number falls back to the
            // given default.
            Assert.Equal(2, MiniJSONUtil.GetInt(dict, "f"));
            Assert.Equal(7, MiniJSONUtil.GetInt(dict, "missing", 7));
            Assert.Equal(7, MiniJSONUtil.GetInt(dict, "s", 7));
            Assert.Equal("text", MiniJSONUtil.GetString(dict, "s"));
            Assert.Equal("3", MiniJSONUtil.GetString(dict, "v"));
            // A JSON null gives null. A null dictionary gives the default, as the next line shows.
            Assert.Null(MiniJSONUtil.GetString(dict, "n"));
            Assert.Equal("d", MiniJSONUtil.GetString(null, "s", "d"));
            Assert.True(MiniJSONUtil.GetBool(dict, "b", false));
            Assert.True(MiniJSONUtil.GetBool(dict, "missing", true));
        }

        [Fact]
        public void RemoveNullElement_CompactsAndCountsTheFilledHoles()
        {
            string a = "a", b = "b";
            var values = new[] { a, null, b };
            // In each case here the result equals the number of non-null elements. Those elements
            // move to the front in their original order, and the nulls go to the end.
            Assert.Equal(2, Util.RemoveNullElement(values));
            Assert.Equal(new[] { a, b, null }, values);
            Assert.Equal(1, Util.RemoveNullElement(new[] { null, a }));
            Assert.Equal(2, Util.RemoveNullElement(new[] { null, a, null, null, b }));
            Assert.Equal(0, Util.RemoveNullElement(new string[] { null, null }));
        }

        [Fact]
        public void Base64Util_RoundTrips()
        {
            byte[] data = { 0, 1, 2, 250, 251, 252 };
            string text = Base64Util.Encode(data);
            // These are the six bytes in standard Base64: 0, 1, 2 encode to AAEC and 250, 251, 252
            // encode to +vv8.
            Assert.Equal("AAEC+vv8", text);
            Assert.Equal(data, Base64Util.Decode(text));
            // Input that is not valid Base64 gives null instead of an exception.
            Assert.Null(Base64Util.Decode("not base64!"));
            Assert.Equal("あい", Base64Util.DecodeString(Base64Util.EncodeString("あい")));
        }
    }
}
