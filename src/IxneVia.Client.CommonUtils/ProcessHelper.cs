using System.Diagnostics;

namespace IxneVia.Client.CommonUtils
{
    public static class ProcessHelper
    {
        /// <summary>
        /// Starts the process and returns it, or null when it could not be started.
        /// </summary>
        public static Process Start(ProcessStartInfo i_StartInfo, bool i_UseShellExecute)
        {
            try
            {
                i_StartInfo.UseShellExecute = i_UseShellExecute;
                return Process.Start(i_StartInfo);
            }
            catch
            {
                return null;
            }
        }
    }
}
