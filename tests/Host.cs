using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Ixnevia.ODK.Common.Attributes;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

// The Logitech and media tests share process-wide state: the init flags, the native stand-ins,
// LCore and the media cache.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixnevia.ODK.Tests
{
    /// <summary>
    /// What the host does around the dynamic APIs: it runs callbacks, installs and ends the
    /// Logitech Gaming Software stand-in, and reads what reached the native stand-ins.
    /// </summary>
    public class Host : ICallbackInvoker, IDisposable
    {
        private const string k_LgsKey = @"SOFTWARE\Logitech\Logitech Gaming Software";

        static Host()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "ixnevia-tests-" + Guid.NewGuid()));
        }

        public Host()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(k_LgsKey))
            {
                key.SetValue("InstallDir", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LGS"));
            }
        }

        public void Invoke(Action<object> task, object args) => task(args);

        public void Uninstall()
        {
            EndLgs();
            Registry.LocalMachine.DeleteSubKeyTree(k_LgsKey, false);
        }

        public void Dispose() => EndLgs();

        private static void EndLgs()
        {
            foreach (var process in Process.GetProcessesByName("LCore"))
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Runs a call and gives the JSON of what reached its callback.
        /// </summary>
        public static string Await(Action<Action<object>> i_Call)
        {
            string result = null;
            using (var answered = new ManualResetEvent(false))
            {
                i_Call(x =>
                {
                    result = JsonConvert.SerializeObject(x);
                    answered.Set();
                });
                Assert.True(answered.WaitOne(10000), "no callback");
            }
            return result;
        }

        public const string Success = "{\"status\":\"success\"}";

        public static string Error(string i_Message) => JsonConvert.SerializeObject(new { status = "error", error = i_Message });

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// What the native stand-ins print to standard error while the action runs.
        /// </summary>
        public static string NativeOutput(Action i_Action)
        {
            var path = Path.GetTempFileName();
            using (var file = new FileStream(path, FileMode.Create))
            {
                var saved = dup(2);
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                try
                {
                    i_Action();
                }
                finally
                {
                    dup2(saved, 2);
                    close(saved);
                }
            }
            var output = File.ReadAllText(path);
            File.Delete(path);
            return output;
        }
    }
}
