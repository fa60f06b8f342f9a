namespace IxneVia.Client.CommonUtils.Logging
{
    public interface ILogger
    {
    }

    public static class LogHelper
    {
        /// <summary>
        /// No logging member is called anywhere in this library, so there is no logger to hand out
        /// and every caller gets null.
        /// </summary>
        public static ILogger GetLogger(bool i_IsAsync)
        {
            return null;
        }
    }
}
