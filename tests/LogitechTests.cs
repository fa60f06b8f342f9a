/*
 * Drives the Led and Arx wrappers against a Host test double. Each test checks the text the native
 * keyboard and Arx layers print, and the JSON each async call answers with. xUnit builds a new
 * test-class instance for every test, so each test gets its own Host, and changes such as an
 * uninstalled service do not carry over. Calls go through Host.Await, which takes a callback-style
 * method, or a lambda passing the callback x, and returns its JSON result for comparison with
 * Host.Success or Host.Error. Lighting and Arx calls work after init, and shutdown leaves the
 * wrapper needing init again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnevia.ODK.Common.DynamicApis.Logitech;
using IxneVia.BL.Interfaces.ODKv2;
using Newtonsoft.Json;
using ODKv2API;
using Xunit;

namespace Ixnevia.ODK.Tests
{
    public class LedTests : IDisposable
    {
        /// <summary>
        /// One Host per test instance, released by Dispose when the test ends.
        /// </summary>
        private readonly Host m_Host = new Host();

        public void Dispose() => m_Host.Dispose();

        /// <summary>
        /// Builds a Led on this test's Host from a JSON manifest string; the default {} supplies no
        /// settings.
        /// </summary>
        private Led NewLed(string i_Manifest = "{}") => new Led(i_Manifest, m_Host);

        [Fact]
        public void Init_LaunchesTheInstalledServiceAppliesLightingTypesAndThenAnswersAtOnce()
        {
            // LightingTypes [1,2] reaches the keyboard as a single target value, 3, as the
            // assertion below shows.
            var led = NewLed("{\"LightingTypes\":[1,2]}");
            var output = Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(led.init)));

            // Init must leave the service process running, which LogitechCommon checks directly
            // rather than through the wrapper.
            Assert.True(LogitechCommon.IsLgsRunning());
            Assert.Contains("keyboard: init\nkeyboard: target device 3\n", output);
            // A second init on the same Led prints nothing and still succeeds, so the SDK is set
            // up once per Led until shutdown.
            Assert.Equal("", Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(led.init))));
        }

        [Fact]
        public void Init_WithTheServiceNotInstalled_FailsWithUnknownError()
        {
            // With the service uninstalled, init fails with the generic message rather than an SDK
            // code.
            m_Host.Uninstall();

            Assert.Equal(Host.Error("Unknown error."), Host.Await(NewLed().init));
        }

        [Fact]
        public void WholeDeviceLighting_ReachesTheKeyboard()
        {
            var led = NewLed();
            Host.Await(led.init);

            // All calls run inside one capture so the printed lines can be compared as an ordered
            // sequence. Restore brings back 10 20 30 from the save, not the 0 0 100 set just
            // before it.
            var output = Host.NativeOutput(() =>
            {
                // Type 4 is passed as a raw cast, and the keyboard echoes it as target device 4.
                Assert.Equal(Host.Success, Host.Await(x => led.setTargetDevice(new[] { (LogitechDeviceLightingType)4 }, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.setLighting(10, 20, 30, x)));
                Assert.Equal(Host.Success, Host.Await(led.saveCurrentLighting));
                Assert.Equal(Host.Success, Host.Await(x => led.setLighting(0, 0, 100, x)));
                Assert.Equal(Host.Success, Host.Await(led.restoreLighting));
                // Flash and pulse take a colour, then a duration, then an interval in ms, as the
                // expected lines show (500 ms every 100 ms).
                Assert.Equal(Host.Success, Host.Await(x => led.flashLighting(100, 0, 0, 500, 100, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.pulseLighting(0, 100, 0, 400, 200, x)));
                Assert.Equal(Host.Success, Host.Await(led.stopEffects));
            });

            // Trim drops surrounding newlines so Split('\n') yields one entry per native call,
            // with no empty entry at either end.
            Assert.Equal(new[]
            {
                "keyboard: target device 4",
                "keyboard: colour 10 20 30",
                "keyboard: saved colour 10 20 30",
                "keyboard: colour 0 0 100",
                "keyboard: restored colour 10 20 30",
                "keyboard: effect flash 100 0 0 for 500 ms every 100 ms",
                "keyboard: effect pulse 0 100 0 for 400 ms every 200 ms",
                "keyboard: effect none"
            }, output.Trim().Split('\n'));
        }

        [Fact]
        public void SetTargetDevice_WithNoTypes_Fails()
        {
            // An empty type array is refused with its own message, even on a Led that was never
            // initialised.
            Assert.Equal(Host.Error("No device types supplied."), Host.Await(x => NewLed().setTargetDevice(new LogitechDeviceLightingType[0], x)));
        }

        [Fact]
        public void SetLightingFromBitmap_TakesOnlyAFullFrame()
        {
            var led = NewLed();
            Host.Await(led.init);
            // A full frame is LOGI_LED_BITMAP_SIZE bytes. The output shows 504, which is 21x6 keys
            // at 4 BGRA bytes each. Byte 0 is the blue of the first key, so 7 prints as B.
            var frame = new byte[LedHelper.LOGI_LED_BITMAP_SIZE];
            frame[0] = 7;

            var output = Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(x => led.setLightingFromBitmap(frame, x))));

            Assert.Contains("frame of 504 bytes, first key BGRA 7 0 0 0", output);
            // 503 bytes, one short of a frame, is refused with the 21x6 message.
            Assert.Equal(Host.Error("Invalid image supplied. Please supply a 21x6 image."), Host.Await(x => led.setLightingFromBitmap(new byte[503], x)));
        }

        [Fact]
        public void PerKeyLighting_ReachesTheKeyboard()
        {
            var led = NewLed();
            Host.Await(led.init);
            // 0x1E is cast straight to a key name and prints as 30. The other codes also print in
            // decimal: 0x10 as 16, 0x14 as 20, 0x0C as 12.
            var key = (KeyboardNames)0x1E;

            var output = Host.NativeOutput(() =>
            {
                Assert.Equal(Host.Success, Host.Await(x => led.setLightingForKeyWithScanCode(0x10, 1, 2, 3, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.setLightingForKeyWithHidCode(0x14, 4, 5, 6, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.setLightingForKeyWithQuartzCode(0x0C, 7, 8, 9, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.setLightingForKeyWithKeyName(key, 10, 0, 0, x)));
                // Save and restore work per key: restore brings back 10 0 0, not the 0 10 0 set in
                // between.
                Assert.Equal(Host.Success, Host.Await(x => led.saveLightingForKey(key, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.setLightingForKeyWithKeyName(key, 0, 10, 0, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.restoreLightingForKey(key, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.flashSingleKey(key, 1, 1, 1, 300, 100, x)));
                // pulseSingleKey takes a start colour, an end colour, a duration, an interval and
                // a flag; with true the output reports the pulse as endless.
                Assert.Equal(Host.Success, Host.Await(x => led.pulseSingleKey(key, 1, 2, 3, 4, 5, 6, 700, true, x)));
                Assert.Equal(Host.Success, Host.Await(x => led.stopEffectsOnKey(key, x)));
            });

            Assert.Equal(new[]
            {
                "keyboard: key scan 16 colour 1 2 3",
                "keyboard: key hid 20 colour 4 5 6",
                "keyboard: key quartz 12 colour 7 8 9",
                "keyboard: key name 30 colour 10 0 0",
                "keyboard: key name 30 saved colour 10 0 0",
                "keyboard: key name 30 colour 0 10 0",
                "keyboard: key name 30 restored colour 10 0 0",
                "keyboard: effect key name 30 flash 1 1 1 for 300 ms every 100 ms",
                "keyboard: effect key name 30 pulse 1 2 3 to 4 5 6 for 700 ms, endless",
                "keyboard: effect key name 30 stopped"
            }, output.Trim().Split('\n'));
        }

        [Fact]
        public void Shutdown_RefusesCallsUntilTheNextInitInitsTheSdkAgain()
        {
            var led = NewLed();
            Host.Await(led.init);
            // shutdown is synchronous and takes no callback, unlike the other calls.
            led.shutdown();

            // After shutdown, calls fail with the generic error instead of reaching the keyboard.
            Assert.Equal(Host.Error("Unknown error."), Host.Await(x => led.setLighting(1, 1, 1, x)));
            // The next init prints keyboard: init again, so the SDK is set up afresh, unlike the
            // repeated init in the first test.
            Assert.Contains("keyboard: init", Host.NativeOutput(() => Host.Await(led.init)));
            Assert.Equal(Host.Success, Host.Await(x => led.setLighting(1, 1, 1, x)));
        }
    }

    public class ArxTests : IDisposable
    {
        private readonly Host m_Host = new Host();
        /// <summary>
        /// A unique temp folder per test keeps runs apart. It holds index.html and images/logo.png
        /// for the publish tests.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "arx-" + Guid.NewGuid());

        public ArxTests()
        {
            Directory.CreateDirectory(Path.Combine(m_Folder, "images"));
            File.WriteAllText(Path.Combine(m_Folder, "index.html"), "<p id=\"score\"></p>");
            File.WriteAllBytes(Path.Combine(m_Folder, "images", "logo.png"), new byte[10]);
        }

        public void Dispose()
        {
            m_Host.Dispose();
            // Recursive delete also removes anything a test saved there, such as the icon.
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// Unlike NewLed, the manifest is an anonymous object serialised to JSON, so property names
        /// such as AppFolder and AppIcon become the manifest keys.
        /// </summary>
        private Arx NewArx(object i_Manifest) => new Arx(JsonConvert.SerializeObject(i_Manifest), m_Host);

        /// <summary>
        /// Most Arx tests need an initialised wrapper; init with an app id and a display name must
        /// succeed first.
        /// </summary>
        private Arx InitArx(object i_Manifest)
        {
            var arx = NewArx(i_Manifest);
            Assert.Equal(Host.Success, Host.Await(x => arx.init("com.example.app", "Example", x)));
            return arx;
        }

        [Fact]
        public void Init_GivesTheAppIconToTheSdkAndPassesOnDeviceEvents()
        {
            // A real 20x10 PNG is saved so the AppIcon path in the manifest points at a readable
            // image.
            var icon = Path.Combine(m_Folder, "icon.png");
            using (var bitmap = new System.Drawing.Bitmap(20, 10))
            {
                bitmap.Save(icon, System.Drawing.Imaging.ImageFormat.Png);
            }
            var arx = NewArx(new { AppIcon = icon });
            var events = new List<ArxEventData>();
            // onEvent hands out a plain object; the cast shows Arx events arrive as ArxEventData.
            arx.onEvent += x => events.Add((ArxEventData)x);

            var output = Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(x => arx.init("com.example.app", "Example", x))));

            Assert.Contains("arx: init com.example.app \"Example\", icon of 82944 bytes", output);
            // Init raises two events in order, a device arrival and then focus, each given as its
            // type and value strings.
            Assert.Equal(new[] { "LOGI_ARX_EVENT_MOBILEDEVICE_ARRIVAL LOGI_ARX_DEVICETYPE_ANDROID_NORMAL", "LOGI_ARX_EVENT_FOCUS_ACTIVE LOGI_ARX_ORIENTATION_LANDSCAPE" },
                events.Select(x => x.EventTypeString + " " + x.EventValueString));
        }

        [Fact]
        public void Init_WithTheServiceNotInstalled_GivesTheSdkErrorCode()
        {
            m_Host.Uninstall();

            var result = Host.Await(x => NewArx(new { }).init("com.example.app", "Example", x));

            // The error field carries the SDK's last error code, read back through ArxHelper after
            // the failed init, so the test need not know its value.
            Assert.Equal(JsonConvert.SerializeObject(new { status = "error", error = ArxHelper.LogiArxGetLastError() }), result);
        }

        [Fact]
        public void PublishApp_AddsEveryFileOfTheAppFolderAndSetsTheIndex()
        {
            var arx = InitArx(new { AppFolder = m_Folder });

            var output = Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(x => arx.publishApp("index.html", x))));

            // Files are added under bare names (logo.png, not images/logo.png), so the subfolder
            // is walked but its names are flattened; the index line counts both files.
            Assert.Contains($"arx: file index.html from {m_Folder}/index.html", output);
            Assert.Contains($"arx: file logo.png from {m_Folder}/images/logo.png", output);
            Assert.Contains("arx: index index.html of 2 files", output);
        }

        [Fact]
        public void PublishApp_WithoutAnExistingAppFolder_Fails()
        {
            // Neither Arx is initialised. A missing AppFolder key and a path that does not exist
            // are reported with different messages.
            Assert.Equal(Host.Error("Arx app folder not specific in app's manifest or is empty."), Host.Await(NewArx(new { }).publishApp));
            Assert.Equal(Host.Error("Could not find arx app folder: /no/such/folder"), Host.Await(NewArx(new { AppFolder = "/no/such/folder" }).publishApp));
        }

        [Fact]
        public void AddContent_ReachesThePhone()
        {
            var arx = InitArx(new { });

            var output = Host.NativeOutput(() =>
            {
                // The output reports 4 bytes for the data URL; no mime type is given, so it goes
                // on as empty.
                Assert.Equal(Host.Success, Host.Await(x => arx.addContentAs("data:image/png;base64,AAECAw==", "a.png", x)));
                Assert.Equal(Host.Success, Host.Await(x => arx.addContentAs(new byte[5], "b.bin", "application/octet-stream", x)));
                Assert.Equal(Host.Success, Host.Await(x => arx.addUtf8StringAs("<b>hi</b>", "c.html", x)));
                // 16 bytes for a 2x2 bitmap is 4 bytes per pixel.
                Assert.Equal(Host.Success, Host.Await(x => arx.addImageFromBitmap(new byte[16], 2, 2, "d.png", x)));
            });

            Assert.Equal(new[]
            {
                "arx: file a.png from content, 4 bytes, mime \"\"",
                "arx: file b.bin from content, 5 bytes, mime \"application/octet-stream\"",
                "arx: file c.html from text \"<b>hi</b>\", mime \"\"",
                "arx: file d.png from a 2x2 bitmap"
            }, output.Trim().Split('\n'));
        }

        [Fact]
        public void AppletUpdates_ReachThePhoneAndAFailureGivesTheSdkErrorCode()
        {
            var arx = InitArx(new { });

            var output = Host.NativeOutput(() =>
            {
                // setIndex works without publishApp; the index line then counts 0 files.
                Assert.Equal(Host.Success, Host.Await(x => arx.setIndex("index.html", x)));
                Assert.Equal(Host.Success, Host.Await(x => arx.setTagPropertyById("score", "style", "color:red", x)));
                Assert.Equal(Host.Success, Host.Await(x => arx.setTagsPropertyByClass("stat", "hidden", "true", x)));
                Assert.Equal(Host.Success, Host.Await(x => arx.setTagContentById("score", "42", x)));
                Assert.Equal(Host.Success, Host.Await(x => arx.setTagsContentByClass("stat", "-", x)));
            });

            Assert.Equal(new[]
            {
                "arx: index index.html of 0 files",
                "arx: tag id score property style = \"color:red\"",
                "arx: tags class stat property hidden = \"true\"",
                "arx: tag id score content \"42\"",
                "arx: tags class stat content \"-\""
            }, output.Trim().Split('\n'));
            // A null content makes the call fail, and the JSON carries the SDK's numeric error
            // code rather than a message.
            Assert.Equal("{\"status\":\"error\",\"error\":2}", Host.Await(x => arx.setTagContentById("score", null, x)));
        }

        [Fact]
        public void Shutdown_RefusesCallsUntilTheNextInit()
        {
            var arx = InitArx(new { });
            arx.shutdown();

            // After shutdown, setIndex answers with an SDK error code instead of reaching the
            // phone.
            Assert.Equal("{\"status\":\"error\",\"error\":1}", Host.Await(x => arx.setIndex("index.html", x)));
            // Initialising a different Arx lets the shut-down one succeed again, so readiness is
            // not held per Arx object.
            InitArx(new { });
            Assert.Equal(Host.Success, Host.Await(x => arx.setIndex("index.html", x)));
        }
    }
}
