using System;
using System.Collections.Generic;
using System.Linq;
using Xilium.CefGlue;

namespace Ixnevia.Ixnevia.ODK.Common 
{
    /// <summary>
    /// Process-wide cache of media fetched through the browser process, keyed by request id; all
    /// shared state is guarded by s_ActionsLock.
    /// </summary>
    public class MediaManager
    {
        /// <summary>
        /// Placeholder host put into extension URLs when the caller gives a relative path, standing
        /// for the calling app.
        /// </summary>
        public const string k_UseCurrentAppId = "use_current_app_id";
        
        private static readonly object s_ActionsLock = new object();
        private static readonly Dictionary<string, MediaInfo> s_MediaInfo = new Dictionary<string, MediaInfo>();
        private static readonly Dictionary<string, Action<MediaInfo>> s_MediaCallbacks = new Dictionary<string, Action<MediaInfo>>();
        
        /// <summary>
        /// Media is a byte[] when IsBinary is true and a string otherwise; IsValid is false when a
        /// fetch fails.
        /// </summary>
        public class MediaInfo
        {
            public object Media { get; set; }
            public string Url { get; set; }
            public bool IsBinary { get; set; }
            public bool IsValid { get; set; }
            public string MimeType { get; set; }
        }
        
        /// <summary>
        /// Returns the first cached entry whose Url matches and whose fetch has replied, or null for
        /// an empty URL or on any exception.
        /// </summary>
        public static MediaInfo GetLocalMediaInfo(string i_Url)
        {
            try
            {
                if (string.IsNullOrEmpty(i_Url))
                {
                    return null;
                }

                lock (s_ActionsLock)
                {
                    // Linear scan over all entries; FirstOrDefault on a dictionary yields a
                    // default pair whose Value is null when nothing matches. An entry whose
                    // callback is still registered is pending, with no media yet.
                    return s_MediaInfo.FirstOrDefault(x => x.Value.Url == i_Url && !s_MediaCallbacks.ContainsKey(x.Key)).Value;
                }
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Invokes the callback at once from cache, or else joins a pending fetch of the same URL or
        /// starts a browser fetch, and invokes it later from OnMediaCallback; it does nothing when
        /// the URL or callback is missing.
        /// </summary>
        public static void GetMediaInfo(string i_Url, Action<MediaInfo> i_Callback)
        {
            try
            {
                if (string.IsNullOrEmpty(i_Url) || i_Callback == null)
                {
                    return;
                }
                
                // The lock is reentrant, so the nested lock taken in GetLocalMediaInfo on the same
                // thread does not deadlock.
                lock (s_ActionsLock)
                {
                    var localMedia = GetLocalMediaInfo(i_Url);
                    if (localMedia != null)
                    {
                        i_Callback(localMedia);
                        return;
                    }

                    // An earlier fetch for the same URL that has not replied yet answers this
                    // callback too.
                    var pendingId = s_MediaInfo.FirstOrDefault(x => x.Value.Url == i_Url && s_MediaCallbacks.ContainsKey(x.Key)).Key;
                    if (pendingId != null)
                    {
                        s_MediaCallbacks[pendingId] += i_Callback;
                        return;
                    }

                    SendMediaMessageToBrowser(i_Url, i_Callback);
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Caller must hold s_ActionsLock, since both dictionaries are modified here without taking
        /// it.
        /// </summary>
        private static void SendMediaMessageToBrowser(string i_Url, Action<MediaInfo> i_Callback)
        {
            try
            {
                // The message name must match what the browser-process handler listens for;
                // argument 0 is the request id and argument 1 is the URL.
                using (var message = CefProcessMessage.Create("16"))
                {
                    using (var args = message.Arguments)
                    {
                        // PREPARE
                        var requestId = Guid.NewGuid().ToString();
                        args.SetString(0, requestId);
                        args.SetString(1, i_Url);
                        
                        // SEND
                        using (var context = CefV8Context.GetCurrentContext())
                        {
                            using (var browser = context.GetBrowser())
                            {
                                if (browser == null)
                                {
                                    // Without a browser nothing is sent or registered, and the
                                    // callback gets invalid media.
                                    i_Callback(new MediaInfo { Url = i_Url });
                                    return;
                                }
                                
                                using (var frame = browser.GetMainFrame())
                                {
                                    frame.SendProcessMessage(CefProcessId.Browser, message);
                                }
                            }
                        }

                        // Registered only after a successful send; if the send throws, the catch
                        // drops the request and answers the callback with invalid media.
                        s_MediaInfo.Add(requestId, new MediaInfo
                        {
                            Url = i_Url,
                            IsValid = true
                        });
                        s_MediaCallbacks.Add(requestId, i_Callback);
                    }
                }
            }
            catch
            {
                i_Callback(new MediaInfo { Url = i_Url });
            }
        }

        /// <summary>
        /// Handles the browser reply; the expected arguments are id, media and mime type, and any
        /// other count marks the fetch invalid.
        /// </summary>
        public static void OnMediaCallback(CefProcessMessage i_Message)
        {
            try
            {
                lock (s_ActionsLock)
                {
                    using (var args = i_Message.Arguments)
                    {
                        var requestId = args.GetString(0);
                        // Unknown or already handled ids are ignored, so a duplicate reply cannot
                        // invoke a callback twice.
                        if (!s_MediaCallbacks.ContainsKey(requestId))
                        {
                            return;
                        }

                        // Exactly three arguments means media was returned.
                        var hasMedia = args.Count == 3;
                        var callback = s_MediaCallbacks[requestId];
                        s_MediaCallbacks.Remove(requestId);

                        var mediaInfo = s_MediaInfo[requestId];
                        if (!hasMedia)
                        {
                            mediaInfo.IsValid = false;
                        }
                        else
                        {
                            // The value is read once only to check its type; the payload itself is
                            // read again below by index.
                            using (var value = args.GetValue(1))
                            {
                                // If is BinaryValue, remove from our list, the user will
                                // get a referance to the actual data in the callback
                                if (value.GetValueType() == CefValueType.Binary)
                                {
                                    // Binary entries are removed from the cache, so a later
                                    // request for the same URL fetches again; string entries stay
                                    // cached.
                                    s_MediaInfo.Remove(requestId);
                                    mediaInfo.IsBinary = true;

                                    using (var binaryValue = args.GetBinary(1))
                                    {
                                        mediaInfo.Media = ReadAllBinaryData(binaryValue);
                                    }

                                    // A short or failed read sets IsValid to false; the callback
                                    // runs once, after the mime type is set.
                                    if (mediaInfo.Media == null)
                                    {
                                        mediaInfo.IsValid = false;
                                    }
                                }
                                else
                                {
                                    mediaInfo.Media = args.GetString(1);
                                }
                                
                                // An empty string stands in for a missing mime type so consumers
                                // never see null.
                                mediaInfo.MimeType = args.GetString(2) ?? "";
                            }
                        }

                        callback(mediaInfo);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Copies the binary value into a managed array and returns null if fewer bytes arrive than
        /// Size reports, or on any exception.
        /// </summary>
        private static byte[] ReadAllBinaryData(CefBinaryValue i_BinaryValue)
        {
            try
            {
                var fileBytes = new byte[i_BinaryValue.Size];
                
                // Reads from offset 0 into a buffer sized to the full value, so a complete
                // read returns exactly Size.
                var actualBytes = i_BinaryValue.GetData(fileBytes, fileBytes.Length, 0);
                if (actualBytes != i_BinaryValue.Size)
                {
                    return null;
                }
                
                return fileBytes;
            }
            catch
            {
                // ignored
            }

            return null;
        }
    }
}
