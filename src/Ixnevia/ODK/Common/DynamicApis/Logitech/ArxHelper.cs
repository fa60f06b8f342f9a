/*
 * Binds the native Arx Control wrapper through P/Invoke: event, orientation and device type
 * constants, the callback delegate with its context struct, and entry points that push files,
 * content, images and tag changes. Both init calls go through managed wrappers that store the
 * callback delegate in a static field before calling into native code, so the delegate stays
 * reachable after init returns. Every other entry point is bound directly. All of them use Cdecl,
 * and those that take text marshal it as UTF-16.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixnevia.ODK.Common.DynamicApis.Logitech
{
    /// <summary>
    /// Raw P/Invoke entry points into the native Arx Control wrapper, in LedHelper's conventions:
    /// Cdecl, and strings as UTF-16 since the SDK takes wide strings.
    /// </summary>
    public class ArxHelper
    {
        /// <summary>
        /// Event types are single bits, 1, 2, 4, 8 and 16, so each is distinct from the others.
        /// </summary>
        public const int LOGI_ARX_EVENT_FOCUS_ACTIVE = 0x01;
        public const int LOGI_ARX_EVENT_FOCUS_INACTIVE = 0x02;
        public const int LOGI_ARX_EVENT_TAP_ON_TAG = 0x04;
        public const int LOGI_ARX_EVENT_MOBILEDEVICE_ARRIVAL = 0x08;
        public const int LOGI_ARX_EVENT_MOBILEDEVICE_REMOVAL = 0x10;

        /// <summary>
        /// Orientation values are 0x01 and 0x10, not consecutive numbers.
        /// </summary>
        public const int LOGI_ARX_ORIENTATION_PORTRAIT = 0x01;
        public const int LOGI_ARX_ORIENTATION_LANDSCAPE = 0x10;

        /// <summary>
        /// Device types are plain numbers from 1 to 7, not bit flags.
        /// </summary>
        public const int LOGI_ARX_DEVICETYPE_IPHONE = 1;
        public const int LOGI_ARX_DEVICETYPE_IPAD = 2;
        public const int LOGI_ARX_DEVICETYPE_ANDROID_SMALL = 3;
        public const int LOGI_ARX_DEVICETYPE_ANDROID_NORMAL = 4;
        public const int LOGI_ARX_DEVICETYPE_ANDROID_LARGE = 5;
        public const int LOGI_ARX_DEVICETYPE_ANDROID_XLARGE = 6;
        public const int LOGI_ARX_DEVICETYPE_ANDROID_OTHER = 7;

        /// <summary>
        /// Cdecl and Unicode match the DllImports below; eventArg arrives as a wide-character
        /// pointer and is marshaled into a managed string for each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate void logiArxCB(int eventType, int eventValue, [MarshalAs(UnmanagedType.LPWStr)] string eventArg, IntPtr context);

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so the native side finds the
        /// function pointer first and the context pointer second.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct logiArxCbContext
        {
            /// <summary>
            /// Marshaled as a function pointer to this delegate; the pointer is only good while the
            /// delegate is reachable, which is why the init wrappers keep it in s_ArxCallBack.
            /// </summary>
            public logiArxCB arxCallBack;
            /// <summary>
            /// An opaque pointer that is passed along in the struct; no managed code here reads it.
            /// </summary>
            public IntPtr arxContext;
        }

        /// <summary>
        /// The SDK keeps calling the callback after init returns, so the delegate handed over last
        /// is kept here, out of the garbage collector's reach.
        /// </summary>
        private static logiArxCB s_ArxCallBack;

        /// <summary>
        /// A later init replaces the stored delegate, and the earlier delegate can then be
        /// collected.
        /// </summary>
        public static bool LogiArxInit(string identifier, string friendlyName, ref logiArxCbContext callback)
        {
            // The delegate is rooted before native code receives its pointer, so a callback that
            // arrives during init still finds it alive.
            s_ArxCallBack = callback.arxCallBack;
            return LogiArxInitNative(identifier, friendlyName, ref callback);
        }

        /// <summary>
        /// iconBitmap is a 144x144 RGBA image, 144 * 144 * 4 bytes.
        /// </summary>
        public static bool LogiArxInitWithIcon(string identifier, string friendlyName, ref logiArxCbContext callback, byte[] iconBitmap)
        {
            // The same rooting as in LogiArxInit, since this init registers the callback too.
            s_ArxCallBack = callback.arxCallBack;
            return LogiArxInitWithIconNative(identifier, friendlyName, ref callback, iconBitmap);
        }

        /// <summary>
        /// EntryPoint keeps the native name while the managed name ends in Native and is private,
        /// so callers can reach init only through the wrappers above.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", EntryPoint = "LogiArxInit", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool LogiArxInitNative(string identifier, string friendlyName, ref logiArxCbContext callback);

        /// <summary>
        /// The icon array is passed as a pointer to its bytes, with no length argument.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", EntryPoint = "LogiArxInitWithIcon", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool LogiArxInitWithIconNative(string identifier, string friendlyName, ref logiArxCbContext callback, byte[] iconBitmap);

        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxAddFileAs(string filePath, string fileName, string mimeType);

        /// <summary>
        /// size travels as its own argument beside the array; to send a whole array, pass
        /// content.Length.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxAddContentAs(byte[] content, int size, string fileName, string mimeType);

        /// <summary>
        /// Despite the UTF8 in its name, stringContent crosses as UTF-16 under CharSet.Unicode,
        /// like every string in this class.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxAddUTF8StringAs(string stringContent, string fileName, string mimeType);

        /// <summary>
        /// Only width and height are passed with the bitmap, not a byte count.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxAddImageFromBitmap(byte[] bitmap, int width, int height, string fileName);

        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxSetIndex(string fileName);

        /// <summary>
        /// Tag setters address one element by its id or every element of a class; their bool
        /// results use the default four-byte BOOL marshaling.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxSetTagPropertyById(string tagId, string prop, string newValue);

        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxSetTagsPropertyByClass(string tagsClass, string prop, string newValue);

        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxSetTagContentById(string tagId, string newContent);

        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool LogiArxSetTagsContentByClass(string tagsClass, string newContent);

        /// <summary>
        /// This function and LogiArxShutdown take no strings, so they need no CharSet.
        /// </summary>
        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern int LogiArxGetLastError();

        [DllImport(@"Logitech\LogitechGArxControlEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LogiArxShutdown();
    }
}
