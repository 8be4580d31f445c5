/*
 * Sets up one booted game for the media tests. The static Files table maps data-folder paths to
 * their contents: WAV bytes from Wav, PNG bytes, JSON prefabs and materials, Live2D model data and
 * an archive blob. The constructor writes every entry through Write and then calls Start. Inside
 * Start's callback, Lua opens the 'wnd/media' window, waits until it is shown, and stores the
 * window handle in the Lua global wnd and its Stage control in stage. Tests using this fixture
 * depend on those two globals and on the paths in Files. Archive builds the archive blob used for
 * the voice bundle, and tests also call it directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// One boot of the game with a data folder holding the media bundles the tests load, and the
    /// window the widgets go into.
    /// </summary>
    public sealed class MediaGame : GameFixture
    {
        /// <summary>
        /// The files are written before Start is called, so the window prefab and bundles already
        /// exist when the booted game and the Lua in the Start callback ask for them.
        /// </summary>
        public MediaGame()
        {
            // Values are either byte arrays (sounds, images, archives) or strings (JSON and motion
            // text), and both go to Write unchanged.
            foreach (KeyValuePair<string, object> file in Files)
            {
                Write(file.Key, file.Value);
            }
            // The window is opened as the game's Lua opens its windows.
            Start(() =>
            {
                // The Lua table media receives the window's show callback, which stores the handle
                // it is given in media.shown. The window's handle goes into the global wnd, which
                // every test passes back to the wrapper functions.
                Run("media = {} function media:__OnNativeShow(h) self.shown = h end wnd = GameWindowWrap.AsyncShowWindow('wnd/media', 'media', media, false)");
                // Opening the window is asynchronous, so the fixture waits on media.shown before
                // looking up controls. If RunFor returns false, the fixture fails with "no
                // window".
                Assert.True(RunFor("media.shown ~= nil"), "no window");
                // Tests create their Live2D, SpriteStudio and other widgets as children of this
                // Stage control, so it is looked up once here and kept as a Lua global.
                Run("stage = GameWindowWrap.GetControlByKey(wnd, 'Stage')");
            });
        }

        /// <summary>
        /// These bytes are shared by every .png entry in Files. The field is declared above Files
        /// because static initializers run in textual order, and Files reads it.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");

        /// <summary>
        /// This prefab is stored under two paths: wnd/media/late.prefab, which the Preview widget
        /// loads through "asset:late", and the uiss/late bundle. Its single "idle" animation covers
        /// frames 0 to 14, which is 15 frames or 0.5 s at 30 fps.
        /// </summary>
        private const string LatePrefab = @"{ ""name"": ""late"", ""components"": [ { ""type"": ""Script_SpriteStudio_PartsRoot"", ""fields"": {
                ""ListInformationPlay"": [ { ""Name"": ""idle"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 14 } ] } } ] }";

        /// <summary>
        /// This is the same layout as LatePrefab, but for the Script_SpriteStudio_Root family with
        /// a "shine" animation. It is used by PreviewNova and by the uiss/latenova bundle.
        /// </summary>
        private const string LateNovaPrefab = @"{ ""name"": ""latenova"", ""components"": [ { ""type"": ""Script_SpriteStudio_Root"", ""fields"": {
                ""ListInformationPlay"": [ { ""Name"": ""shine"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 14 } ] } } ] }";

        /// <summary>
        /// Three entries, of which the middle one has an empty body. The field is public so tests
        /// can check the extracted files and their CRC against these exact bytes. It must be
        /// declared before Files, which reads it during static initialization.
        /// </summary>
        public static readonly byte[] VoiceArchive = Archive(new[] { "Hello.wav", "empty.wav", "bye.wav" }, new[] { Wav(1.5), new byte[0], Wav(0.8) });

        /// <summary>
        /// The data folder's files beside the server stand-in's: one bundle per folder.
        /// </summary>
        private static readonly Dictionary<string, object> Files = new Dictionary<string, object>
        {
            { "sound/se/click.wav", Wav(0.5) },
            { "sound/se/Bell.wav", Wav(1.0) },
            { "sound/se/camera_shutter.wav", Wav(0.3) },
            { "sound/bgm/title.wav", Wav(3.0) },
            { "sound/bgm/battle.wav", Wav(2.0) },
            { "superpowered/voice/voice.bytes", VoiceArchive },
            { "wnd/media/media.prefab", @"{ ""name"": ""media"", ""components"": [ { ""type"": ""UIPanel"" } ], ""children"": [ { ""name"": ""Stage"" }, { ""name"": ""Viewfinder"", ""components"": [ { ""type"": ""UITexture"" } ] },
                { ""name"": ""Quick"", ""components"": [ { ""type"": ""SSQuickTexture"", ""fields"": { ""width"": 200, ""height"": 100, ""TargetSSWidgetList"": [""QuickStar""] } } ] },
                { ""name"": ""QuickStar"", ""components"": [ { ""type"": ""SSUIWidget"" } ] },
                { ""name"": ""Preview"", ""components"": [ { ""type"": ""SSUIWidget"", ""fields"": { ""ResSS"": ""asset:late"" } } ] },
                { ""name"": ""PreviewNova"", ""components"": [ { ""type"": ""SSNewUIWidget"", ""fields"": { ""ResSS"": ""asset:latenova"" } } ] },
                { ""name"": ""Quad"", ""active"": false, ""components"": [ { ""type"": ""MeshFilter"" }, { ""type"": ""MeshRenderer"", ""fields"": { ""sharedMaterial"": ""quad"" } } ] } ] }" },
            { "wnd/media/quad.mat", "{ \"shader\": \"Custom/Scene\" }" },
            { "wnd/media/late.prefab", LatePrefab },
            { "wnd/media/latenova.prefab", LateNovaPrefab },
            { "wnd/physics/physics.prefab", @"{ ""name"": ""physics"", ""components"": [ { ""type"": ""UIPanel"" } ], ""children"": [
                { ""name"": ""Floor"", ""position"": [0, -100, 0], ""components"": [ { ""type"": ""BoxCollider2D"", ""fields"": { ""size"": [400, 20] } } ] },
                { ""name"": ""Zone"", ""position"": [0, -50, 0], ""components"": [ { ""type"": ""BoxCollider2D"", ""fields"": { ""size"": [400, 10], ""isTrigger"": true } } ] },
                { ""name"": ""Ball"", ""components"": [ { ""type"": ""Rigidbody2D"", ""fields"": { ""gravityScale"": 0 } }, { ""type"": ""CircleCollider2D"", ""fields"": { ""radius"": 10 } } ],
                    ""children"": [ { ""name"": ""Paw"", ""position"": [30, 0, 0], ""components"": [ { ""type"": ""CircleCollider2D"", ""fields"": { ""radius"": 5 } } ] } ] } ] }" },
            { "uiss/star/star.prefab", @"{ ""name"": ""star"", ""components"": [ { ""type"": ""Script_SpriteStudio_PartsRoot"", ""fields"": {
                ""ListInformationPlay"": [ { ""Name"": ""appear"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 29, ""Labels"": [ { ""Name"": ""loop"", ""Frame"": 10 } ],
                    ""UserData"": [ { ""Frame"": 5, ""Text"": ""se_tap\nshake"" } ] }, { ""Name"": ""idle"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 14 } ],
                ""TableMaterial"": [""fx_fire_01"", ""fx_glow_01""] } } ], ""children"": [ { ""name"": ""arm"" }, { ""name"": ""head"" } ] }" },
            { "uiss/star/fx_fire_01.mat", "{ \"shader\": \"Custom/SS\", \"mainTexture\": \"fire_a\" }" },
            { "uiss/star/fx_glow_01.mat", "{ \"shader\": \"Custom/SS\" }" },
            { "uiss/star/fire_a.png", Png },
            { "uiss/star/fire_b.png", Png },
            { "uiss/nova/nova.prefab", @"{ ""name"": ""nova"", ""components"": [ { ""type"": ""Script_SpriteStudio_Root"", ""fields"": {
                ""ListInformationPlay"": [ { ""Name"": ""shine"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 14, ""UserData"": [ { ""Frame"": 3, ""Text"": ""flash"" } ] } ],
                ""TableMaterial"": [""nova_01"", ""nova_01"", ""nova_01"", ""nova_01""] } } ] }" },
            { "uiss/nova/nova_01.mat", "{ \"shader\": \"Custom/SS\" }" },
            { "uiss/late/late.prefab", LatePrefab },
            { "uiss/latenova/latenova.prefab", LateNovaPrefab },
            { "uiss/nova/glow.png", Png },
            { "live2d/hiyori/model.moc.bytes", @"{ ""canvas"": [1000, 1000],
                ""params"": [ { ""id"": ""PARAM_EYE_L_OPEN"", ""default"": 1, ""min"": 0, ""max"": 1 }, { ""id"": ""PARAM_EYE_R_OPEN"", ""default"": 1, ""min"": 0, ""max"": 1 },
                    { ""id"": ""PARAM_MOUTH_OPEN_Y"", ""min"": 0, ""max"": 1 }, { ""id"": ""PARAM_ANGLE_X"", ""min"": -30, ""max"": 30 } ],
                ""drawData"": [ { ""id"": ""D_REF.HAIR"", ""box"": [100, 0, 800, 300] }, { ""id"": ""D_REF.FACE"", ""box"": [300, 200, 400, 300] },
                    { ""id"": ""D_REF.BODY"", ""box"": [250, 500, 500, 400] } ] }" },
            { "live2d/hiyori/texture_00.png", Png },
            { "live2d/hiyori/meta/config.model.json.bytes", @"{ ""model"": ""model.moc"", ""textures"": [""texture_00.png""], ""scale"": 20, ""position_y"": ""-30.5"",
                ""hitarea"": ""hit/hitarea.json"", ""motionfiles"": { ""tap_00"": ""motions/tap_00.mtn"" },
                ""motionlist"": { ""tap"": [""tap_00"", ""missing""] } }" },
            { "live2d/hiyori/meta/hitarea.json.bytes", @"[ { ""name"": ""Face"", ""id"": ""D_REF.FACE"" }, { ""name"": ""Hair"", ""id"": ""D_REF.HAIR"" }, { ""name"": ""Chest"", ""id"": ""D_REF.BODY"" } ]" },
            { "live2d/hiyori/motions/tap_00.mtn.bytes", "$fps=10\nPARAM_ANGLE_X=0,10,20,30,30,30,30,30,30,30\n" },
        };

        /// <summary>
        /// A SimpleArchive blob: version, data offset, entry count, the entries (name, start, end
        /// exclusive, crc, directory flag), then the bodies in entry order.
        /// </summary>
        public static byte[] Archive(string[] names, byte[][] bodies)
        {
            // The whole blob is built in memory: the header and every entry are written first,
            // then all the bodies.
            var output = new MemoryStream();
            // BinaryWriter writes integers little-endian and strings with a length prefix, so
            // readers must use the same encoding.
            var w = new BinaryWriter(output);
            // Version field, written as a 4-byte int.
            w.Write(1);
            // The data offset is written as an 8-byte long with the value zero.
            w.Write(0L);
            // The entry count comes from names; bodies is indexed in step with it, so it needs at
            // least as many elements.
            w.Write(names.Length);
            // Entry offsets are counted from the start of the body region, not from the start of
            // the blob. For body lengths a, 0 and b, the entries get (0, a), (a, a) and (a, a +
            // b), so an empty body gives start equal to end.
            long start = 0;
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(names[i]);
                w.Write(start);
                // The compound assignment writes the new running total as this entry's exclusive
                // end and also advances start for the next entry.
                w.Write(start += bodies[i].Length);
                // The CRC field is written as a 4-byte zero.
                w.Write(0u);
                // Every entry is written as a plain file, not a directory.
                w.Write(false);
            }
            // Bodies are appended in entry order with nothing between them, which is what makes
            // the offsets above line up.
            foreach (byte[] body in bodies)
            {
                w.Write(body);
            }
            // Flushing pushes any buffered bytes into the MemoryStream before they are copied out.
            w.Flush();
            return output.ToArray();
        }
    }
}
