/*
 * Finds, starts and checks the host process that the native lighting engine needs.
 * EnsureLgsRunning is the entry point: when the process named LCore is absent, it reads the
 * install directory from the registry, starts LCore.exe minimized and retries a caller-supplied
 * init function. Every method swallows its exceptions and reports failure as false or null.
 */
using IxneVia.Client.CommonUtils;
using IxneVia.Client.CommonUtils.SharedFramework;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Ixnevia.ODK.Common.DynamicApis.Logitech
{
    public class LogitechCommon
    {
        private const string k_LgsFileName = "LCore.exe";
        private const string k_LgsProcessName = "LCore";
        private const string k_MinimizedFlag = "/minimized";

        private const string k_LgsRegistryInstallationPathKey = @"SOFTWARE\Logitech\Logitech Gaming Software";
        private const string k_LgsRegistryInstallationPathValue = "InstallDir";

        /// <summary>
        /// i_InitAction is optional; without it, success means only that the process is running or
        /// was launched.
        /// </summary>
        public static bool EnsureLgsRunning(Func<bool> i_InitAction = null)
        {
            bool res = false;

            try
            {
                // Only the launch path retries the init action. When the process is already
                // running, the action is tried once.
                if (!IsLgsRunning())
                {
                    string lgsInstallationPath = GetLgsInstallationPath();
                    if (String.IsNullOrEmpty(lgsInstallationPath))
                    {
                        return false;
                    }

                    // The executable name is joined to the registry install directory; a missing
                    // file makes the launch return false.
                    res = AttemptToLaunchLgs(Path.Combine(lgsInstallationPath, k_LgsFileName), i_InitAction);
                }
                else if (i_InitAction != null)
                {
                    res = i_InitAction();
                }
                else
                {
                    res = true;
                }
            }
            catch
            {
            }
            
            return res;
        }

        public static bool IsLgsRunning()
        {
            try
            {
                // The check is by process name only, and any exception from the process query
                // counts as not running.
                Process lgsProcess = Process.GetProcessesByName(k_LgsProcessName).FirstOrDefault();
                return lgsProcess != null;
            }
            catch
            {
            }

            return false;
        }

        private static bool AttemptToLaunchLgs(string i_ExecutablePath, Func<bool> i_InitAction)
        {
            bool res = false;
            try
            {
                if (!string.IsNullOrEmpty(i_ExecutablePath) && File.Exists(i_ExecutablePath))
                {
                    // The using declaration disposes the Process object when this method returns;
                    // disposing the object does not stop the launched process.
                    using var process = ProcessHelper.Start(new ProcessStartInfo(i_ExecutablePath, k_MinimizedFlag), false);
                    if (process != null && !process.HasExited)
                    {
                        // Waits at most one second for the new process to reach an idle input
                        // state before the first init attempt.
                        process.WaitForInputIdle(1000);
                        if(i_InitAction != null)
                        { 
                            // Up to 20 attempts with a 200 ms sleep after each failure, about 4
                            // seconds of waiting in all, plus the idle wait above.
                            for (int i = 0; i < 20; i++)
                            { 
                                if (!i_InitAction())
                                { 
                                    Thread.Sleep(200);
                                    continue;
                                }
                                else
                                {
                                    res = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            res = true;
                        }
                    }
                }
            }
            catch
            {
            }

            return res;
        }

        private static string GetLgsInstallationPath()
        {
            string lgsInstallationPath = null;
            try
            {
                // Reads the InstallDir value under the HKEY_LOCAL_MACHINE key; any exception
                // leaves the result null.
                lgsInstallationPath = RegistryHelper.RegistryWOW6432.GetRegKey64(RegistryHelper.RegHive.HKEY_LOCAL_MACHINE, k_LgsRegistryInstallationPathKey, k_LgsRegistryInstallationPathValue);
            }
            catch
            {
            }

            return lgsInstallationPath;
        }

        public static bool IsLgsInstalled()
        {
            // Installed means only that the registry value exists and is non-empty; the executable
            // file is not checked here.
            return !string.IsNullOrEmpty(GetLgsInstallationPath());
        }
    }
}
