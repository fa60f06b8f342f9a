namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class CrossAppCampaign
    {
        /// <summary>
        /// ID of the campaign
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Populate)]
        public string ID { get; set; }

        /// <summary>
        /// Arbitrary name of the action that will be conveyed to the targets
        /// </summary>
        [Newtonsoft.Json.JsonProperty("action")]
        public string Action { get; set; }

        /// <summary>
        /// Timestamp of the expiration of the campaign in EPOC format
        /// </summary>
        [Newtonsoft.Json.JsonProperty("expiration")]
        public long Expiration { get; set; }

        /// <summary>
        /// UIDs of the target extensions
        /// </summary>
        [Newtonsoft.Json.JsonProperty("target_apps_uids", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public System.Collections.Generic.IEnumerable<string> TargetAppsUIDs { get; set; }

        /// <summary>
        /// Arbitrary data that will be conveyed to the targets
        /// </summary>
        [Newtonsoft.Json.JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// Uid of the owner extension
        /// </summary>
        [Newtonsoft.Json.JsonProperty("owner_app_uid")]
        public string OwnerAppUID { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class CrossAppCampaignConversion
    {
        /// <summary>
        /// ID of the conversion
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Uid of the owner extension
        /// </summary>
        [Newtonsoft.Json.JsonProperty("owner_app_uid", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string OwnerAppUID { get; set; }

        /// <summary>
        /// Arbitrary data conveyed from the campaign in the origin extension
        /// </summary>
        [Newtonsoft.Json.JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// Uid of the origin extension
        /// </summary>
        [Newtonsoft.Json.JsonProperty("origin_app_uid", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string OriginAppUID { get; set; }

        /// <summary>
        /// Timestamp of the conversion in EPOC format
        /// </summary>
        [Newtonsoft.Json.JsonProperty("timestamp")]
        public long Timestamp { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GetCrossAppAvailableActionsResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Array of the cross extension campaigns
        /// </summary>
        [Newtonsoft.Json.JsonProperty("actions", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public CrossAppCampaign[] Actions { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GetCrossAppConversionsResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Array of converversion experienced by the extension
        /// </summary>
        [Newtonsoft.Json.JsonProperty("conversions")]
        public CrossAppCampaignConversion[] Conversions { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class DirResult : JSFunctionBaseResult
    {
        /// <summary>
        /// A null list is left out of the JSON entirely. An empty list is still written as [].
        /// </summary>
        [Newtonsoft.Json.JsonProperty("files", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Files { get; set; }

        [Newtonsoft.Json.JsonProperty("directories", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Directories { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class DeleteResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Null is omitted. Content is a struct, so the array's elements can never be null, only
        /// default-valued.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("undeleted_content", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public Content[] UndeletedContent { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GetStoragePathResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Absolute path
        /// </summary>
        [Newtonsoft.Json.JsonProperty("path")]
        public string Path{ get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ExistResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Identifies the type of the file entity <see cref="FileType"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("type")]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public FileType Type { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ReadTextFileResult : JSFunctionBaseResult
    {
        /// <summary>
        /// The content of the file
        /// </summary>
        [Newtonsoft.Json.JsonProperty("content", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Content { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public struct Content
    {
        /// <summary>
        /// <see cref="FileType"/>       
        /// </summary>        
        [Newtonsoft.Json.JsonProperty("type")]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public FileType Type { get; set; }


        /// <summary>
        /// Content is a struct, so copies of it are independent. Changing Path on a copy taken from
        /// an array does not change the array element.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("path")]
        public string Path { get; set; }
    }
}

namespace ODKv2API
{
    using System.Linq;
    using IxneVia.Client.CommonUtils.Logging;


    /// <summary>
    /// A function descriptor used by the system to invoke callbacks.
    /// </summary>
    public class JSFunctionDescriptor
    {
        /// <summary>
        /// This logger is static, so a single instance is shared by every descriptor and subclass.
        /// </summary>
        protected static readonly ILogger s_Logger = LogHelper.GetLogger(false);

        /// <summary>
        /// The id identifies which pending callback a host response belongs to. It cannot be
        /// changed after construction.
        /// </summary>
        public JSFunctionDescriptor(int guid)
        {
            this.ID = guid;
            // Descriptors start out not kept alive. Callers that expect repeated invocations, such
            // as event streams, must set KeepAlive explicitly.
            this.KeepAlive = false;

        }

        /// <summary>
        /// The setter is private, so the id set at construction is never reassigned from outside
        /// this class.
        /// </summary>
        public int ID{get;private set;}

        public virtual void InvokeBackwardsCompatibleError(string error)
        {
            // The anonymous error object goes through the untyped Invoke. A typed descriptor's
            // override therefore only accepts it when T is a type the anonymous object is
            // assignable to, such as object.
            this.Invoke(CreateBackwardsCompatibleErrorResponse(error));
        }

        public virtual void Invoke(params object[] args)
        {
        }

        public static object CreateBackwardsCompatibleErrorResponse(string error)
        {
            // This is an anonymous type, so callers can only read it through reflection, dynamic
            // or serialization. The JSON keys are exactly these member names.
            return new
            {
                success = false,

                error = error,

                status = "error",

                // back-compat
                error_doc = error
            };
        }

        public virtual void InvokeGetViews()
        {
        }

        public virtual void Cancel()
        { }

        public bool KeepAlive { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class JSFunctionBaseResult
    {
        /// <summary>
        /// There is no DefaultValueHandling here, so "success" is always written, including when it
        /// is false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Null errors are omitted from the JSON rather than written as "error":null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("error", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Error { get; set; }
    }
}

namespace ODKv2API
{
    using System;


    /// <summary>
    /// A function descriptor used by the system to invoke callbacks.
    /// </summary>
    public class JSFunctionDescriptor<T> : JSFunctionDescriptor
    {
        public JSFunctionDescriptor(int guid) : base(guid)
        {
        }

        /// <summary>
        /// Used in the mismatch message and available to callers that need to know which result
        /// type to build for this descriptor.
        /// </summary>
        public Type ResultType => typeof(T);

        public override void Invoke(params object[] args)
        {
            if (args != null)
            {
                // Only the first element is examined and any further arguments are dropped. A
                // non-null but empty array fails on this index with IndexOutOfRangeException,
                // before the descriptive exception below is reached.
                var arg = args[0];
                // The `is` test is false for a null element, so a null result is never forwarded
                // to the typed overload. It ends up in the exception instead. A boxed value type
                // passes when T is that same type.
                if (arg is T)
                {
                    // A match returns straight away, so the throw below only runs on a mismatch.
                    this.Invoke((T)arg);
                    return;
                }
            }

            // Reached when args is null or its first element is not a T. The message names the
            // expected type so a mismatched result object can be traced.
            throw new Exception(String.Format("invoke expected '{0}' objects (interfaces don't count)", this.ResultType));
        }

        public virtual void Invoke(T args)
        { }
    }
}

namespace ODKv2API
{
    using System;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    [Obsolete("Use JSFunctionDescriptor<T> instead")]
    public class JSFunctionErrorResult : JSFunctionBaseResult
    {
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; private set; }

        public JSFunctionErrorResult(string errorMessage, params object[] args)
        {
            // Status and Success are set together so the JSON always carries both forms of the
            // outcome, "status":"error" and "success":false.
            this.Status = Constants.kStatusError;
            this.Success = false;

            try
            {
                // With no format arguments the message is used verbatim, so braces in it stay
                // literal. With arguments, a message whose placeholders don't match them throws
                // FormatException.
                this.Error = (args.Length == 0) ? errorMessage : String.Format(errorMessage, args);
            }
            catch
            {
                // Any failure above falls back to the raw message. This includes a malformed
                // format string and a null args array passed explicitly, so the constructor itself
                // never throws from formatting.
                this.Error = errorMessage;
            }
        }
    }
}

namespace ODKv2API
{
    using System;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    [Obsolete("Use JSFunctionDescriptor<T> instead")]
    public class JSFunctionSuccessResult : JSFunctionBaseResult
    {
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; private set; }

        public JSFunctionSuccessResult()
        {
            this.Status = Constants.kStatusSuccess;
            this.Success = true;
            // Error is nulled so that, with DefaultValueHandling.Ignore on the base property, no
            // "error" key is written for a success.
            this.Error = null;
        }
    }
}

namespace ODKv2API
{
    using System;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    [Obsolete("Use JSFunctionDescriptor<T> instead")]
    public class JSFunctionSuccessResult<T> : JSFunctionSuccessResult
    {
        /// <summary>
        /// There is no JsonProperty here, so the JSON key comes from the member name as "data".
        /// Renaming the property changes the wire format.
        /// </summary>
        public T data { get; private set; }

        public JSFunctionSuccessResult(T data)
        {
            this.data = data;
        }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class Constants
    {
        // error/success responses
        public static readonly string kStatusError = "error";
        /// <summary>
        /// These values are static readonly rather than const, so they are read at run time and
        /// other assemblies pick up changes without recompiling.
        /// </summary>
        public static readonly string kStatusSuccess = "success";
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Intentionally left undocumented.
    /// </summary>
    public class CallbackUtils
    {
        /// <summary>
        /// A null callback is skipped without error. Exceptions thrown by the callback's own
        /// Invoke, including a result-type mismatch, still reach the caller.
        /// </summary>
        public static void SafeInvokeCallback(JSFunctionDescriptor callback, params object[] args)
        {
            if (callback != null)
            {
                callback.Invoke(args);
            }
        }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class CheckForUpdateResult : JSFunctionBaseResult
    {
        /// <summary>
        /// <see cref="ExtensionUpdateState"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ExtensionUpdateState? State { get; set; }

        /// <summary>
        /// If <see cref="State"/> is equal to <see cref="ExtensionUpdateState.UpdateFound"/> than the version is returned in this property
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updateVersion", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string UpdateVersion { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class PerformUpdateResult : JSFunctionBaseResult
    {
        /// <summary>
        /// <see cref="ExtensionUpdateState"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ExtensionUpdateState? State { get; set; }

        /// <summary>
        /// If <see cref="State"/> is equal to <see cref="ExtensionUpdateState.Error"/> than a corrusponding error description is returned in this property
        /// </summary>
        [Newtonsoft.Json.JsonProperty("info")]
        public string Info { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ExtentionSharedDataResult : JSFunctionBaseResult
    {
        /// <summary>
        /// There is no JsonProperty attribute, so the key is the member name "data" and casing
        /// matters.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> data { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class SharedDataParams
    {
        /// <summary>
        /// Both names serialize as written, lower-case, with no attribute mapping.
        /// </summary>
        public string origin { get; set; }
        public string target { get; set; }
    }
}

namespace ODKv2API
{
    using System.ComponentModel;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GoopOptions
    {
        /// <summary>
        /// Alternative config file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("configFile")]
        public string ConfigFile { get; set; }

        /// <summary>
        /// Default value (if not defined) is 2.
        /// This setting is used to set 'what' GOOP are being logged.
        /// Severity is incremental, meaning if severity (3) is set you'll get logs from severities: 3, 2, 1 and 0
        /// 4 - Verbose
        /// 3 - Debug
        /// 2 - Info
        /// 1 - Warning
        /// 0 - Error
        /// </summary>
        [DefaultValue(2)]
        [Newtonsoft.Json.JsonProperty("logLevel")]
        public int LogSeverity { get; set; } = 2;

        /// <summary>
        /// ID to make the listening consistence throughout sessions.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("channelId")]
        public uint? ChannelId { get; set; }

        /// <summary>
        /// Override the hardcoded values. (not recommended)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("extra")]
        public object Extra { get; set; }
    }
}

namespace ODKv2API
{
    using System.ComponentModel;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GepInjectionOptions
    {
        /// <summary>
        /// Name of the exported function to be used by the hook.
        /// Will use 'msg_hook_proc' if not defined.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("msgProcName")]
        [DefaultValue("msg_hook_proc")]
        public string MessageProcName { get; set; } = "msg_hook_proc";

        /// <summary>
        /// Offset between ids of responses and events.
        /// Will use 600 if not defined.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("msgOffset")]
        [DefaultValue(600)]
        public int MessageOffset { get; set; } = 600;

        /// <summary>
        /// The wparam message for SendMessage.
        /// The message will be injected with 'msg_inject_&lt;param&gt;'
        /// The param must be unique between different extensions.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("param")]
        public int wparam { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class StartGoopResult : JSFunctionBaseResult
    {
        /// <summary>
        /// There is no Ignore handling, so a missing channel is written as "channelId":null rather
        /// than omitted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("channelId")]
        public uint? ChannelId { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class WindowData
    {
        /// <summary>
        /// These lower-case names are the JSON keys as they stand. Renaming any of them changes the
        /// wire contract.
        /// </summary>
        public string extensionId { get; set; }
        public string name { get; set; }
        public string id { get; set; }
        public string state { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class OpenWindowsResult : JSFunctionBaseResult
    {
        /// <summary>
        /// The key comes from the member name, "windows". A null list is written as null.
        /// </summary>
        public List<WindowData> windows { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class InstallGameCrtOptions
    {
        /// <summary>
        /// These member names are the JSON keys. allowUAC defaults to false when it is not set.
        /// </summary>
        public string path { get; set; }
        public bool allowUAC { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class WatchUpdate : JSFunctionBaseResult
    {
        /// <summary>
        /// events on a watched directory
        /// </summary>
        [Newtonsoft.Json.JsonProperty("eventType", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public WatchEventType? EventType { get; set; }

        /// <summary>
        /// path in case of created, changed, deleted enevts, path of old content in case of rename
        /// </summary>
        [Newtonsoft.Json.JsonProperty("path", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Path { get; set; }
          
        /// <summary>
        /// path of new content in case of rename
        /// </summary>
        [Newtonsoft.Json.JsonProperty("newPath", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string NewPath { get; set; }    
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class StoredToken
    {
        /// <summary>
        /// Hash of the shared session token
        /// </summary>
        [Newtonsoft.Json.JsonProperty("token")]
        public string Token { get; set; }

        /// <summary>
        /// Store time, using UTC time zone
        /// </summary>
        [Newtonsoft.Json.JsonProperty("timestamp")]
        public long Timestamp { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class SessionTokenResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Unique user token.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("token", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string SessionToken { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class StartReplayResult : Ixnevia.ODK.Common.ODKv2API.Streaming.StartCaptureResult
    {
        /// <summary>
        /// success/error
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// error/warning/success info description
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Encoded json save to metadata specified by a client in a record argument
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metadata")]
        public string Metadata { get; set; }

        /// <summary>
        /// EXAMPLE: "/Ixnevia/ProjectName/IxneviaMedia"
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mediaFolder")]
        public string MediaFolder { get; set; }

        /// <summary>
        /// 6.1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("osVersion")]
        public string OSVersion { get; set; }

        /// <summary>
        ///  7600 for Windows 7, 9200 for Windows 8
        /// </summary>
        [Newtonsoft.Json.JsonProperty("osBuild")]
        public string OSBuild { get; set; }

        /// <summary>
        /// If this is a game capture chroma should work normally.
        /// If it is a desktop capturing chroma key should not be allowed.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isGameWindowCapture")]
        public bool IsGameWindowCapture { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ReplayTurnOffResult : JSFunctionBaseResult
    {
        /// <summary>
        /// System returned code. Following codes can be returned
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// String describing the failure
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// "matadata" and "metadata" are separate keys with separate values. Setting one does not
        /// fill the other, so a producer has to set both for older and newer readers.
        /// </summary>
        [Obsolete("use metadata instead")]
        [Newtonsoft.Json.JsonProperty("matadata")]
        public string Matadata { get; set; }

        /// <summary>
        /// Newer readers should take metadata from this key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metadata")]
        public string Metadata { get; set; }

        /// <summary>
        /// 6.1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("osVersion")]
        public string OSVersion { get; set; }

        /// <summary>
        ///  7600 for Windows 7, 9200 for Windows 8
        /// </summary>
        [Newtonsoft.Json.JsonProperty("osBuild")]
        public string OSBuild { get; set; }
    }

}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class DiscordShareParameters : SocialShareParameters
    {
        /// <summary>
        /// Optional. Override the list of channels designated during registration
        /// </summary>
        public string channelId {get;set;}

        /// <summary>
        /// Optional. Custom message that is added to the post. Can contain mentions with uids
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// Optional. Override the events designated during registration
        /// </summary>
        public string[] events { get; set; }
    };
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GfycatShareParameters : SocialShareParameters
    {
        /// <summary>
        /// Optional - title for the gfycat post
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// Optional - should the post be private
        /// </summary>
        public bool privateMode { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class RedditShareParameters : SocialShareParameters
    {
        /// <summary>
        /// Optional - Subreddit you wish to post to. One of the sub reddits to register to that is specified on 
        /// the config file. If not set, the first one in the channel list will be used.
        /// </summary>
        public string subreddit { get; set; }

        /// <summary>
        /// Required - Title of Reddit content **** Mandatory for video posts ****
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// Required - Text description of Reddit contnet
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Optional - Probes to get the q+a values for the subreddit
        /// </summary>
        public string flair_id { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class RedditPostParameters : RedditShareParameters
    {
        /// <summary>
        /// This adds a key to the inherited Reddit fields. The key is "content", taken from the
        /// member name.
        /// </summary>
        public string content { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxneVia.BL.Interfaces.ODKv2;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class SocialShareResult : JSFunctionBaseResult,IShareResultCallback
    {
        /// <summary>
        /// A link to the content created on the server side. For videos, gifs, audio files this is the url that should be shared
        /// </summary>
        [Newtonsoft.Json.JsonProperty("url", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Url { get; set; }
    }
}

namespace ODKv2API
{
    using IxneVia.BL.Interfaces.ODKv2;
    using IxneVia.BL.Interfaces.Enums.Social;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class SocialShareProgress : JSFunctionBaseResult, IShareProgressCallback
    {
        /// <summary>
        /// A value between 0 and 100
        /// </summary>
        [Newtonsoft.Json.JsonProperty("progress")]
        public int Progress { get; set; }

        /// <summary>
        /// A Error or Warning or Polite Message from the server to the dev in regards to the Share progress Url.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        /// Enum with the info in which state is the action. Critical to know when the video is complete and when its ready to share
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state")]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ShareState State { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class SocialShareParameters
    {
        /// <summary>
        /// a unique id used by the server to group calls together.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// full path to the file
        /// </summary>
        public string file { get; set; }

        /// <summary>
        /// marks a fraction of the replay file in which the file will be uploaded. If not set, the whole length of the file will be uploaded
        /// </summary>
        [Newtonsoft.Json.JsonProperty(Required = Newtonsoft.Json.Required.Default)]
        public VideoCompositionSegment trimming { get; set; }

        /// <summary>
        /// Optional. Used for categorizing the content on the site.
        /// </summary>
        public string[] tags { get; set; }

        /// <summary>
        /// Required. GameClassId as provided from ODK
        /// </summary>
        public int gameClassId { get; set; }

        /// <summary>
        /// Name of the game on which the video is captured for
        /// </summary>
        public string gameTitle { get; set; }

        /// <summary>
        /// Optional dictionary to be delivered alongside the content video
        /// </summary>
        public object metadata { get; set; }


        /// <summary>
        /// Null is distinct from false here, letting the host tell "not specified" from an explicit
        /// opt-out. With default serializer settings, null is still written as a JSON null.
        /// </summary>
        public bool? useIxneviaNotifications { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class TwitterShareParameters : SocialShareParameters
    {
        /// <summary>
        /// The content of the twitter post
        /// </summary>
        public string message { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class UploadVideoParameters
    {
        /// <summary>
        /// the id for the upload that needs to be used for querying the upload progress and getting a result url at the end of the process.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        /// The provider token (make sure its in optional scopes). We need the media upload scope
        /// </summary>
        [Newtonsoft.Json.JsonProperty("token")]
        public string Token { get; set; }

        /// <summary>
        /// The full path on disk to the file that should be uploaded.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("filePath")]
        public string FilePath { get; set; }

        /// <summary>
        /// the video trimming details.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("trimming")]
        public VideoCompositionSegment Trimming { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class YouTubeShareParameters : SocialShareParameters
    {
        /// <summary>
        /// Video title as displayed on the YouTube video.
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// Video description as displayed on the YouTube video.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Either public | unlisted or private
        /// </summary>
        public YouTubePrivacy privacy { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class IExtensionInfo
    {
        /// <summary>
        /// Unique identifier (based on guid) for the extension
        /// </summary>
        [Newtonsoft.Json.JsonProperty("uid")]
        public string UID { get; set; }

        /// <summary>
        /// Friendly name of the extension that can be presented
        /// </summary>
        [Newtonsoft.Json.JsonProperty("displayName")]
        public string DisplayName { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class StartStreamResult : Ixnevia.ODK.Common.ODKv2API.Streaming.StartCaptureResult
    {
        /// <summary>
        /// A numeric ID which uniquely identifies this broadcast session
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stream_id", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public int StreamID { get; set; }

        /// <summary>
        /// success/error
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Optional field which will return all the Ixnevia extensions which are currently in recording mode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("activeRecordingApps")]
        public IExtensionInfo[] ActiveRecordingApps { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ClientInfoResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Client install time as epoch 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("installTime")]
        public ulong InstallTime { get; set; }

        /// <summary>
        /// Client uptime in seconds        
        /// </summary>
        [Newtonsoft.Json.JsonProperty("uptimeSeconds")]
        public ulong UptimeSeconds { get; set; }

        /// <summary>
        /// Client phased percent        
        /// </summary>
        [Newtonsoft.Json.JsonProperty("phasedPercent")]
        public int PhasedPercent { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class DefaultBrowserInfoResult : JSFunctionBaseResult
    {
        /// <summary>
        /// default browser name
        /// </summary>
        [Newtonsoft.Json.JsonProperty("browserName")]
        public string browserName { get; set; }

        /// <summary>
        /// Process name of the default browser that has a main window
        /// </summary>
        [Newtonsoft.Json.JsonProperty("processName")]
        public string processName { get; set; }

        /// <summary>
        /// Indicates whether the browser supports openning url as an app
        /// </summary>
        [Newtonsoft.Json.JsonProperty("supportOpenAsApp")]
        public bool supportOpenAsApp{ get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class OpenUrlInBrowserInfoResult : DefaultBrowserInfoResult
    {
        /// <summary>
        /// The default brower's window handler 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("windowHandle")]
        public Int64 windowHandle { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class CreateLogsZipResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Full path to the zip file. OS dependent format
        /// </summary>
        [Newtonsoft.Json.JsonProperty("zipPath")]
        public string ZipPath { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class UploadClientLogsOptions
    {
        /// <summary>
        /// The prefix of the file name that will be checked against the files on disk and zipped as needed
        /// </summary>
        [Newtonsoft.Json.JsonProperty("filePrefix")]
        public string FilePrefix { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class WindowProperties
    {
        /// <summary>
        /// Every window flag is nullable so that "not set" (null) can be told apart from an
        /// explicit false. The backing fields only store what the setters receive.
        /// </summary>
        private bool? _disableBlur;
        private bool? _nativeWindow;
        private bool? _disableDirectRendering;
        private bool? _enableTopSiteIsolation;
        private bool? _allowLocalFileAccess;
        /// <summary>
        /// enbalePopupBlocker and enablePopupBlocker are stored in separate fields. Setting one
        /// leaves the other null, so both serialize independently under their own spellings.
        /// </summary>
        private bool? _enbalePopupBlocker;
        /// <summary>
        /// This is the second spelling with its own storage, the counterpart of the field above.
        /// </summary>
        private bool? _enablePopupBlocker;
        private bool? _useDefaultSizeAndLocation;
        private bool? _restrictToGameBounds;
        private bool? _disableHardwareAcceleration;
        private bool? _isBottomMost;

        public bool? disableBlur { get { return this._disableBlur; } set { this._disableBlur = value; } }
        public bool? nativeWindow { get { return this._nativeWindow; } set { this._nativeWindow = value; } }
        public bool? disableDirectRendering { get { return this._disableDirectRendering; } set { this._disableDirectRendering = value; } }
        public bool? enableTopSiteIsolation { get { return this._enableTopSiteIsolation; } set { this._enableTopSiteIsolation = value; } }
        public bool? allowLocalFileAccess { get { return this._allowLocalFileAccess; } set { this._allowLocalFileAccess = value; } }
        /// <summary>
        /// This serializes under the key "enbalePopupBlocker" exactly as spelled.
        /// </summary>
        public bool? enbalePopupBlocker { get { return this._enbalePopupBlocker; } set { this._enbalePopupBlocker = value; } }
        /// <summary>
        /// This serializes under the key "enablePopupBlocker". Its value is independent of the
        /// property above.
        /// </summary>
        public bool? enablePopupBlocker { get { return this._enablePopupBlocker; } set { this._enablePopupBlocker = value; } }
        public bool? useDefaultSizeAndLocation { get { return this._useDefaultSizeAndLocation; } set { this._useDefaultSizeAndLocation = value; } }
        public bool? restrictToGameBounds { get { return this._restrictToGameBounds; } set { this._restrictToGameBounds = value; } }
        public bool? disableHardwareAcceleration { get { return this._disableHardwareAcceleration; } set { this._disableHardwareAcceleration = value; } }
        public bool? isBottomMost { get { return this._isBottomMost; } set { this._isBottomMost = value; } }
        /// <summary>
        /// url is the only non-flag member here. It is a plain reference, with null meaning unset.
        /// </summary>
        public string url { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class SetWindowPositionProperties
    {
        /// <summary>
        /// These are public fields rather than properties. Newtonsoft.Json serializes public fields
        /// too, so the keys are "relativeTo" and "insertAbove".
        /// </summary>
        public Nullable<RelativeTo> relativeTo;
        /// <summary>
        /// A plain bool, so an unset value is sent as false.
        /// </summary>
        public bool insertAbove;
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class MessageBoxParams
    {
        /// <summary>
        /// The snake_case member names are the JSON keys as written.
        /// </summary>
        public string message_title { get; set; }
        public string message_body { get; set; }
        public string confirm_button_text { get; set; }
        public string cancel_button_text { get; set; }
        public IxneVia.BL.Interfaces.Enums.eMessegeBoxIcon message_box_icon { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixnevia.ODK.Common.ODKv2API;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class WindowInfoResult : JSFunctionBaseResult
    {
        /// <summary>
        /// This property is typed as an interface. Serializing writes the runtime object's members,
        /// but deserializing needs a converter or type-name handling because Newtonsoft.Json cannot
        /// create an interface.
        /// </summary>
        public IODKv2Window window { get; set; }
        /// <summary>
        /// This is a plain string, separate from the base Success flag, so the two can disagree.
        /// </summary>
        public string status { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ReadIniResult : JSFunctionBaseResult
    {
        /// <summary>
        /// The content of keys defined in the sub sections
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ShowToastNotificationResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Optional ID for getting async events. ID is specified in the parameters by the developer.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string ID { get; set; }
    }
}

namespace ODKv2API
{
    using ODKv2API;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ToastEventArgs
    {
        /// <summary>
        /// The relative ID as defined by the developer
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        /// The ID of the button as defined by the developer. applies for 'button_pressed' event.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("buttonID", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string ButtonID { get; set; }

        /// <summary>
        /// The type of event that occurred. See <see cref="ToastEventType"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("eventType")]
        public ToastEventType EventType { get; set; }

        /// <summary>
        /// error message. applies for 'failed' event.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("error", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Error { get; set; }

        /// <summary>
        /// error code. applies for 'failed' event.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("errorCode", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public ToastEventError ErrorCode { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ToastNotificationParams
    {
        /// <summary>
        /// Header text to display in the notification
        /// </summary>
        [Newtonsoft.Json.JsonProperty("header", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Header { get; set; }

        /// <summary>
        /// Texts to display in the notification. Up to 2 strings are supported.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("texts", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]        
        public string[] Texts { get; set; }

        /// <summary>
        /// URLs of images to override the extension’s icons. images should be local files. <see cref="ODKv2API.LogoOverride"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("logoOverride", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]        
        public LogoOverride LogoOverride { get; set; }

        /// <summary>
        /// URLs of image to display in the notification. Image should be a local file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("heroImage", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]        
        public string HeroImage { get; set; }

        /// <summary>
        /// URLs of image to display in the notification. Image should be a local file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inlineImage", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string InlineImage { get; set; }

        /// <summary>
        /// Attribution text to display in the notification.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("attribution", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Attribution { get; set; }

        /// <summary>
        /// Buttons to display in the notification. Up to 2 buttons is supported.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("buttons", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public ToastNotificationButton[] Buttons { get; set; }
    }
}

namespace ODKv2API
{
    using Ixnevia.ODK.Common.ODKv2API;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class LogoOverride
    {
        /// <summary>
        /// Always written, null included. Only CropType is omitted when it is null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// optional
        /// <see cref="AppLogoCrop"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cropType", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public AppLogoCrop? CropType { get; set; }
    }
}

namespace ODKv2API
{
    
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ToastNotificationButton
    {
        /// <summary>
        /// The buton identifier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string ID { get; set; }
        
        /// <summary>
        /// The buton text
        /// </summary>
        [Newtonsoft.Json.JsonProperty("text")]
        public string Text { get; set; }
    }
}

namespace ODKv2API
{
    using ODKv2API;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class WakeupOptions
    {
        /// <summary>
        /// The types of the wakeup <see cref="eWakeupType"/>
        /// </summary>
        public eWakeupType type { get; set; }

        /// <summary>
        /// HTTP wakeup parameters <see cref="WakeupParameters"/>
        /// Custom wakeup parameters <see cref="CustomWakeupParameters"/>
        /// </summary>
        public object parameters { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ScreenshotOptions
    {
        /// <summary>
        /// Image format. The screenshot files will be with .jpg extension regardless of the image format. Default is Bmp. <see cref="ODKv2API.ImageFormat"/>
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imageFormat")]
        public ImageFormat? ImageFormat { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class Webcam
    {
        /// <summary>
        /// Name, Path and Id are written under the lower-case keys given in the attributes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("path")]
        public string Path { get; set; }
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class GetWebCamsResult : JSFunctionBaseResult
    {
        /// <summary>
        /// Array of current webcam devices
        /// </summary>
        [Newtonsoft.Json.JsonProperty("webCams")]
        public Webcam[] WebCams { get; set; }
    }
}

namespace ODKv2API
{
    using System;
    using System.Linq;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class OdkObject : Attribute
    {
        /// <summary>
        /// The attribute can only be placed on interfaces, as AttributeUsage restricts it. Both
        /// values are fixed once the attribute is constructed.
        /// </summary>
        public string OdkNamespace { get; private set; }
        public string OdkObjectName { get; private set; }

        /// <summary>
        /// Arguments are stored as given. Null or empty strings are not rejected.
        /// </summary>
        public OdkObject(string odkNamespace, string odkObjectName)
        {
            this.OdkNamespace = odkNamespace;
            this.OdkObjectName = odkObjectName;
        }
    }
}

namespace ODKv2API
{
    using System;
    using ODKv2API;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class OdkObjectIdentifier
    {
        /// <summary>
        /// This holds a Type object. Serializing it with Newtonsoft.Json writes the type's name
        /// string.
        /// </summary>
        public Type  OdkObjectContract { get; set; }
        /// <summary>
        /// Id, together with the contract type, picks out one object instance.
        /// </summary>
        public string Id { get; set; }
    }
}

namespace ODKv2API
{
    using IxneVia.BL.Interfaces.ODKv2;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class ActivePlansResult : JSFunctionBaseResult
    {
        /// <summary>
        /// The list of the purchased offering.
        /// </summary>
        public int[] plans { get; set; }
    }
}

namespace ODKv2API
{
    using IxneVia.BL.Interfaces.ODKv2;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class DetailedActivePlan
    {
        /// <summary>
        /// The ID of the plan.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("planId")]
        public int PlanId { get; set; }

        /// <summary>
        /// The subscription plan state. See <see cref="IxneVia.BL.Interfaces.ODKv2.SubscriptionState"/>        
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state")]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SubscriptionState State { get; set; }

        /// <summary>
        /// The subscription plan expiration date. Will be 0 in created state.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("expiryDate")]
        public long ExpiryDate { get; set; }

        /// <summary>
        /// The subscription plan title.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("title", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Title { get; set; }

        /// <summary>
        /// The subscription plan description
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// The price of the subscription plan.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public double Price { get; set; }

        /// <summary>
        /// The billing period of the subscription plan (in months).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("periodMonths", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public int PeriodMonths { get; set; }
    }
}

namespace ODKv2API
{
    using IxneVia.BL.Interfaces.ODKv2;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class DetailedActivePlansResult : JSFunctionBaseResult
    {
        /// <summary>
        /// The list of the purchased offering.
        /// </summary>
        public DetailedActivePlan[] plans { get; set; }
    }
}

namespace ODKv2API
{
    using System;


    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class FetchHeader
    {
        /// <summary>
        /// These names are the JSON keys "key" and "value". Duplicate header keys are allowed by
        /// this shape.
        /// </summary>
        public string key { get; set; }
        public string value { get; set; }
    }
}

namespace ODKv2API
{
    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class LoginCredentials
    {
        /// <summary>
        /// Credentials are plain string properties and are written into the JSON as-is whenever
        /// this object is serialized.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("password")]
        public string Password { get; set; }

        [Newtonsoft.Json.JsonProperty("username")]
        public string UserName { get; set; }
    }
}

namespace ODKv2API
{
    using System.ComponentModel;

    /// <summary>
    /// Part of the Ixnevia UnityDLL.
    /// </summary>
    public class WebSocketConnectionParams
    {
        /// <summary>
        /// The JSON key is "secured", not the property name. It defaults to false, so an unset
        /// value means an unsecured connection.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("secured")]
        public bool IsSecured { get; set; }

        /// <summary>
        /// There is no range check. An unset port is sent as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("port")]
        public int Port { get; set; }

        /// <summary>
        /// Null is written as "credentials":null because no Ignore handling is set.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("credentials")]
        public LoginCredentials Credentials { get; set; }

        /// <summary>
        /// Null and an empty array are both written: as null and as [] respectively.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("protocols")]
        public string[] Protocols { get; set; }
    }
}
