// Host example: does the Ixnevia client's part for the library's dynamic APIs, and no more. It
// creates each [DynamicApi] class on its first use, calls its methods from standard input, one
// "<api namespace> <method> <JSON array of arguments>" a line, prints every callback and event as
// "<api namespace> <method or event> <JSON>", and plays the browser process for MediaManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ixnevia.Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xilium.CefGlue;

namespace Ixnevia.ODK.Example
{
    public static class Program
    {
        private class CallbackInvoker : ICallbackInvoker
        {
            public void Invoke(Action<object> task, object args) => task(args);
        }

        private static readonly object s_OutputLock = new object();

        public static void Main(string[] args)
        {
            var appFolder = Path.GetFullPath(args[0]);
            var manifestJson = args.Length > 1 ? args[1] : "{}";
            // Paths in the manifest data are the app's own, so they resolve against its folder.
            Environment.CurrentDirectory = appFolder;
            CefClient.Current = new AppFolderBrowser(appFolder);

            var apiTypes = typeof(MediaManager).Assembly.GetTypes()
                .Where(x => DynamicApi.GetApiNamespaceFromDynamicApi(x) != null)
                .ToDictionary(x => DynamicApi.GetApiNamespaceFromDynamicApi(x));
            var apis = new Dictionary<string, object>();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }

                var parts = line.Split(new[] { ' ' }, 3);
                var apiNamespace = parts[0];
                var methodName = parts.Length > 1 ? parts[1] : "";
                var arguments = JArray.Parse(parts.Length > 2 ? parts[2] : "[]");

                if (!apiTypes.TryGetValue(apiNamespace, out var apiType))
                {
                    Print(apiNamespace, methodName, "no such method");
                    continue;
                }

                if (!apis.TryGetValue(apiNamespace, out var api))
                {
                    api = Activator.CreateInstance(apiType, manifestJson, new CallbackInvoker());
                    foreach (var apiEvent in apiType.GetEvents().Where(x => x.EventHandlerType == typeof(Action<object>)))
                    {
                        apiEvent.AddEventHandler(api, new Action<object>(x => Print(apiNamespace, apiEvent.Name, x)));
                    }
                    apis.Add(apiNamespace, api);
                }

                Call(api, apiNamespace, methodName, arguments);
            }
        }

        /// <summary>
        /// Calls the first public method of that name whose parameters, a trailing callback left out,
        /// take the arguments, and waits for its callback.
        /// </summary>
        private static void Call(object i_Api, string i_ApiNamespace, string i_MethodName, JArray i_Arguments)
        {
            foreach (var method in i_Api.GetType().GetMethods().Where(x => x.Name == i_MethodName))
            {
                var parameters = method.GetParameters();
                var hasCallback = parameters.Length > 0 && parameters.Last().ParameterType == typeof(Action<object>);
                var count = hasCallback ? parameters.Length - 1 : parameters.Length;
                if (count != i_Arguments.Count || !TryConvert(i_Arguments, parameters, out var values))
                {
                    continue;
                }

                using (var answered = new ManualResetEvent(false))
                {
                    if (hasCallback)
                    {
                        values.Add(new Action<object>(x =>
                        {
                            Print(i_ApiNamespace, i_MethodName, x);
                            answered.Set();
                        }));
                    }

                    method.Invoke(i_Api, values.ToArray());
                    if (hasCallback)
                    {
                        answered.WaitOne();
                    }
                }
                return;
            }

            Print(i_ApiNamespace, i_MethodName, "no such method");
        }

        private static bool TryConvert(JArray i_Arguments, ParameterInfo[] i_Parameters, out List<object> o_Values)
        {
            o_Values = new List<object>();
            try
            {
                for (int i = 0; i < i_Arguments.Count; i++)
                {
                    o_Values.Add(i_Arguments[i].ToObject(i_Parameters[i].ParameterType));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void Print(string i_ApiNamespace, string i_Name, object i_Result)
        {
            lock (s_OutputLock)
            {
                Console.WriteLine($"{i_ApiNamespace} {i_Name} {JsonConvert.SerializeObject(i_Result)}");
            }
        }
    }

    /// <summary>
    /// Plays the browser process: answers MediaManager's request "16" [request id, url] for a
    /// file of the app after the send has returned, with [request id, full path, MIME type], or
    /// with [request id] alone when there is no such file.
    /// </summary>
    public class AppFolderBrowser : CefClient
    {
        private const string k_MediaRequest = "16";
        private readonly string m_AppFolder;

        public AppFolderBrowser(string i_AppFolder)
        {
            m_AppFolder = i_AppFolder;
        }

        protected override bool OnProcessMessageReceived(CefBrowser browser, CefFrame frame, CefProcessId sourceProcess, CefProcessMessage message)
        {
            if (message.Name != k_MediaRequest)
            {
                return false;
            }

            var requestId = message.Arguments.GetString(0);
            var url = new Uri(message.Arguments.GetString(1));
            ThreadPool.QueueUserWorkItem(x =>
            {
                var reply = CefProcessMessage.Create(k_MediaRequest);
                reply.Arguments.SetString(0, requestId);
                var path = Path.Combine(m_AppFolder, Uri.UnescapeDataString(url.AbsolutePath.TrimStart('/')));
                if (url.Scheme == "ixnevia-extension" && url.Host == MediaManager.k_UseCurrentAppId && File.Exists(path))
                {
                    reply.Arguments.SetString(1, path);
                    reply.Arguments.SetString(2, System.Web.MimeMapping.GetMimeMapping(path));
                }
                MediaManager.OnMediaCallback(reply);
            });
            return true;
        }
    }
}
