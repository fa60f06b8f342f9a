/*
 * Tests MediaManager, which resolves an app URL by sending a request through the static
 * CefClient.Current and handling the reply passed to OnMediaCallback. The Led and Arx calls that
 * take such URLs are tested too. A fake browser records each request and answers on a pool thread,
 * which can be held back. This lets tests check what the cache keeps, that two requests for one
 * URL share a single fetch, and that each kind of failure gives one invalid MediaInfo.
 * MediaUrlTests sets CefClient.Current to a browser built over a temp folder, so URLs resolve to
 * real files there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using Ixnevia.Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.DynamicApis.Logitech;
using Ixnevia.ODK.Example;
using Xilium.CefGlue;
using Xunit;

namespace Ixnevia.ODK.Tests
{
    public class MediaManagerTests
    {
        /// <summary>
        /// Plays the browser process: answers each request, after the send has returned and Held is
        /// set, with the arguments that i_Reply writes after the request id.
        /// </summary>
        private class Browser : CefClient
        {
            /// <summary>
            /// Receives the reply's argument list after slot 0 is set, and fills slot 1 (a path
            /// string or binary media) and slot 2 (the mime type). A throw here escapes
            /// OnProcessMessageReceived, which one test uses as a failed send.
            /// </summary>
            private readonly Action<CefListValue> m_Reply;

            public Browser(Action<CefListValue> i_Reply)
            {
                m_Reply = i_Reply;
            }

            /// <summary>
            /// Each entry is the message name followed by argument 1, the requested URL.
            /// </summary>
            public List<string> Requests { get; } = new List<string>();

            /// <summary>
            /// Kept so a test can deliver the same reply a second time.
            /// </summary>
            public CefProcessMessage LastReply { get; private set; }

            /// <summary>
            /// Starts set, so replies go out at once; Reset holds them until Set.
            /// </summary>
            public ManualResetEventSlim Held { get; } = new ManualResetEventSlim(true);

            protected override bool OnProcessMessageReceived(CefBrowser browser, CefFrame frame, CefProcessId sourceProcess, CefProcessMessage message)
            {
                Requests.Add(message.Name + " " + message.Arguments.GetString(1));
                var reply = CefProcessMessage.Create(message.Name);
                // Argument 0 carries the request id, which the reply echoes back.
                reply.Arguments.SetString(0, message.Arguments.GetString(0));
                m_Reply(reply.Arguments);
                LastReply = reply;
                // The reply is delivered on a pool thread, so it arrives after the send call has
                // returned.
                ThreadPool.QueueUserWorkItem(x =>
                {
                    Held.Wait();
                    MediaManager.OnMediaCallback(reply);
                });
                return true;
            }
        }

        /// <summary>
        /// Sets the static CefClient.Current (null allowed) and starts one fetch. It waits up to 10
        /// s for an answer, then 200 ms more for a duplicate, and returns every answer received.
        /// </summary>
        private static List<MediaManager.MediaInfo> Fetch(Browser i_Browser, string i_Url)
        {
            CefClient.Current = i_Browser;
            var answers = new List<MediaManager.MediaInfo>();
            using (var answered = new SemaphoreSlim(0))
            {
                MediaManager.GetMediaInfo(i_Url, x =>
                {
                    answers.Add(x);
                    answered.Release();
                });
                Assert.True(answered.Wait(10000), "no callback");
                // A second answer to the same request would come now.
                Assert.False(answered.Wait(200));
            }
            return answers;
        }

        [Fact]
        public void APathReply_IsKeptInTheCacheAndAnsweredOnce()
        {
            // A new GUID keeps the URL out of the static cache that other tests may already have
            // filled.
            var url = "ixnevia-extension://use_current_app_id/" + Guid.NewGuid();
            var browser = new Browser(x =>
            {
                x.SetString(1, "/app/a.png");
                x.SetString(2, "image/png");
            });

            var media = Assert.Single(Fetch(browser, url));

            // One request went out, recorded as its message name, 16, and the URL.
            Assert.Equal(new[] { "16 " + url }, browser.Requests);
            Assert.True(media.IsValid);
            Assert.False(media.IsBinary);
            Assert.Equal("/app/a.png", media.Media);
            Assert.Equal("image/png", media.MimeType);
            // A path reply is cached: GetLocalMediaInfo returns the same object without sending a
            // request.
            Assert.Same(media, MediaManager.GetLocalMediaInfo(url));
            // Delivering the old reply again, after it was handled, must neither answer again nor
            // replace the cached entry.
            MediaManager.OnMediaCallback(browser.LastReply);
            // A second fetch is answered from the cache; the request list still holds one entry.
            Assert.Same(media, Assert.Single(Fetch(browser, url)));
            Assert.Single(browser.Requests);
        }

        [Fact]
        public void ARequestForAUrlBeingFetched_IsAnsweredByThatFetch()
        {
            var url = "ixnevia-extension://use_current_app_id/" + Guid.NewGuid();
            var browser = new Browser(x =>
            {
                x.SetString(1, "/app/a.png");
                x.SetString(2, "image/png");
            });
            // Holding replies ensures the second GetMediaInfo arrives while the first fetch is
            // still waiting.
            browser.Held.Reset();
            CefClient.Current = browser;
            var answers = new List<object>();
            using (var answered = new CountdownEvent(2))
            {
                MediaManager.GetMediaInfo(url, x => { answers.Add(x.Media); answered.Signal(); });
                MediaManager.GetMediaInfo(url, x => { answers.Add(x.Media); answered.Signal(); });
                browser.Held.Set();
                Assert.True(answered.Wait(10000), "no callback");
            }

            // Only one request reached the browser, yet both callbacks received the media.
            Assert.Single(browser.Requests);
            Assert.Equal(new[] { "/app/a.png", "/app/a.png" }, answers);
        }

        [Fact]
        public void ABinaryReply_IsHandedOverButNotKept()
        {
            var url = "ixnevia-extension://use_current_app_id/" + Guid.NewGuid();
            var browser = new Browser(x =>
            {
                x.SetBinary(1, CefBinaryValue.Create(new byte[] { 1, 2, 3 }));
                x.SetString(2, "application/octet-stream");
            });

            var media = Assert.Single(Fetch(browser, url));

            Assert.True(media.IsValid);
            Assert.True(media.IsBinary);
            Assert.Equal(new byte[] { 1, 2, 3 }, media.Media);
            // Binary media is not cached, so a later request for this URL would ask the browser
            // again.
            Assert.Null(MediaManager.GetLocalMediaInfo(url));
        }

        [Fact]
        public void AFailedSendOrAReplyWithoutMediaOrWithUnreadableBytes_MarksTheMediaInvalidOnce()
        {
            // Four failures: the reply filler throws, no browser is set, the reply has no media,
            // and the binary is disposed before use. Fetch checks each is answered exactly once.
            var unsent = Assert.Single(Fetch(new Browser(x => throw new InvalidOperationException()), "ixnevia://" + Guid.NewGuid()));
            var noBrowser = Assert.Single(Fetch(null, "ixnevia://" + Guid.NewGuid()));
            var noMedia = Assert.Single(Fetch(new Browser(x => { }), "ixnevia://" + Guid.NewGuid()));
            var unreadable = Assert.Single(Fetch(new Browser(x =>
            {
                var binary = CefBinaryValue.Create(new byte[] { 1 });
                // Disposing before SetBinary leaves bytes that cannot be read back when the reply
                // is handled.
                binary.Dispose();
                x.SetBinary(1, binary);
                x.SetString(2, "");
            }), "ixnevia://" + Guid.NewGuid()));

            Assert.False(unsent.IsValid);
            Assert.False(noBrowser.IsValid);
            Assert.False(noMedia.IsValid);
            Assert.False(unreadable.IsValid);
        }
    }

    public class MediaUrlTests : IDisposable
    {
        private readonly Host m_Host = new Host();
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid());

        public MediaUrlTests()
        {
            Directory.CreateDirectory(m_Folder);
            // keys.png is 21x6, the size a full keyboard frame needs, with its first pixel set to
            // A=255 R=10 G=20 B=30; other.png is one column short.
            using (var keys = new Bitmap(21, 6))
            using (var other = new Bitmap(20, 6))
            {
                keys.SetPixel(0, 0, Color.FromArgb(255, 10, 20, 30));
                keys.Save(Path.Combine(m_Folder, "keys.png"));
                other.Save(Path.Combine(m_Folder, "other.png"));
            }
            File.WriteAllText(Path.Combine(m_Folder, "page.html"), "<p></p>");
            CefClient.Current = new AppFolderBrowser(m_Folder);
        }

        public void Dispose()
        {
            m_Host.Dispose();
            Directory.Delete(m_Folder, true);
        }

        [Fact]
        public void LedSetLightingFromBitmapUrl_SendsTheAppsImageAsAFrame()
        {
            var led = new Led("{}", m_Host);
            Host.Await(led.init);

            var output = Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(x => led.setLightingFromBitmap("keys.png", x))));

            // The first pixel arrives in BGRA order, so A=255 R=10 G=20 B=30 prints as 30 20 10
            // 255.
            Assert.Contains("keyboard: frame of 504 bytes, first key BGRA 30 20 10 255", output);
            Assert.Equal(Host.Error("Invalid image supplied. Please supply a 21x6 image."), Host.Await(x => led.setLightingFromBitmap("other.png", x)));
            // An empty name, a non-ixnevia scheme and a missing file each fail with their own
            // message. The last message shows that a bare name is resolved to an ixnevia-extension
            // URL for the current app.
            Assert.Equal(Host.Error("Null or empty file provided."), Host.Await(x => led.setLightingFromBitmap("", x)));
            Assert.Equal(Host.Error("File must be obtained using a ixnevia scheme url."), Host.Await(x => led.setLightingFromBitmap("http://example.com/keys.png", x)));
            Assert.Equal(Host.Error("Error while trying to fetch: ixnevia-extension://use_current_app_id/missing.png"), Host.Await(x => led.setLightingFromBitmap("missing.png", x)));
        }

        [Fact]
        public void ArxAddFileAsUrl_AddsTheAppsFileByItsPath()
        {
            var arx = new Arx("{}", m_Host);
            Host.Await(x => arx.init("com.example.app", "Example", x));

            // The app's page.html is added under the name main.html; its 7 bytes are the length of
            // <p></p>.
            var output = Host.NativeOutput(() => Assert.Equal(Host.Success, Host.Await(x => arx.addFileAs("page.html", "main.html", "text/html", x))));

            Assert.Contains($"arx: file main.html from {m_Folder}/page.html, 7 bytes, mime \"text/html\"", output);
        }
    }
}
