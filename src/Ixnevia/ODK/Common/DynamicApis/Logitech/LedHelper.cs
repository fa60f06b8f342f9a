/*
 * Declares the native entry points of the lighting wrapper library and the bitmap layout constants
 * that Led uses to check images before sending them. Every import uses the Cdecl convention and
 * names the same library by a relative path, so each call goes straight to native code with no
 * managed logic in between.
 */
using IxneVia.BL.Interfaces.ODKv2;
using System.Runtime.InteropServices;

namespace Ixnevia.ODK.Common.DynamicApis.Logitech
{
    public class LedHelper
    {
        public const int LOGI_LED_BITMAP_WIDTH = 21;
        public const int LOGI_LED_BITMAP_HEIGHT = 6;
        public const int LOGI_LED_BITMAP_BYTES_PER_KEY = 4;
        /// <summary>
        /// The bitmap size is 21 * 6 * 4 = 504 bytes, one four-byte BGRA entry per key cell in a
        /// 21-column, 6-row grid.
        /// </summary>
        public const int LOGI_LED_BITMAP_SIZE = ((LOGI_LED_BITMAP_WIDTH * LOGI_LED_BITMAP_HEIGHT) * LOGI_LED_BITMAP_BYTES_PER_KEY);
        /// <summary>
        /// Named duration value passed where a native call takes a duration.
        /// </summary>
        public const int LOGI_LED_DURATION_INFINITE = 0;

        /// <summary>
        /// The library loads on the first call to any import. A load failure surfaces as an
        /// exception at that call, and Led's catch blocks turn it into an error status. init and
        /// the launch retry loop in LogitechCommon treat a false result as "not ready yet".
        /// </summary>
        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedInit();

        /// <summary>
        /// Takes the OR-combined device-type mask built by Led.setTargetDevice.
        /// </summary>
        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetTargetDevice(int targetDevice);

        /// <summary>
        /// Fills the three version numbers through ref parameters; callers pass variables that
        /// receive the values.
        /// </summary>
        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedGetSdkVersion(ref int majorNum, ref int minorNum, ref int buildNum);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSaveCurrentLighting();

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetLighting(int redPercentage, int greenPercentage, int bluePercentage);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedRestoreLighting();

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedFlashLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedPulseLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedStopEffects();

        /// <summary>
        /// The managed array is marshaled as a pointer to its bytes; Led checks it is 504 bytes
        /// long before calling.
        /// </summary>
        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetLightingFromBitmap(byte[] bitmap);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetLightingForKeyWithScanCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetLightingForKeyWithHidCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetLightingForKeyWithQuartzCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage);

        /// <summary>
        /// KeyboardNames is an enum, so it crosses to native code as its underlying integer value.
        /// </summary>
        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSetLightingForKeyWithKeyName(KeyboardNames keyName, int redPercentage, int greenPercentage, int bluePercentage);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedSaveLightingForKey(KeyboardNames keyName);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedRestoreLightingForKey(KeyboardNames keyName);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedFlashSingleKey(KeyboardNames keyName, int redPercentage, int greenPercentage, int bluePercentage, int msDuration, int msInterval);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedPulseSingleKey(KeyboardNames keyName, int startRedPercentage, int startGreenPercentage, int startBluePercentage, int finishRedPercentage, int finishGreenPercentage, int finishBluePercentage, int msDuration, bool isInfinite);

        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool LogiLedStopEffectsOnKey(KeyboardNames keyName);

        /// <summary>
        /// Returns void, so a failed shutdown can be seen only through an exception.
        /// </summary>
        [DllImport(@"Logitech\LogitechLedEnginesWrapper", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LogiLedShutdown();
    }
}
