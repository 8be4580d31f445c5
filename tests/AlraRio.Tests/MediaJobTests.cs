/*
 * Drives the booted game through Lua and then checks the engine-side result on AudioSources,
 * Live2D models, SpriteStudio roots, scene objects, a webcam texture and 2D colliders. Run,
 * RunFor, Lua and Number come from GameFixture through the static using. Every test shares one
 * MediaGame, so Lua globals, grabbed bundles and starQueue persist from test to test; the helpers
 * check before loading so they can be called in any order. Audio is reset to a known state before
 * each test, and the "Engine" collection keeps this class from running alongside other classes in
 * that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameKit;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;

namespace AlraRio.Tests
{
    /// <summary>
    /// Audio, Live2D, SpriteStudio, scene rendering and 2D physics from Lua, on a
    /// booted game whose bundles come from the server stand-in (see MediaGame).
    /// </summary>
    [Collection("Engine")]
    public class MediaJobTests : IClassFixture<MediaGame>
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this reset runs before every test and
        /// clears fades, plays and volume changes left by the one before.
        /// </summary>
        public MediaJobTests()
        {
            // Each test starts with silent layers at their default volumes.
            foreach (AudioSource source in Sources())
            {
                // DestroyImmediate removes any CallBackPerInterval component now rather than at
                // the end of the frame, so it cannot act on a source this test reuses.
                UnityEngine.Object.DestroyImmediate(source.GetComponent<CallBackPerInterval>());
                AudioManager.StopAndUnGrabAudioAsset(source);
            }
            // Later assertions depend on these defaults. For example, a BGM loop started at volume
            // 1 is expected to sound at 0.6.
            AudioManager.SetVolume(AudioLayerType.BGM, AudioManager.DefaultBgmVolume);
            AudioManager.SetVolume(AudioLayerType.SE, AudioManager.DefaultSEVolume);
            AudioManager.SetVolume(AudioLayerType.Voice, AudioManager.DefaultVoiceVolume);
        }

        /// <summary>
        /// Only sources under the "__MusicRoot_" object are seen. If that object is missing,
        /// GameObject.Find returns null and the next call throws.
        /// </summary>
        private static AudioSource[] Sources()
        {
            return GameObject.Find("__MusicRoot_").GetComponentsInChildren<AudioSource>();
        }

        /// <summary>
        /// The Lua ids are source instance IDs. Single throws unless exactly one source matches, so
        /// an id of -1 (a refused play) or a stale id fails the test here.
        /// </summary>
        private static AudioSource Source(object id)
        {
            return Sources().Single(s => s.GetInstanceID() == Convert.ToInt32(id));
        }

        /// <summary>
        /// Each bundle is loaded only if its global is still unset, so tests can call this
        /// repeatedly and share one grabbed copy.
        /// </summary>
        private void LoadSounds()
        {
            // Held for the whole run, as the game's Lua holds what it keeps.
            Run("for _, n in ipairs({ 'sound/se', 'sound/bgm' }) do if not _G[n] then AssetManager.AsyncLoadAssetBundle(n, function(r) r:ManualGrab() _G[n] = r end) end end");
            // Both load callbacks have to finish before any test plays a sound from these bundles.
            Assert.True(RunFor("_G['sound/se'] ~= nil and _G['sound/bgm'] ~= nil"));
        }

        [Fact]
        public void Audio_LuaPlaysKeyedSoundsAndLoopsOnTheLayers()
        {
            LoadSounds();
            // PlaySE takes only a clip name, so it relies on the UI bundle set just before it.
            // PlayLoop returns the instance ID of the source it plays on.
            Run(@"se, bgm = _G['sound/se'], _G['sound/bgm']
                AudioManager.SetUIAssetBundle(se)
                AudioManager.PlaySE('click')
                id = AudioManager.PlayLoop('bgm', bgm, 'title', AudioLayerType.BGM, true, 0.5, 0)");

            // The SE plays on the SE layer under the key "ui", from 0.05 s in.
            AudioSource click = Sources().Single(s => s.isPlaying && s.clip.name == "click");
            Assert.Equal("SE", click.name);
            Assert.Equal("SE", click.outputAudioMixerGroup.name);
            Assert.Equal("ui", click.gameObject.GetIndex());
            Assert.Equal(0.05f, click.time, 3);
            Assert.Equal(1f, click.volume);

            // The loop's id answers the queries: layer volume 0.6 times 0.5.
            AudioSource title = Source(Lua("id"));
            Assert.Equal("BGM", title.outputAudioMixerGroup.name);
            Assert.True(title.loop);
            // One frame is 1/60 s here: 30 frames move the loop from 0 to 0.5 s, and 15 more move
            // it to 0.75 s below.
            EngineHost.RunFrames(30);
            Assert.Equal(0.5, Number("AudioManager.GetAudioTime(id)"), 3);
            Assert.Equal(3.0, Number("AudioManager.GetAudioLength(id)"), 3);
            Assert.Equal(0.25 * 0.3, Number("AudioManager.GetAudioVolume(id)"), 3);
            Assert.Equal(2.0, Number("AudioManager.GetAudioClipLength(bgm, 'battle')"), 3);
            // The 0.5 s click has ended by now.
            Assert.Equal(false, Lua("AudioManager.IsPlayingLayer(AudioLayerType.SE)"));

            // Volumes are clamped and applied to the playing loop.
            Run("AudioManager.SetVolume(AudioLayerType.BGM, 1.4)");
            // The requested 1.4 is clamped to 1.0.
            Assert.Equal(1.0, Number("AudioManager.GetVolume(AudioLayerType.BGM)"));
            // The playing source is updated right away: layer volume 1.0 times the loop's 0.5
            // gives 0.5.
            Assert.Equal(0.5f, title.volume, 3);
            Run("AudioManager.SetTempVolume(AudioLayerType.BGM, 0.2)");
            // The temporary volume scales the source (0.2 × 0.5 = 0.1) but does not change the
            // stored layer volume, which stays 1.0.
            Assert.Equal(0.1f, title.volume, 3);
            Assert.Equal(1.0, Number("AudioManager.GetVolume(AudioLayerType.BGM)"));

            // Pause holds the time; resume goes on from it.
            Run("AudioManager.PausLayer(AudioLayerType.BGM)");
            Assert.Equal(false, Lua("AudioManager.IsPlayingLayer(AudioLayerType.BGM)"));
            EngineHost.RunFrames(30);
            // Thirty frames pass while the layer is paused, and the time stays at 0.5.
            Assert.Equal(0.5, Number("AudioManager.GetAudioTime(id)"), 3);
            Run("AudioManager.ResumeLayer(AudioLayerType.BGM)");
            EngineHost.RunFrames(15);
            Assert.Equal(0.75, Number("AudioManager.GetAudioTime(id)"), 3);

            // Stopping by key fades the BGM out (0.06 every 0.03 s): 0.1 takes two steps.
            Run("AudioManager.StopByKey('bgm')");
            // The layer stops counting as playing as soon as the stop is asked for, even though
            // the source keeps sounding while it fades.
            Assert.Equal(false, Lua("AudioManager.IsPlayingLayer(AudioLayerType.BGM)"));
            Assert.True(title.isPlaying);
            // Four frames are 0.067 s, enough for two steps of 0.03 s: 0.1 becomes 0.04 and then
            // reaches zero.
            EngineHost.RunFrames(4);
            Assert.False(title.isPlaying);
            // At the end of the fade the source lets go of its clip, and its time reads 0.
            Assert.Null(title.clip);
            Assert.Equal(0.0, Number("AudioManager.GetAudioTime(id)"));

            // The N variant loads the bundle by its path first.
            Run("AudioManager.PlayOnceN('n', 'sound/se', 'Bell', AudioLayerType.SE, false, 1, 0)");
            // The N variant returns before its bundle has loaded, so the check waits through
            // RunFor's C# predicate form.
            Assert.True(RunFor(() => Sources().Any(s => s.isPlaying && s.gameObject.GetIndex() == "n" && s.clip.name == "Bell")));
        }

        [Fact]
        public void Audio_ANewLoopWaitsForTheOldOneToFadeOut()
        {
            LoadSounds();
            // All three loops go on the same BGM layer. The third asks for 'battle', which the
            // second already has, so it is refused with -1.
            Run(@"bgm = _G['sound/bgm']
                first = AudioManager.PlayLoop('a', bgm, 'title', AudioLayerType.BGM, false, 1, 0)
                second = AudioManager.PlayLoop('b', bgm, 'battle', AudioLayerType.BGM, false, 1, 0)
                again = AudioManager.PlayLoop('c', bgm, 'battle', AudioLayerType.BGM, false, 1, 0)");
            AudioSource title = Source(Lua("first"));
            AudioSource battle = Source(Lua("second"));
            // The same clip already looping is not started twice.
            Assert.Equal(-1.0, Number("again"));

            // The old loop (0.6) fades by 0.06 every 0.03 s; the new one waits those 0.3 s. The
            // layer counts as playing all along: the fading source is passed over, not an answer.
            EngineHost.RunFrames(9);
            // After nine frames, five fade steps have been taken: 0.6 − 0.30.
            Assert.Equal(0.6f - 5 * 0.06f, title.volume, 3);
            // The new loop has not started yet, so its time is still zero.
            Assert.Equal(0f, battle.time);
            Assert.Equal(true, Lua("AudioManager.IsPlayingLayer(AudioLayerType.BGM)"));
            // 21 frames in total is 0.35 s, more than the ten steps (0.3 s) that take 0.6 down to
            // zero.
            EngineHost.RunFrames(12);
            Assert.False(title.isPlaying);
            Assert.True(battle.isPlaying);
            Assert.InRange(battle.time, 0.01f, 0.1f);
            // The waiting loop starts at the full BGM layer volume of 0.6 once the old one has
            // gone.
            Assert.Equal(0.6f, battle.volume, 3);
        }

        [Fact]
        public void Audio_ALoopPlayedAgainWhileAnOlderCopyFades_KeepsTheLiveCopy()
        {
            LoadSounds();
            // 'a' is stopped, so it starts fading, and 'b' plays the same clip while that fade
            // runs. The check for a duplicate passes over the fading copy but counts 'b', so 'c'
            // is refused.
            Run(@"bgm = _G['sound/bgm']
                AudioManager.PlayLoop('a', bgm, 'title', AudioLayerType.BGM, false, 1, 0)
                AudioManager.StopByKey('a')
                live = AudioManager.PlayLoop('b', bgm, 'title', AudioLayerType.BGM, false, 1, 0)
                again = AudioManager.PlayLoop('c', bgm, 'title', AudioLayerType.BGM, false, 1, 0)");
            Assert.Equal(-1.0, Number("again"));
            // One second is far longer than the fade of 'a'. When the fading copy ends, it must
            // not take the live copy 'b' down with it.
            EngineHost.RunFrames(60);
            Assert.True(Source(Lua("live")).isPlaying);
        }

        [Fact]
        public void Audio_SoundsStoppedWhileTheirLayerIsPaused_StayStoppedOnResume()
        {
            LoadSounds();
            Run(@"AudioManager.PlayLoop('m', _G['sound/bgm'], 'title', AudioLayerType.BGM, false, 1, 0)
                AudioManager.PlayOnce('s', _G['sound/se'], 'Bell', AudioLayerType.SE, false, 1, 0)
                AudioManager.PausLayer(AudioLayerType.BGM)
                AudioManager.PausLayer(AudioLayerType.SE)
                AudioManager.StopByKey('m')
                AudioManager.StopByLayer(AudioLayerType.SE)
                AudioManager.ResumeLayer(AudioLayerType.BGM)
                AudioManager.ResumeLayer(AudioLayerType.SE)");
            // Resuming a layer must not bring back sounds that were stopped while it was paused:
            // afterwards, no source plays or holds a clip.
            Assert.DoesNotContain(Sources(), s => s.isPlaying || s.clip != null);
        }

        [Fact]
        public void Audio_TenSourcesPerLayer_SEStopsAtOnceUnlessFadedOut()
        {
            LoadSounds();
            // Eleven one-shot plays with the keys k1 to k11 at volume 0.5, all on the SE layer.
            Run(@"ids = {}
                for i = 1, 11 do ids[i] = AudioManager.PlayOnce('k' .. i, _G['sound/se'], 'Bell', AudioLayerType.SE, false, 0.5, 0) end");
            // The first ten plays each get their own positive id, meaning ten distinct sources.
            Assert.Equal(10, Enumerable.Range(1, 10).Select(i => Number("ids[" + i + "]")).Distinct().Count(n => n > 0));
            // With all ten SE sources busy, the eleventh play is refused with -1.
            Assert.Equal(-1.0, Number("ids[11]"));

            // SE stops at once by key, freeing its source for the next play.
            AudioSource k1 = Source(Lua("ids[1]"));
            Run("AudioManager.StopByKey('k1')");
            Assert.False(k1.isPlaying);
            // The freed source is the one handed out next: it returns ids[1] again and now carries
            // the key k12.
            Assert.Equal(Lua("ids[1]"), Lua("AudioManager.PlayOnce('k12', _G['sound/se'], 'click', AudioLayerType.SE, false, 1, 0)"));
            Assert.Equal("k12", k1.gameObject.GetIndex());

            // A forced fade-out on SE: 0.5 takes nine steps of 0.06.
            Run("AudioManager.StopByLayerFadeOut(AudioLayerType.SE)");
            AudioSource k2 = Source(Lua("ids[2]"));
            // Six frames are three steps: 0.5 − 3 × 0.06.
            EngineHost.RunFrames(6);
            Assert.True(k2.isPlaying);
            Assert.Equal(0.5f - 0.18f, k2.volume, 3);
            // Eighteen frames in total are nine steps, and 0.5 − 0.54 is below zero, so the source
            // has stopped and dropped its clip.
            EngineHost.RunFrames(12);
            Assert.False(k2.isPlaying);
            Assert.Null(k2.clip);
        }

        [Fact]
        public void AudioArchive_ExtractsOnceAndPlaysByCaseInsensitiveName()
        {
            // Loading the bundle as an AudioArchive is what triggers extraction of the archive's
            // entries to disk.
            Run(@"local q = AssetLoadQueue()
                q:Add1('superpowered/voice', AssetResourceType.AudioArchive, function(r) voice = r end)
                q:AsyncLoadAll(function() voiceReady = true end)");
            Assert.True(RunFor("voiceReady"));

            // Every file after the empty one keeps its bytes; the names are looked up lower-cased.
            Assert.Equal(1.5, Number("AudioManager.GetAudioClipLength(voice, 'Hello')"), 3);
            Assert.Equal(0.8, Number("AudioManager.GetAudioClipLength(voice, 'bye')"), 3);
            Assert.Equal(0.0, Number("AudioManager.GetAudioClipLength(voice, 'empty')"));
            // Entries are extracted to the persistent folder, under the bundle path with
            // "_archive" appended.
            string dir = AssetManager.persistDir + "superpowered/voice_archive/";
            Assert.Equal(Wav(0.8), File.ReadAllBytes(dir + "bye.wav"));
            // The zero-length entry is not written out as a file, yet its clip length is still
            // answered as 0.
            Assert.False(File.Exists(dir + "empty.wav"));
            byte[] archive = MediaGame.VoiceArchive;
            // The version file holds the archive's CRC32 as decimal text, computed over the whole
            // blob. A later load compares against this value.
            Assert.Equal(Crc32.CalCrc32(archive, 0u, (uint)archive.Length).ToString(), File.ReadAllText(dir + "__archive_ver.attr"));

            // The name is given as "HELLO" and still finds "Hello", because names are compared in
            // lower case.
            Run("id = AudioManager.PlayOnce('v', voice, 'HELLO', AudioLayerType.Voice, true, 1, 0)");
            Assert.Equal("Voice", Source(Lua("id")).outputAudioMixerGroup.name);
            Assert.Equal(1.5, Number("AudioManager.GetAudioLength(id)"), 3);
            EngineHost.RunFrames(6);
            Assert.Equal(0.15, Number("AudioManager.GetAudioTime(id)"), 3);

            // The same archive again keeps the extracted files; another one extracts afresh.
            File.WriteAllText(dir + "bye.wav", "kept");
            // Same bytes, so the CRC matches the version file and nothing is extracted again.
            new Superpowered().StartLoad("superpowered/voice", archive);
            Assert.Equal("kept", File.ReadAllText(dir + "bye.wav"));
            byte[] other = MediaGame.Archive(new[] { "hi.wav" }, new[] { Wav(0.2) });
            // A blob with a different CRC makes the folder be rebuilt. Only the new version file
            // and the new entry are left, so bye.wav and the rest are gone.
            new Superpowered().StartLoad("superpowered/voice", other);
            // With ordinal ordering, '_' (0x5F) sorts before 'h' (0x68), which fixes the order of
            // the expected array.
            Assert.Equal(new[] { "__archive_ver.attr", "hi.wav" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        private static live2d.Live2DModelUnity Model(Live2DAvatar avatar)
        {
            // The inner model sits in the private field _Live2DModel, which is reached by
            // reflection to read its parameters and its draw and update counters. Renaming that
            // field breaks every Live2D test here.
            return (live2d.Live2DModelUnity)typeof(Live2DModel).GetField("_Live2DModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(avatar.Model);
        }

        // A new avatar of the model bundle in a new Live2D widget of the window.
        private Live2DAvatar ShowAvatar(string name)
        {
            // Each name gets its own bundle global (name + "Ref") and its own avatar global, so
            // several avatars can exist at once without clashing.
            Run("AssetManager.AsyncLoadAssetBundle('live2d/hiyori', function(r) r:ManualGrab() " + name + "Ref = r " + name + " = Live2DAvatar.Create(r) end)");
            Assert.True(RunFor(name + " ~= nil"));
            // A new Live2D widget is created under stage, and the avatar is added to it.
            Run(name + "Widget = Live2DUIWidgetWrap.CreateAsChild(wnd, stage, '" + name + "') Live2DUIWidgetWrap.AddAvatar(wnd, " + name + "Widget, " + name + ")");
            // One frame runs before the avatar is returned to the test.
            EngineHost.RunFrame();
            return (Live2DAvatar)Lua(name);
        }

        [Fact]
        public void Live2D_LuaShowsACharacterPlaysAMotionAndAnswersTaps()
        {
            Live2DAvatar avatar = ShowAvatar("hiyori");
            var widget = (Live2DUIWidget)GameWindow.GetObject(Convert.ToInt32(Lua("hiyoriWidget"))).GetComponent<Live2DUIWidget>();
            // The avatar object hangs under the widget's scene object, on the Preview layer.
            Assert.Same(widget.SceneGameObject.transform, avatar.AvatarGameObject.transform.parent);
            Assert.Equal((int)SceneLayerID.Preview, avatar.AvatarGameObject.layer);

            // The config's scale (a number) and position_y (a string) place the model.
            Assert.Equal(20f, avatar.Model.xForm.m00);
            Assert.Equal(-30.5f, avatar.Model.xForm.m13);

            // The widget shows the preview camera's picture of the model, redrawn each frame.
            live2d.Live2DModelUnity model = Model(avatar);
            Assert.IsType<RenderTexture>(widget.mainTexture);
            // At least three more draws in three frames means the model is redrawn at least once
            // per frame.
            int draws = model.DrawCount;
            EngineHost.RunFrames(3);
            Assert.True(model.DrawCount >= draws + 3);

            // A tap group motion (1 s, PARAM_ANGLE_X 0 to 30) plays to its end.
            Run("hiyori:StartMotionByGroup(0, 'tap', 1, true)");
            Assert.Equal(true, Lua("hiyori:IsPlayingMotion()"));
            EngineHost.RunFrames(30);
            Assert.InRange(model.getParamFloat("PARAM_ANGLE_X"), 25f, 30f);
            // 62 frames in total is about 1.03 s, past the end of the motion. Playing stops, and
            // PARAM_ANGLE_X keeps its last value, 30.
            EngineHost.RunFrames(32);
            Assert.Equal(false, Lua("hiyori:IsPlayingMotion()"));
            Assert.Equal(30f, model.getParamFloat("PARAM_ANGLE_X"));

            // A tap at the world point where a drawn box is gives its area.
            Run("hiyori:SetHitAreaEnabled(true)");
            // Points are given on the model's 1000 × 1000 canvas and mapped to world space with
            // the last draw matrix. They are formatted with "R" so Lua gets the float back without
            // loss.
            Func<float, float, object> tap = (cx, cy) =>
            {
                Vector3 world = model.LastDrawMatrix.MultiplyPoint(new Vector3(cx, cy, 0f));
                return Lua("hiyori:Tap(" + world.x.ToString("R") + ", " + world.y.ToString("R") + ")");
            };
            // Reading each box as x, y, width and height, (500, 350) lies in FACE (x 300–700, y
            // 200–500) but below HAIR's y range of 0–300. (150, 50) lies only in HAIR, (500, 850)
            // lies in BODY (y 500–900), and (50, 950) lies in none of them.
            Assert.Equal((double)L2DHitArea.HitAreaType.Face, tap(500f, 350f));
            Assert.Equal((double)L2DHitArea.HitAreaType.Hair, tap(150f, 50f));
            Assert.Equal((double)L2DHitArea.HitAreaType.Chest, tap(500f, 850f));
            Assert.Equal((double)L2DHitArea.HitAreaType.None, tap(50f, 950f));
            Run("hiyori:SetHitAreaEnabled(false)");
            // With hit areas disabled, even a point on the face gives None.
            Assert.Equal((double)L2DHitArea.HitAreaType.None, tap(500f, 350f));
        }

        [Fact]
        public void Live2D_LipSyncEasesTheMouthTowardTheVoice()
        {
            LoadSounds();
            Live2DAvatar avatar = ShowAvatar("lips");
            live2d.Live2DModelUnity model = Model(avatar);
            // The last argument, 2, is the factor applied to the eased level when it is written to
            // the mouth parameter.
            Run(@"AudioManager.SetVolume(AudioLayerType.Voice, 1)
                lips:SetLipSyncAudioKey('lipvoice', true, 2)
                AudioManager.PlayOnce('lipvoice', _G['sound/se'], 'Bell', AudioLayerType.Voice, false, 1, 0)");

            // The voice's level is 0.25. Rising by 0.2 or more: 0.2/0.8; within 0.2: 0.9/0.1;
            // falling by more than 0.2: 0.8/0.2. The mouth opens twice the eased level.
            float level = 0f;
            // Trace: level 0, and the target 0.25 differs by more than 0.2, so the weight is 0.2:
            // 0 × 0.2 + 0.25 × 0.8 = 0.2, which gives a mouth of 0.4. The next steps are within
            // 0.2 and use weight 0.9: 0.205, 0.2095, and so on up to about 0.2205 at i = 5. At i =
            // 6 the voice is gone; 0.2205 − 0 is more than 0.2, so the weight is 0.8, giving about
            // 0.1764 and a mouth of about 0.353.
            var expected = new float[8];
            for (int i = 0; i < 8; i++)
            {
                float v = i < 6 ? 0.25f : 0f;
                float old = Math.Abs(level - v) < 0.2f ? 0.9f : (level - v > 0.2f ? 0.8f : 0.2f);
                level = level * old + v * (1 - old);
                expected[i] = level * 2;
            }
            for (int i = 0; i < 8; i++)
            {
                if (i == 6)
                {
                    // The voice is stopped before the seventh frame, which is why the target for i
                    // = 6 and 7 is 0.
                    Run("AudioManager.StopByKey('lipvoice')");
                }
                EngineHost.RunFrame();
                Assert.Equal(expected[i], model.getParamFloat("PARAM_MOUTH_OPEN_Y"), 4);
            }
            // About 0.353 against 0.85 × 0.441 ≈ 0.375. The 0.8 weight for a falling level closes
            // the mouth faster than the 0.9 weight would.
            Assert.True(expected[6] < expected[5] * 0.85f);
        }

        [Fact]
        public void Live2D_DragMoveAutoSpeakAndUpdateFrequency()
        {
            Live2DAvatar avatar = ShowAvatar("mover");
            live2d.Live2DModelUnity model = Model(avatar);

            // Drag turns the head by 30 times the drag and tilts it by -30 dx dy.
            Run("mover:SetDragEnabled(true) mover:SetDragValue(0.5, -0.5)");
            EngineHost.RunFrame();
            Assert.Equal(15f, model.getParamFloat("PARAM_ANGLE_X"), 4);
            Assert.Equal(-15f, model.getParamFloat("PARAM_ANGLE_Y"), 4);
            Assert.Equal(7.5f, model.getParamFloat("PARAM_ANGLE_Z"), 4);
            Assert.Equal(5f, model.getParamFloat("PARAM_BODY_ANGLE_X"), 4);

            // A move reaches its point and calls back once; a stopped move calls back at once.
            Run("moved = 0 mover:Move({ x = 100, y = 20, z = 0 }, 0.5, function() moved = moved + 1 end)");
            // Fifteen frames are 0.25 s, half of the 0.5 s move, so x is at about 50 of 100.
            EngineHost.RunFrames(15);
            Assert.Equal(50f, avatar.GetPosition().x, 0);
            Assert.Equal(true, Lua("mover:IsRunningMove()"));
            // Thirty-five frames in total pass the 30 frames the move lasts. The avatar is at the
            // target, and the callback has run exactly once.
            EngineHost.RunFrames(20);
            Assert.Equal(new Vector3(100, 20, 0), avatar.GetPosition());
            Assert.Equal(1.0, Number("moved"));
            Assert.Equal(false, Lua("mover:IsRunningMove()"));
            // StopMove straight after Move fires the callback at once, and the avatar stays where
            // it was, at x 100.
            Run("mover:Move({ x = 0, y = 0, z = 0 }, 1, function() moved = moved + 1 end) mover:StopMove()");
            EngineHost.RunFrames(10);
            Assert.Equal(2.0, Number("moved"));
            Assert.Equal(100f, avatar.GetPosition().x);

            // Auto speak opens the mouth to vowels; turned off it closes.
            Run("mover:SetAutoSpeak(true)");
            float widest = 0f;
            // The mouth follows the vowels frame by frame, so the widest value over 30 frames is
            // recorded rather than the value on one frame.
            for (int i = 0; i < 30; i++)
            {
                EngineHost.RunFrame();
                widest = Math.Max(widest, model.getParamFloat("PARAM_MOUTH_OPEN_Y"));
            }
            Assert.True(widest > 0.1f);
            Run("mover:SetAutoSpeak(false)");
            EngineHost.RunFrames(60);
            Assert.Equal(0f, model.getParamFloat("PARAM_MOUTH_OPEN_Y"), 2);

            // Frequency N updates the model every N+1 frames.
            try
            {
                // The update frequency is set through the wrapper, not per avatar, so it is put
                // back to 0 in finally to keep later tests updating every frame.
                Run("Live2DUIWidgetWrap.SetUpdateFrequency(2)");
                Assert.Equal(2.0, Number("Live2DUIWidgetWrap.GetUpdateFrequency()"));
                int updates = model.UpdateCount;
                EngineHost.RunFrames(9);
                // Nine frames at one update per three frames gives three updates.
                Assert.Equal(updates + 3, model.UpdateCount);
            }
            finally
            {
                Run("Live2DUIWidgetWrap.SetUpdateFrequency(0)");
            }
        }

        [Fact]
        public void Live2DAnimator_ReadsScaleAndPositionInAnyCulture()
        {
            // An avatar is shown only so that its bundle, held in configRef, can be handed to a
            // separate animator.
            ShowAvatar("config");
            var bundle = (AssetReference)Lua("configRef");
            var animator = new Live2DAnimator();
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator. Loading under it checks that "-30.5"
            // and the scale are read the same way in any culture, and finally puts the thread's
            // culture back.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                animator.Load(bundle);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(20f, animator.Scale);
            Assert.Equal(-30.5f, animator.PositionY);
            Assert.Equal(-30.5f, animator.Xform.m13);
            // Unknown motion names are dropped from their group; the hit areas are read from meta/.
            Assert.Equal(new[] { "tap_00" }, animator.Motions["tap"].Select(m => m.Name));
            Assert.Equal("D_REF.FACE", animator.HitArea.HitAreas["Face"]);
        }

        // A new SpriteStudio widget in the window with the star bundle set on it.
        private Script_SpriteStudio_PartsRoot ShowStar(string name)
        {
            // Two roots are made ahead for the bundle's pool while it loads.
            Run(@"if not starQueue then
                starQueue = AssetLoadQueue()
                starQueue:Add1('uiss/star', AssetResourceType.GameObject, function(r) r:ManualGrab() r:PrecacheGameObject('star', 2, 1) starRef = r end)
                starQueue:AsyncLoadAll(function() starReady = true end)
            end");
            Assert.True(RunFor("starReady ~= nil"));
            // SetSS reports success in ok, which is checked before the widget's PartsRoot is
            // returned.
            Run(name + " = SSUIWidgetWrap.CreateAsChild(wnd, stage, '" + name + "') ok = SSUIWidgetWrap.SetSS(wnd, " + name + ", starRef, 'star')");
            Assert.Equal(true, Lua("ok"));
            return GameWindow.GetObject(Convert.ToInt32(Lua(name))).GetComponent<SSUIWidget>().PartsRoot;
        }

        [Fact]
        public void SpriteStudio_LuaPlaysAnimationsWithEndAndUserDataCallbacks()
        {
            Script_SpriteStudio_PartsRoot root = ShowStar("ss");
            Run(@"log = {}
                SSUIWidgetWrap.SetCallBack(wnd, ss, { se_tap = function() log[#log + 1] = 'se_tap' end })
                SSUIWidgetWrap.PlayOnce(wnd, ss, 'appear', function(interrupted) log[#log + 1] = 'end:' .. tostring(interrupted) end)");
            Assert.Equal(true, Lua("SSUIWidgetWrap.IsPlaying(wnd, ss)"));

            // 30 frames at 30 fps: the user data at frame 5, the end after one second.
            EngineHost.RunFrames(10);
            Assert.Equal("se_tap", Lua("table.concat(log, ',')"));
            // Sixty frames in total is one second, the 30 animation frames of 'appear'. The end
            // callback gets false because nothing cut the play.
            EngineHost.RunFrames(50);
            Assert.Equal("se_tap,end:false", Lua("table.concat(log, ',')"));
            Assert.Equal(false, Lua("SSUIWidgetWrap.IsPlaying(wnd, ss)"));

            // A loop at double rate never ends; pausing holds its frame; a new play ends the old
            // one as interrupted.
            Run(@"SSUIWidgetWrap.PlayOnce(wnd, ss, 'appear', function(interrupted) log[#log + 1] = 'cut:' .. tostring(interrupted) end)
                SSUIWidgetWrap.SetRateTime(wnd, ss, 2)
                SSUIWidgetWrap.PlayLoop(wnd, ss, 'idle')");
            // Starting the loop cut the play started just before it, so log[3] is "cut:true".
            Assert.Equal("cut:true", Lua("log[3]"));
            Assert.Equal(2.0, Number("SSUIWidgetWrap.GetRateTime(wnd, ss)"));
            EngineHost.RunFrames(5);
            // At rate 2 the animation runs at 60 fps, one animation frame per game frame, so five
            // frames give FrameNo 5.
            Assert.Equal(5, root.FrameNo);
            EngineHost.RunFrames(60);
            Assert.Equal(true, Lua("SSUIWidgetWrap.IsPlaying(wnd, ss)"));
            Run("SSUIWidgetWrap.Pause(wnd, ss)");
            int frame = root.FrameNo;
            EngineHost.RunFrames(10);
            Assert.Equal(frame, root.FrameNo);
            Run("SSUIWidgetWrap.Restart(wnd, ss)");
            EngineHost.RunFrames(2);
            // 'idle' has 15 frames (0–14), so two frames after the restart FrameNo wraps modulo
            // 15.
            Assert.Equal((frame + 2) % 15, root.FrameNo);
            // The loop adds no end entries, so the log still holds its three earlier lines.
            Assert.Equal(3.0, Number("#log"));

            // SSQuickTexture shows its listed widget through the preview camera at half size.
            Run("quick = GameWindowWrap.GetControlByKey(wnd, 'QuickStar') SSUIWidgetWrap.SetSSAndPlayLoop(wnd, quick, starRef, 'star', 'idle')");
            EngineHost.RunFrame();
            GameObject quick = GameWindow.GetObject(Convert.ToInt32(Lua("quick")));
            var texture = (RenderTexture)quick.transform.parent.Find("Quick").GetComponent<SSQuickTexture>().mainTexture;
            // Quick is 200 × 100 and lists QuickStar, and its render texture comes out at 100 ×
            // 50.
            Assert.Equal(new[] { 100, 50 }, new[] { texture.width, texture.height });
            Assert.Equal((int)SceneLayerID.SSTexture, quick.GetComponent<SSUIWidget>().PartsRoot.gameObject.layer);
        }

        [Fact]
        public void SpriteStudio_ListsPlayInOrderFromTheirLabels()
        {
            Script_SpriteStudio_PartsRoot root = ShowStar("list");
            // appear from its label "loop" (frame 10: 20 frames) then idle (15 frames): 35 frames
            // at 30 fps, 70 game frames. The user data at frame 5 is before the label.
            Run(@"log = {}
                SSUIWidgetWrap.SetCallBack(wnd, list, { se_tap = function() log[#log + 1] = 'se_tap' end })
                SSUIWidgetWrap.PlayListOnceByLabel(wnd, list, { 'appear', 'idle' }, function() log[#log + 1] = 'done' end, { 'loop', '', '', '' })");
            // 'appear' from its label at frame 10 plays 20 animation frames, or 40 game frames, so
            // at 38 it is still playing and at 42 the list has moved on to 'idle'.
            EngineHost.RunFrames(38);
            Assert.Equal(0, root.AnimationNo);
            EngineHost.RunFrames(4);
            Assert.Equal(1, root.AnimationNo);
            // At 68 frames, 'idle' (30 game frames, ending at 70) is still running. The log is
            // empty because the user data at frame 5 was skipped.
            EngineHost.RunFrames(26);
            Assert.Equal(0.0, Number("#log"));
            EngineHost.RunFrames(4);
            Assert.Equal("done", Lua("table.concat(log, ',')"));

            // The last name of a looping list loops; a play in between cuts the chain.
            Run("SSUIWidgetWrap.PlayListLoop(wnd, list, { 'idle', 'appear' })");
            // Ten frames into the looping list it is still on 'idle', which takes 30 game frames.
            EngineHost.RunFrames(10);
            Assert.Equal(1, root.AnimationNo);
            EngineHost.RunFrames(150);
            // Long after 'idle' has finished, the last name, 'appear', keeps looping and the
            // widget still reports playing.
            Assert.Equal(0, root.AnimationNo);
            Assert.Equal(true, Lua("SSUIWidgetWrap.IsPlaying(wnd, list)"));
            Run("SSUIWidgetWrap.PlayListOnce(wnd, list, { 'idle', 'appear' }, function() log[#log + 1] = 'again' end)");
            EngineHost.RunFrames(10);
            // A plain loop started ten frames into the list cuts the chain, so 'appear' never
            // follows and the list's callback never runs.
            Run("SSUIWidgetWrap.PlayLoop(wnd, list, 'idle')");
            EngineHost.RunFrames(120);
            Assert.Equal(1, root.AnimationNo);
            Assert.DoesNotContain("again", (string)Lua("table.concat(log, ',')"));

            // A widget showing its own preview prefab plays a list through too.
            Run(@"preview = GameWindowWrap.GetControlByKey(wnd, 'Preview')
                SSUIWidgetWrap.PlayListOnce(wnd, preview, { 'idle', 'idle' }, function() previewDone = true end)");
            // The Preview widget plays 'idle' twice from its own prefab, 30 animation frames or 60
            // game frames, and 70 frames leave room for the callback.
            EngineHost.RunFrames(70);
            Assert.Equal(true, Lua("previewDone"));
        }

        [Fact]
        public void SpriteStudio_TexturesAndShadersAreReplacedOnCopies()
        {
            Script_SpriteStudio_PartsRoot root = ShowStar("fx");
            Material[] before = root.TableMaterial;

            // "fx_fire_01" drops its last part: "fx_fire". The shared material is copied.
            Run("SSUIWidgetWrap.ReplaceTextures(wnd, fx, { { name = 'FX_Fire', assetRef = starRef, texName = 'fire_b' } })");
            Material fire = root.TableMaterial[0];
            Assert.NotSame(before[0], fire);
            Assert.Equal("fire_b", fire.mainTexture.name);
            Assert.Equal("fire_a", before[0].mainTexture.name);
            Assert.Same(before[1], root.TableMaterial[1]);
            // After a texture replacement, the widget's draw manager has DepressMeshCache set.
            Assert.True(GameWindow.GetObject(Convert.ToInt32(Lua("fx"))).GetComponent<SSUIWidget>().DrawManagerView.DepressMeshCache);

            // Shaders: the copy is changed in place, the shared glow material is copied.
            Run("SSUIWidgetWrap.ReplaceAllShaders(wnd, fx, 'Custom/Gray')");
            // Index 0 is already a copy, so it keeps its identity and only its shader changes.
            // Index 1 was still the shared material, so it is copied, and before[1] keeps
            // "Custom/SS".
            Assert.Same(fire, root.TableMaterial[0]);
            Assert.Equal("Custom/Gray", fire.shader.name);
            Assert.Equal("Custom/Gray", root.TableMaterial[1].shader.name);
            Assert.Equal("Custom/SS", before[1].shader.name);

            // A lost (null) material is passed over by both replacements; the others are still swapped.
            root.TableMaterial = new[] { null, before[1] };
            // "fx_glow_01" loses its last part and matches 'fx_glow'.
            Run("SSUIWidgetWrap.ReplaceTextures(wnd, fx, { { name = 'fx_glow', assetRef = starRef, texName = 'fire_b' } })");
            Assert.Null(root.TableMaterial[0]);
            Assert.Equal("fire_b", root.TableMaterial[1].mainTexture.name);
            Run("SSUIWidgetWrap.ReplaceAllShaders(wnd, fx, 'Custom/Gray')");
            Assert.Null(root.TableMaterial[0]);
            Assert.Equal("Custom/Gray", root.TableMaterial[1].shader.name);
        }

        [Fact]
        public void SpriteStudio_PooledRootsGoBackToThePoolUnlessMeshCacheIsDepressed()
        {
            Script_SpriteStudio_PartsRoot first = ShowStar("pool");
            // A widget that has an SS set answers GetSS with something other than -1; once cleared
            // it answers -1.
            Assert.NotEqual(-1.0, Number("SSUIWidgetWrap.GetSS(wnd, pool)"));
            Run("names = SSUIWidgetWrap.GetNameObjectMap(wnd, pool)");
            // The name map gives a window handle for each named child of the root, here "head".
            Assert.Same(first.transform.Find("head").gameObject, GameWindow.GetObject(Convert.ToInt32(Lua("names.head"))));

            // Cleared, the root waits in the pool and is the next one handed out.
            Run("SSUIWidgetWrap.Clear(wnd, pool)");
            EngineHost.RunFrame();
            // Unity's overloaded == makes destroyed objects compare equal to null. Not null here
            // means the root was kept, parked under the pool root.
            Assert.True(first != null);
            Assert.Same(AppMain.Instance.InstancePoolRoot.transform, first.transform.parent);
            Assert.Equal(-1.0, Number("SSUIWidgetWrap.GetSS(wnd, pool)"));
            Run("SSUIWidgetWrap.SetSS(wnd, pool, starRef, 'star')");
            var widget = GameWindow.GetObject(Convert.ToInt32(Lua("pool"))).GetComponent<SSUIWidget>();
            // The next SetSS of the same prefab gets back the exact root that was pooled.
            Assert.Same(first, widget.PartsRoot);

            // Without pooling it is destroyed.
            Run("SSUIWidgetWrap.SetDepressMeshCache(wnd, pool) SSUIWidgetWrap.Clear(wnd, pool)");
            EngineHost.RunFrame();
            // With the mesh cache depressed, Clear destroys the root, and Unity's == null reports
            // it as destroyed.
            Assert.True(first == null);
        }

        [Fact]
        public void SpriteStudio_AsyncLoadCallsLuaBackAlsoWhenThePrefabIsMissing()
        {
            // A play asked for while loading starts once the root is there.
            Run(@"async = SSUIWidgetWrap.CreateAsChild(wnd, stage, 'async')
                SSUIWidgetWrap.AsyncLoadAndSetSS(wnd, async, 'uiss/star', 'star', function() ready = 1 end)
                SSUIWidgetWrap.PlayOnce(wnd, async, 'appear', function(interrupted) ended = interrupted end)");
            Assert.True(RunFor("ready ~= nil"));
            Assert.Equal(true, Lua("SSUIWidgetWrap.IsPlaying(wnd, async)"));

            // 'nothing' is not a prefab in the bundle, and the callback must still run.
            Run("ready = nil SSUIWidgetWrap.AsyncLoadAndSetSS(wnd, async, 'uiss/star', 'nothing', function() ready = 2 end)");
            Assert.True(RunFor("ready ~= nil", 5));
            Assert.Equal(2.0, Number("ready"));
            Assert.Equal(false, Lua("SSUIWidgetWrap.IsPlaying(wnd, async)"));
            // Setting a missing prefab ends the play that was running, and its callback gets true.
            Assert.Equal(true, Lua("ended"));

            // The new family: the same with Script_SpriteStudio_Root.
            Run(@"nova = SSNewUIWidgetWrap.CreateAsChild(wnd, stage, 'nova') ready = nil
                SSNewUIWidgetWrap.AsyncLoadAndSetSS(wnd, nova, 'uiss/nova', 'none', function() ready = 3 end)");
            // The Script_SpriteStudio_Root family also calls back when the prefab 'none' is
            // missing.
            Assert.True(RunFor("ready ~= nil", 5));

            // Bundles no other test loads, so the plays wait for the download; each ends once, uncut.
            Run(@"ends = {} ready = 0
                late = SSUIWidgetWrap.CreateAsChild(wnd, stage, 'late')
                SSUIWidgetWrap.AsyncLoadAndSetSS(wnd, late, 'uiss/late', 'late', function() ready = ready + 1 end)
                SSUIWidgetWrap.PlayOnce(wnd, late, 'idle', function(cut) ends[#ends + 1] = 'old:' .. tostring(cut) end)
                latenova = SSNewUIWidgetWrap.CreateAsChild(wnd, stage, 'latenova')
                SSNewUIWidgetWrap.AsyncLoadAndSetSS(wnd, latenova, 'uiss/latenova', 'latenova', function() ready = ready + 1 end)
                SSNewUIWidgetWrap.PlayOnce(wnd, latenova, 'shine', function(cut) ends[#ends + 1] = 'new:' .. tostring(cut) end)");
            // The play for 'late' is not running yet because its bundle is still downloading.
            Assert.Equal(false, Lua("SSUIWidgetWrap.IsPlaying(wnd, late)"));
            Assert.True(RunFor("ready == 2"));
            var late = GameWindow.GetObject(Convert.ToInt32(Lua("late"))).GetComponent<SSUIWidget>();
            // Once the load is done, each root draws through its widget's draw manager, in both
            // families.
            Assert.Same(late.DrawManagerView, late.PartsRoot.DrawManagerView);
            var latenova = GameWindow.GetObject(Convert.ToInt32(Lua("latenova"))).GetComponent<SpriteStudioNew.SSNewUIWidget>();
            Assert.Same(latenova.DrawManagerView, latenova.Root.InstanceManagerDraw);
            Assert.Equal(true, Lua("SSUIWidgetWrap.IsPlaying(wnd, late)"));
            Assert.Equal(true, Lua("SSNewUIWidgetWrap.IsPlaying(wnd, latenova)"));
            // Each animation is 15 frames at 30 fps, which is 30 game frames, so 40 frames let
            // both end.
            EngineHost.RunFrames(40);
            // The two families' callbacks can run in either order, so the log is sorted before it
            // is compared.
            Assert.Equal("new:false,old:false", Run("table.sort(ends) return table.concat(ends, ',')"));
        }

        [Fact]
        public void SpriteStudioNew_LuaPlaysAndReplacesTextures()
        {
            Run(@"AssetManager.AsyncLoadAssetBundle('uiss/nova', function(r) r:ManualGrab() novaRef = r end)");
            Assert.True(RunFor("novaRef ~= nil"));
            Run(@"log = {}
                shine = SSNewUIWidgetWrap.CreateAsChild(wnd, stage, 'shine')
                SSNewUIWidgetWrap.SetSSAndPlayOnce(wnd, shine, novaRef, 'nova', 'shine', function(interrupted) log[#log + 1] = 'end:' .. tostring(interrupted) end)
                SSNewUIWidgetWrap.SetCallBack(wnd, shine, { flash = function() log[#log + 1] = 'flash' end })");
            // 'shine' is 15 frames at 30 fps, which is 30 game frames. The user data "flash" fires
            // at frame 3 and the end comes after it.
            EngineHost.RunFrames(32);
            Assert.Equal("flash,end:false", Lua("table.concat(log, ',')"));

            var root = GameWindow.GetObject(Convert.ToInt32(Lua("shine"))).GetComponent<SpriteStudioNew.SSNewUIWidget>().Root;
            Material shared = root.TableMaterial[0];
            // 'NOVA' matches "nova_01" without regard to case. The materials that are changed are
            // copies, so the shared nova_01 keeps a null texture.
            Run("SSNewUIWidgetWrap.ReplaceTextures(wnd, shine, { { name = 'NOVA', assetRef = novaRef, texName = 'glow' } })");
            Assert.Equal("glow", root.TableMaterial[1].mainTexture.name);
            Assert.Null(shared.mainTexture);
            Run("SSNewUIWidgetWrap.ReplaceRootShaders(wnd, shine, 'Custom/Gray')");
            // The shader is swapped on a copy, and the shared material keeps "Custom/SS".
            Assert.Equal("Custom/Gray", root.TableMaterial[3].shader.name);
            Assert.Equal("Custom/SS", shared.shader.name);

            // A widget showing its own preview prefab: a new play cuts the old one, and the next
            // plays still run.
            Run(@"log = {} pnova = GameWindowWrap.GetControlByKey(wnd, 'PreviewNova')
                SSNewUIWidgetWrap.PlayOnce(wnd, pnova, 'shine', function(cut) log[#log + 1] = 'first:' .. tostring(cut) end)
                SSNewUIWidgetWrap.PlayOnce(wnd, pnova, 'shine', function(cut) log[#log + 1] = 'second:' .. tostring(cut) end)");
            EngineHost.RunFrames(32);
            // The third play starts after the second has run to its end, and it too ends uncut.
            Run("SSNewUIWidgetWrap.PlayOnce(wnd, pnova, 'shine', function(cut) log[#log + 1] = 'third:' .. tostring(cut) end)");
            EngineHost.RunFrames(32);
            Assert.Equal("first:true,second:false,third:false", Lua("table.concat(log, ',')"));
        }

        [Fact]
        public void Render_LuaBuildsASceneWithMeshCameraRayCastsAndSS()
        {
            Run(@"AssetManager.AsyncLoadAssetBundle('uiss/star', function(r) r:ManualGrab() sceneStar = r end)");
            Assert.True(RunFor("sceneStar ~= nil"));
            // Camera and box both use layer 17, and the ray-cast mask 2 ^ 17 selects only that
            // layer. The box is a clone of the window's inactive Quad, set on a quad mesh whose
            // vertex 3 is then moved to (2, −1, 0).
            Run(@"scene = RenderWrap.CreateObject('scene3d')
                cam = RenderWrap.CreateAsChild(scene, 'cam', 17)
                RenderWrap.AddType(cam, 'UnityEngine.Camera')
                RenderWrap.SetCamera(cam, 60, 0.1, 100, 1, 2)
                RenderWrap.SetPosition(cam, { x = 0, y = 0, z = -10 })
                box = RenderWrap.CloneWidget(wnd, GameWindowWrap.GetControlByKey(wnd, 'Quad'), scene, true)
                RenderWrap.SetLayer(box, 17)
                RenderWrap.CreateQuadMesh(box, { x = -1, y = -1, z = 0 }, { x = -1, y = 1, z = 0 }, { x = 1, y = 1, z = 0 }, { x = 1, y = -1, z = 0 },
                    { x = 0, y = 0, z = 0 }, { x = 0, y = 1, z = 0 }, { x = 1, y = 1, z = 0 }, { x = 1, y = 0, z = 0 })
                RenderWrap.SetMeshVert(box, { x = 2, y = -1, z = 0 }, 3)
                RenderWrap.SetTexture(box, sceneStar, 'fire_a')
                RenderWrap.SetColor(box, 1, 0.5, 0, 1)
                RenderWrap.CreateBoxCollider(box)
                RenderWrap.SetBoxColliderSize(box, { x = 2, y = 2, z = 0.1 })
                RenderWrap.SetScale(box, { x = 2, y = 3, z = 1 })
                hits = {}
                RenderWrap.SetCameraRayCast(cam, function(h, p) hits[#hits + 1] = h end, 2 ^ 17)
                frames = 0
                RenderWrap.SetUpdateCallBack(box, function() frames = frames + 1 end)");
            GameObject box = GameScene.GetObject(Convert.ToInt32(Lua("box")));
            Mesh mesh = box.GetComponent<MeshFilter>().mesh;
            Assert.Equal(new Vector3(2, -1, 0), mesh.vertices[3]);
            // The quad is built as the two triangles 0-1-2 and 0-2-3.
            Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, mesh.triangles);
            Material material = box.GetComponent<MeshRenderer>().material;
            Assert.Equal("fire_a", material.mainTexture.name);
            // Texture and colour went onto the clone's own material, so the window Quad's shared
            // material still has no texture.
            Assert.Null(GameWindow.GetObject(Convert.ToInt32(Lua("GameWindowWrap.GetControlByKey(wnd, 'Quad')"))).GetComponent<MeshRenderer>().sharedMaterial.mainTexture);
            Assert.Equal(new Color(1, 0.5f, 0, 1), material.GetColor("_Color"));
            Assert.Equal(2.0, Number("RenderWrap.GetScale(box).x"));
            Assert.Equal(3.0, Number("RenderWrap.GetScale(box).y"));
            Assert.Equal(Convert.ToDouble(Lua("scene")), Number("RenderWrap.GetParent(box)"));

            // A press at the middle of the screen hits the box; the update hook runs each frame.
            var centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
            // The mouse is held down for one frame over the screen centre, where the box lies in
            // front of the camera, and then released.
            Input.SetMouse(centre, true);
            EngineHost.RunFrame();
            Input.SetMouse(centre, false);
            EngineHost.RunFrames(2);
            Assert.Equal(Lua("box"), Lua("hits[1]"));
            Assert.Equal(1.0, Number("#hits"));
            // The update hook was set before the three frames that ran, and it has run once in
            // each of them.
            Assert.Equal(3.0, Number("frames"));
            Run("RenderWrap.RemoveUpdateCallback(box)");
            EngineHost.RunFrames(2);
            // The count is read after removal and two frames, and it must not change over two
            // more.
            double frames = Number("frames");
            EngineHost.RunFrames(2);
            Assert.Equal(frames, Number("frames"));

            // A SpriteStudio animation on a scene object.
            Run(@"fx = RenderWrap.CreateAsChild(scene, 'fx', 17)
                fxOk = RenderWrap.SetSS(fx, sceneStar, 'star')
                RenderWrap.PlayOnce(fx, 'idle', function(interrupted) fxEnd = interrupted end)");
            Assert.Equal(true, Lua("fxOk"));
            // 'idle' lasts 30 game frames, and the end callback reports false because nothing cut
            // it.
            EngineHost.RunFrames(32);
            Assert.Equal(false, Lua("fxEnd"));

            // Destroyed, the handle no longer answers.
            Run("RenderWrap.DestroyGameObject(box)");
            EngineHost.RunFrame();
            // Unity's == null reports the destroyed object. After that, GetScale of the stale
            // handle answers 0.
            Assert.True(box == null);
            Assert.Equal(0.0, Number("RenderWrap.GetScale(box).x"));
        }

        [Fact]
        public void CameraBackground_PlaysEachOfThePhonesCamerasOnAWindowTexture()
        {
            LoadSounds();
            // PlaySE finds the shutter sound in the UI bundle, so sound/se is set as that bundle
            // first.
            Run(@"AudioManager.SetUIAssetBundle(_G['sound/se'])
                viewfinder = GameWindowWrap.GetControlByKey(wnd, 'Viewfinder')
                CameraBackgroundWrap.CheckPermission(function(granted) camGranted = granted end)
                CameraBackgroundWrap.PlayCamera(wnd, viewfinder)
                CameraBackgroundWrap.PlaySE()");
            var texture = GameWindow.GetObject(Convert.ToInt32(Lua("viewfinder"))).GetComponent<UITexture>();
            var first = (WebCamTexture)texture.mainTexture;
            Assert.Equal(true, Lua("camGranted"));
            // Two cameras are reported, which lets SwitchCamera change to a different device
            // below.
            Assert.Equal(2.0, Number("CameraBackgroundWrap.DevicesCount()"));
            Assert.Equal(true, Lua("CameraBackgroundWrap.IsInit(wnd, viewfinder)"));
            Assert.Contains(Sources(), s => s.isPlaying && s.clip.name == CameraBackgroundWrap.ShutterSoundName);

            // Switching stops the playing camera and plays the other one on the same texture.
            Run("CameraBackgroundWrap.SwitchCamera(wnd, viewfinder)");
            var other = (WebCamTexture)texture.mainTexture;
            Assert.False(first.isPlaying);
            Assert.NotEqual(first.deviceName, other.deviceName);
            Assert.Equal(true, Lua("CameraBackgroundWrap.IsInit(wnd, viewfinder)"));

            Run("CameraBackgroundWrap.StopCamera(wnd, viewfinder)");
            Assert.False(other.isPlaying);
            Assert.Equal(false, Lua("CameraBackgroundWrap.IsInit(wnd, viewfinder)"));
            // After StopCamera the texture is cleared and IsInit reports false.
            Assert.Null(texture.mainTexture);
        }

        [Fact]
        public void Physics2D_LuaHearsTriggersAndCollisionsOfWindowBodies()
        {
            // A second window with its own Floor, Zone and Ball is opened, and the test waits
            // until it is shown.
            Run(@"physWin = {} function physWin:__OnNativeShow(h) self.shown = h end
                phys = GameWindowWrap.AsyncShowWindow('wnd/physics', 'physics', physWin, false)");
            Assert.True(RunFor("physWin.shown ~= nil"));
            // 'Ball/Paw' reaches the collider nested under Ball. Each callback gets the name of
            // the other object.
            Run(@"log = {}
                local function key(k) return GameWindowWrap.GetControlByKey(phys, k) end
                ball, paw, floor, zone = key('Ball'), key('Ball/Paw'), key('Floor'), key('Zone')
                Collider2DWrap.SetOnTriggerEnter(phys, ball, function(name) log[#log + 1] = 'ball in ' .. name end)
                Collider2DWrap.SetOnTriggerExit(phys, zone, function(name) log[#log + 1] = name .. ' out of zone' end)
                Collider2DWrap.SetOnCollisionEnter(phys, floor, function(name) log[#log + 1] = name .. ' hits floor' end)
                Collider2DWrap.SetOnCollisionEnter(phys, paw, function(name) log[#log + 1] = 'paw hits ' .. name end)
                ColliderWrap.SetSphereRadius(phys, ball, 12)");
            Assert.Equal(12.0, Number("ColliderWrap.GetSphereRadius(phys, ball)"));
            Assert.Equal(400.0, Number("ColliderWrap.GetBoxSize(phys, floor).x"));

            // The ball falls 100 units a second (in the window's space).
            GameObject ball = GameWindow.GetObject(Convert.ToInt32(Lua("ball")));
            // The velocity is given in world units, so 100 window units per second is scaled by
            // the ball's world scale.
            float speed = 100f * ball.transform.lossyScale.y;
            Run("RigidBody2D.SetVelocity(phys, ball, { x = 0, y = " + (-speed).ToString("R") + " })");
            Assert.Equal(-speed, Number("UIRigidBody2DWrap.GetVelocity(phys, ball).y"), 4);
            // In 0.5 s the ball falls about 50 units, into Zone (y −55 to −45) but not yet down to
            // the Floor top at −90.
            EngineHost.RunFrames(30);
            Assert.Equal("ball in Zone", Lua("table.concat(log, ',')"));
            EngineHost.RunFrames(30);
            // Several contacts come in the same frames in no fixed order, so the log is sorted
            // first.
            Run("table.sort(log)");
            // The paw, as a child of the ball, touches the floor and leaves the zone too, and each
            // of those events reaches the callbacks set on the floor and the zone.
            Assert.Equal("Ball hits floor,Ball out of zone,Paw hits floor,Paw out of zone,ball in Zone,paw hits Floor", Lua("table.concat(log, ',')"));

            // Cleared, neither the ball nor its paw tells Lua any more.
            Run("Collider2DWrap.ClearAllEvent(phys, ball) RigidBody2D.SetVelocity(phys, ball, { x = 0, y = 0 })");
            EngineHost.RunFrame();
            // After one frame, no Collider2DEventBase component is left on the ball or on its
            // child paw.
            Assert.Empty(ball.GetComponentsInChildren<Collider2DEventBase>());
        }
    }
}
