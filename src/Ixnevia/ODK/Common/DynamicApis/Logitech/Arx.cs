/*
 * Exposes the Logitech Arx SDK to scripts: each public method calls into ArxHelper and reports
 * through the supplied callback with a Success or an Error object, while SDK events reach
 * listeners through the onEvent and onError events. init must succeed before the other calls are
 * useful, and its result is kept in a static flag that every instance shares. addFileAs accepts
 * only ixnevia-scheme URLs. It resolves them through MediaManager, from the cache or by a browser
 * fetch, and then adds the result either as a file path or as raw bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.Utils;
using Ixnevia.Ixnevia.ODK.Common;
using IxneVia.API.Listable;
using ODKv2API;

namespace Ixnevia.ODK.Common.DynamicApis.Logitech
{
    [DynamicApi("ixnevia.logitech.arx")]
    public class Arx : ObjectConstructor, global::ODKv2API.IIxneviaLogitechArx
    {
        /// <summary>
        /// Static, so one successful init counts for every Arx instance; shutdown and a stopped LGS
        /// clear it.
        /// </summary>
        private static bool s_WasArxInitialized = false;
        /// <summary>
        /// Folder published by publishApp. It stays null when the constructor's JSON gives no init
        /// data.
        /// </summary>
        private readonly string m_AppFolder;

        /// <summary>
        /// Icon file path; init uses it only when the file exists.
        /// </summary>
        private readonly string m_AppIcon;
        /// <summary>
        /// The prefix has 22 characters. The string overload of addContentAs drops that many
        /// characters without checking what they are.
        /// </summary>
        private static readonly int k_Base64MessagePrefixLength = "data:image/png;base64,".Length;

        /// <summary>
        /// i_Arg is read through ToString as JSON. If it deserializes to null, both fields stay
        /// null, so publishApp reports a missing folder and init skips the icon.
        /// </summary>
        public Arx(object i_Arg, object callbackInvoker) : base(i_Arg, callbackInvoker as ICallbackInvoker)
        {
            ArxInitData initData = JsonConvert.DeserializeObject<ArxInitData>(i_Arg.ToString());
            if (initData == null) return;
            m_AppFolder = initData.AppFolder;
            m_AppIcon = initData.AppIcon;
        }

        #region API
        /// <summary>
        /// Runs the SDK init on a thread-pool thread and answers through CallbackInvoker. Only a
        /// failure to queue the work answers directly on the calling thread.
        /// </summary>
        public void init(string identifier, string friendlyName, System.Action<object> callback)
        {
            try
            {                
                // The null-callback check is inside the work item, so a null callback still queues
                // work, which then returns at once.
                System.Threading.ThreadPool.QueueUserWorkItem(x =>
                {
                    if (callback == null) return;
                    
                    try
                    {
                        // Initialize Arx capability
                        ArxHelper.logiArxCbContext contextCallback;
                        
                        // A remembered init is dropped once LGS is no longer running, so the SDK
                        // is initialised again rather than reporting a stale success.
                        if (s_WasArxInitialized && !LogitechCommon.IsLgsRunning())
                        {
                            s_WasArxInitialized = false;
                        }
                        
                        if (s_WasArxInitialized)
                        {
                            CallbackInvoker?.Invoke(callback, new Success<string>("success"));
                            return;
                        }

                        // The SDK is handed this instance's SdkCallback, so events go to whichever
                        // instance last ran a real init.
                        contextCallback.arxCallBack = SdkCallback;
                        contextCallback.arxContext = System.IntPtr.Zero;

                        byte[] iconData = null;
                        
                        // The icon is scaled to 144x144 RGBA, which gives 144*144*4 = 82944 bytes.
                        // If the conversion fails, iconData stays null and the plain init is used.
                        if (!string.IsNullOrEmpty(m_AppIcon) && System.IO.File.Exists(m_AppIcon))
                        {
                            Utils.ImageUtils.ImageToByteArray(m_AppIcon, ref iconData, Utils.ImageUtils.PixelFormat.Rgba, 144, 144);
                        }

                        // With an icon, the icon variant is tried first and the plain init runs
                        // only if it fails, through short-circuit ||.
                        System.Func<bool> func = iconData == null ? 
                            (() => ArxHelper.LogiArxInit(identifier, friendlyName, ref contextCallback)) : // No icon provided
                            (() => ArxHelper.LogiArxInitWithIcon(identifier, friendlyName, ref contextCallback, iconData) || ArxHelper.LogiArxInit(identifier, friendlyName, ref contextCallback));
                            
                        // LogitechCommon.EnsureLgsRunning receives the init delegate. Its boolean
                        // result alone decides whether init succeeded.
                        if (LogitechCommon.EnsureLgsRunning(func))
                        {
                            s_WasArxInitialized = true;
                            CallbackInvoker?.Invoke(callback, new Success<string>("success"));
                        }
                        else
                        {
                            // The SDK's last error code is read right after the failed init and
                            // returned as the error's second value.
                            int errorCode = ArxHelper.LogiArxGetLastError();
                            CallbackInvoker?.Invoke(callback, new Error<string, int>("error", errorCode));
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Errors thrown inside the work item are reported as their message text
                        // instead of an SDK code.
                        CallbackInvoker?.Invoke(callback, new Error<string, string>("error", e.Message));
                    }
                });
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Publishes without setting an index file.
        /// </summary>
        public void publishApp(System.Action<object> callback)
        {
            if (callback == null) return;
            publishApp(null, callback);
        }
        
        /// <summary>
        /// Adds every file under m_AppFolder, including subfolders, and sets the index only if
        /// every add succeeded.
        /// </summary>
        public void publishApp(string indexFilename, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                // Check we have an arx app folder environment set in the manifest
                if (string.IsNullOrEmpty(m_AppFolder))
                {
                    callback(new Error<string, string>("error", "Arx app folder not specific in app's manifest or is empty."));
                    return;
                }
                
                if (!System.IO.Directory.Exists(m_AppFolder))
                {
                    callback(new Error<string, string>("error", $"Could not find arx app folder: {m_AppFolder}"));
                    return;
                }

                var missingFiles = new Dictionary<string, int>();
                
                // Each file is added under its bare file name, so the subfolder path is dropped.
                // For example, img/logo.png is published as logo.png.
                var allFiles = System.IO.Directory.GetFiles(m_AppFolder, "*.*", System.IO.SearchOption.AllDirectories);
                foreach (var file in allFiles)
                {
                    // The empty string passes no MIME type to LogiArxAddFileAs.
                    if (!ArxHelper.LogiArxAddFileAs(file, System.IO.Path.GetFileName(file), ""))
                    {
                        // Keyed by full path, with the error code read right after that file
                        // failed. A path appears only once because GetFiles does not repeat
                        // entries.
                        missingFiles.Add(file, ArxHelper.LogiArxGetLastError());
                    }
                }

                if (missingFiles.Any())
                {
                    // The message text repeats the error code of the last call made, but the
                    // per-file codes are in the attached array.
                    callback(new Error<string, string, KeyValuePair<string, int>[]>("error", $"At least one file failed to publish with error: {ArxHelper.LogiArxGetLastError()}", missingFiles.ToArray()));
                    return;
                }

                // A null or empty indexFilename skips the index step and still reports success.
                if (!string.IsNullOrEmpty(indexFilename))
                {
                    // set index file
                    if (!ArxHelper.LogiArxSetIndex(indexFilename))
                    {
                        callback(new Error<string, string>("error", $"Failed to set index file. Errorcode: {ArxHelper.LogiArxGetLastError()}"));
                        return;
                    }
                }
                
                callback(new Success<string>("success"));
            }
            catch (System.Exception e)
            {
                callback?.Invoke(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Same as the four-argument overload with an empty MIME type.
        /// </summary>
        public void addFileAs(string fileUrl, string fileName, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            addFileAs(fileUrl, fileName, "", callback);
        }
        
        /// <summary>
        /// Accepts only ixnevia-scheme URLs; media already cached is used at once, otherwise the
        /// browser fetch is done asynchronously.
        /// </summary>
        public void addFileAs(string fileUrl, string fileName, string mimeType, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                // ValidateFileOrigin has already sent the error to the callback when it returns
                // false.
                if (!ValidateFileOrigin(fileUrl, callback, out var mediaPath))
                {
                    return;
                }

                // A cached entry that failed earlier stays in MediaManager's cache and is answered
                // with an error here without a refetch. Binary results are removed from that cache
                // when they arrive, so binary media is fetched again on each call.
                var localMedia = MediaManager.GetLocalMediaInfo(mediaPath);
                if (localMedia != null && !localMedia.IsValid)
                {
                    callback(new Error<string, string>("error", $"Error while trying to fetch: {fileUrl}"));
                    return;
                }

                if (localMedia == null)
                {
                    // The lambda may run later, from MediaManager.OnMediaCallback when the browser
                    // replies, rather than on this call's stack.
                    MediaManager.GetMediaInfo(mediaPath, i_MediaInfo => AddFileAsInternal(fileName, mimeType, callback, i_MediaInfo));
                }
                else
                {
                    AddFileAsInternal(fileName, mimeType, callback, localMedia);
                }
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Invalid media gives an error. Binary media is added as in-memory content. String media
        /// is passed to the SDK as a file path to add.
        /// </summary>
        private void AddFileAsInternal(string i_FileName, string i_MimeType, System.Action<object> i_Callback, MediaManager.MediaInfo i_MediaInfo)
        {
            if (!i_MediaInfo.IsValid)
            {
                i_Callback(new Error<string, string>("error", $"Error while trying to fetch: {i_MediaInfo.Url}"));
                return;
            }
            
            if (i_MediaInfo.IsBinary)
            {
                addContentAs(i_MediaInfo.Media as byte[], i_FileName, i_MimeType, i_Callback);
            }
            else
            {
                CheckValAndCallback(ArxHelper.LogiArxAddFileAs(i_MediaInfo.Media as string, i_FileName, i_MimeType), i_Callback);
            }
        }

        /// <summary>
        /// Expects a data URL with a 22-character prefix. A shorter string makes Substring throw,
        /// and bad base64 makes FromBase64String throw. Both are reported as errors.
        /// </summary>
        public void addContentAs(string base64Content, string fileName, System.Action<object> callback)
        {
            try
            {
                byte[] contentBytes = System.Convert.FromBase64String(base64Content.Substring(k_Base64MessagePrefixLength));
                addContentAs(contentBytes, fileName, callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Same as the four-argument overload with an empty MIME type.
        /// </summary>
        public void addContentAs(byte[] content, string fileName, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            addContentAs(content, fileName, "", callback);
        }
        
        public void addContentAs(byte[] content, string fileName, string mimeType, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                // content.Length is passed as the size, so the whole array is added. A null array
                // throws and is reported as an error.
                CheckValAndCallback(ArxHelper.LogiArxAddContentAs(content, content.Length, fileName, mimeType), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Same as the four-argument overload with an empty MIME type.
        /// </summary>
        public void addUtf8StringAs(string stringContent, string fileName, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            addUtf8StringAs(stringContent, fileName, "", callback);
        }
        
        public void addUtf8StringAs(string stringContent, string fileName, string mimeType, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                CheckValAndCallback(ArxHelper.LogiArxAddUTF8StringAs(stringContent, fileName, mimeType), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// width and height are handed straight to the SDK with no check against the array length.
        /// </summary>
        public void addImageFromBitmap(byte[] bitmap, int width, int height, string fileName, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                CheckValAndCallback(ArxHelper.LogiArxAddImageFromBitmap(bitmap, width, height, fileName), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Sets which added file the Arx page opens as its index.
        /// </summary>
        public void setIndex(string fileName, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                CheckValAndCallback(ArxHelper.LogiArxSetIndex(fileName), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Updates one property of the element with this id on the published page;
        /// setTagsPropertyByClass does the same for every element of a class.
        /// </summary>
        public void setTagPropertyById(string tagId, string prop, string newValue, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                CheckValAndCallback(ArxHelper.LogiArxSetTagPropertyById(tagId, prop, newValue), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        public void setTagsPropertyByClass(string tagsClass, string prop, string newValue, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                CheckValAndCallback(ArxHelper.LogiArxSetTagsPropertyByClass(tagsClass, prop, newValue), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Replaces the content of the element with this id; setTagsContentByClass does the same
        /// for every element of a class.
        /// </summary>
        public void setTagContentById(string tagId, string newContent, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                CheckValAndCallback(ArxHelper.LogiArxSetTagContentById(tagId, newContent), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        public void setTagsContentByClass(string tagsClass, string newContent, System.Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                CheckValAndCallback(ArxHelper.LogiArxSetTagsContentByClass(tagsClass, newContent), callback);
            }
            catch (System.Exception e)
            {
                callback(new Error<string, string>("error", e.Message));
            }
        }

        /// <summary>
        /// Has no callback, so a failure goes out through the onError event. The flag is cleared
        /// only if LogiArxShutdown does not throw.
        /// </summary>
        public void shutdown()
        {
            try
            {
                ArxHelper.LogiArxShutdown();
                s_WasArxInitialized = false;
            }
            catch (System.Exception e)
            {
                OnError(e.Message);
            }
        }
        #endregion API
        
        #region EventHandling
        /// <summary>
        /// Called by the SDK. It turns the numeric event type and value into constant names: an
        /// unmatched number becomes "UNKNOWN", and EventValueString is set only for focus-active
        /// (orientation) and device-arrival (device type) events.
        /// </summary>
        private void SdkCallback(int i_EventType, int i_EventValue, string i_EventArg, System.IntPtr i_Context)
        {
            try
            {
                var eventData = new ArxEventData
                {
                    EventType = i_EventType,
                    EventValue = i_EventValue,
                    EventArg = i_EventArg,
                    Context = i_Context
                };
                
                switch(i_EventType)
                {
                    // Handle event
                    case ArxHelper.LOGI_ARX_EVENT_FOCUS_ACTIVE:
                        switch(i_EventValue)
                        {
                            case ArxHelper.LOGI_ARX_ORIENTATION_PORTRAIT:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_ORIENTATION_PORTRAIT);
                                break;
                            case ArxHelper.LOGI_ARX_ORIENTATION_LANDSCAPE:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_ORIENTATION_LANDSCAPE);
                                break;
                            default:
                                eventData.EventValueString = "UNKNOWN";
                                break;
                        }
                        eventData.EventTypeString = nameof(ArxHelper.LOGI_ARX_EVENT_FOCUS_ACTIVE);
                        break;
                    case ArxHelper.LOGI_ARX_EVENT_FOCUS_INACTIVE:
                        eventData.EventTypeString = nameof(ArxHelper.LOGI_ARX_EVENT_FOCUS_INACTIVE);
                        break;
                    case ArxHelper.LOGI_ARX_EVENT_TAP_ON_TAG:
                        eventData.EventTypeString = nameof(ArxHelper.LOGI_ARX_EVENT_TAP_ON_TAG);
                        break;
                    case ArxHelper.LOGI_ARX_EVENT_MOBILEDEVICE_ARRIVAL:
                        switch(i_EventValue)
                        {
                            case ArxHelper.LOGI_ARX_DEVICETYPE_IPHONE:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_IPHONE);
                                break;
                            case ArxHelper.LOGI_ARX_DEVICETYPE_IPAD:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_IPAD);
                                break;
                            case ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_SMALL:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_SMALL);
                                break;
                            case ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_NORMAL:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_NORMAL);
                                break;
                            case ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_LARGE:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_LARGE);
                                break;
                            case ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_XLARGE:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_XLARGE);
                                break;
                            case ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_OTHER:
                                eventData.EventValueString = nameof(ArxHelper.LOGI_ARX_DEVICETYPE_ANDROID_OTHER);
                                break;
                            default:
                                eventData.EventValueString = "UNKNOWN";
                                break;
                        }
                        eventData.EventTypeString = nameof(ArxHelper.LOGI_ARX_EVENT_MOBILEDEVICE_ARRIVAL);
                        break;
                    case ArxHelper.LOGI_ARX_EVENT_MOBILEDEVICE_REMOVAL:
                        eventData.EventTypeString = nameof(ArxHelper.LOGI_ARX_EVENT_MOBILEDEVICE_REMOVAL);
                        break;
                    default:
                        eventData.EventTypeString = "UNKNOWN";
                        break;
                }
                
                // Listeners are invoked on whatever thread the SDK uses for its callback.
                OnEvent(eventData);
            }
            catch (System.Exception e)
            {
                // Exceptions from building or raising the event go to onError instead of back into
                // the SDK.
                OnError(e.Message);
            }
        }

        /// <summary>
        /// Lower-case event names, matching the lower-case method names of the script-facing API.
        /// </summary>
        public event Action<object> onEvent;
        public event Action<object> onError;
        
        private void OnEvent(ArxEventData i_EventData)
        {
            onEvent?.Invoke(i_EventData);
        }

        private void OnError(string i_Error)
        {
            onError?.Invoke(i_Error);
        }
        #endregion EventHandling

        #region Utils
        /// <summary>
        /// Turns the SDK's boolean result into the shared Success or Error shape. On failure, the
        /// error code is read at once, before any other SDK call can change it.
        /// </summary>
        private static void CheckValAndCallback(bool i_Val, System.Action<object> i_Callback)
        {
            if (i_Val)
            {
                i_Callback(new Success<string>("success"));
            }
            else
            {
                int errorCode = ArxHelper.LogiArxGetLastError();
                i_Callback(new Error<string, int>("error", errorCode));
            }
        }

        /// <summary>
        /// Relative paths become ixnevia-extension URLs under the current-app placeholder; absolute
        /// URLs of any other scheme are rejected.
        /// </summary>
        public static bool ValidateFileOrigin(string i_FilePath,
            System.Action<object> i_Callback,
            out string o_MediaPath)
        {
            // Assigned first so the out parameter is set on every return path.
            o_MediaPath = null;
            
            if (string.IsNullOrEmpty(i_FilePath))
            {
                i_Callback(new Error<string, string>("error", "Null or empty file provided."));
                return false;
            }
            
            System.Uri fileUri = !System.Uri.IsWellFormedUriString(i_FilePath, System.UriKind.Absolute)
                    ? new System.Uri(
                        $"ixnevia-extension://{MediaManager.k_UseCurrentAppId}/{i_FilePath}")
                    : new System.Uri(i_FilePath);
            
            if (fileUri.Scheme != "ixnevia" && fileUri.Scheme != "ixnevia-extension")
            {
                i_Callback(new Error<string, string>("error", "File must be obtained using a ixnevia scheme url."));
                return false;
            }
            
            // The normalised URI string is the key MediaManager uses to look up and fetch the
            // media.
            o_MediaPath = fileUri.ToString();

            return true;
        }
        #endregion Utils

        #region InitData
        /// <summary>
        /// Shape of the constructor's JSON argument; the property names are matched by Newtonsoft's
        /// default case-insensitive binding.
        /// </summary>
        public class ArxInitData
        {
            public string AppFolder { get; set; }
            
            public string AppIcon { get; set; }
        }
        #endregion InitData
    }
}
