/*
 * Gives script callers control of keyboard and device lighting. Most methods pass their arguments
 * straight to one native LedHelper function and turn its bool result into a status object with
 * InvokeCallbackByRetval; an exception becomes an error object holding its message. init works on
 * a thread-pool thread and starts the lighting host process through LogitechCommon when it is not
 * running. It records success in a static flag shared by every instance, so later init calls
 * answer at once. Bitmap input comes as a URL or as raw bytes, and both paths end in the byte[]
 * overload that checks the buffer size. shutdown releases the engine, clears the shared flag and
 * reports failures through the onError event.
 */
using Newtonsoft.Json;
using Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.DynamicApis;
using Ixnevia.ODK.Common.Utils;
using Ixnevia.Ixnevia.ODK.Common;
using IxneVia.BL.Interfaces.ODKv2;
using System;
using System.Linq;
using System.Threading;

namespace Ixnevia.ODK.Common.DynamicApis.Logitech
{
    /// <summary>
    /// Script-facing LED API registered as "ixnevia.logitech.led". Each public method reports
    /// through its callback an object with status "success", or "error" plus a message. A null
    /// callback makes the method return without touching the hardware.
    /// </summary>
    [DynamicApi("ixnevia.logitech.led")]
    public class Led : ObjectConstructor, global::ODKv2API.IIxneviaLogitechLed
    {
        /// <summary>
        /// The shape of the JSON text passed to the constructor; only LightingTypes is read.
        /// </summary>
        public class LedInitData
        {
            /// <summary>
            /// Device categories that init combines into one target mask when it first initializes
            /// the engine.
            /// </summary>
            public LogitechDeviceLightingType[] LightingTypes { get; set; }
        }

        /// <summary>
        /// Raised in this class only by shutdown's failure path, because shutdown has no callback
        /// of its own; the argument is the exception message string.
        /// </summary>
        public event Action<object> onError;

        /// <summary>
        /// Static, so one flag covers every Led instance in the process. init sets it after a
        /// successful native init, and init also clears it when the host process has gone away.
        /// shutdown clears it after the native shutdown returns.
        /// </summary>
        private static bool s_WasLedInitialized = false;

        /// <summary>
        /// Stays null when the constructor argument deserializes to null. It is readonly, so only
        /// the constructor can set it.
        /// </summary>
        readonly LogitechDeviceLightingType[] m_LightingTypes;

        public Led(object i_Arg, object callbackInvoker)
            : base(i_Arg, callbackInvoker as ICallbackInvoker)
        {
            // The argument is turned into text and parsed as JSON. A null argument throws from
            // ToString before parsing, and malformed JSON throws from JsonConvert, so either case
            // fails the constructor.
            var initInfo = JsonConvert.DeserializeObject<LedInitData>(i_Arg.ToString());

            // JSON text "null" gives a null result. The constructor then returns early and leaves
            // m_LightingTypes null, which init treats as "no target devices to set".
            if(initInfo == null)
            {
                return;
            }

            m_LightingTypes = initInfo.LightingTypes;
        }

        public void init(Action<object> callback)
        {
            try
            {
                // The work is queued, so init returns before the result is known. Unlike the other
                // methods, it reports through CallbackInvoker rather than calling callback
                // directly; if CallbackInvoker is null, the ?. operator drops the report.
                ThreadPool.QueueUserWorkItem(x =>
                {
                    if (callback == null)
                    {
                        return;
                    }

                    try
                    {
                        // The flag can still be true after the host process has exited. It is
                        // cleared here so the code below launches the host and initializes the
                        // engine again instead of reporting a stale success.
                        if (s_WasLedInitialized && !LogitechCommon.IsLgsRunning())
                        { 
                            s_WasLedInitialized = false;
                        }

                        // Once the flag is set, init reports success without touching the engine,
                        // and this instance's LightingTypes are not applied here.
                        if (s_WasLedInitialized)
                        {
                            CallbackInvoker?.Invoke(callback, new { status = "success" });

                            return;
                        }
                        else if (LogitechCommon.EnsureLgsRunning(LedHelper.LogiLedInit))
                        { 
                            // Target devices are set only on the call that actually initializes
                            // the engine, and only when the constructor supplied a non-empty list.
                            if(m_LightingTypes != null && m_LightingTypes.Any())
                            { 
                                // The no-op callback discards the outcome, so a failed
                                // target-device call still lets init report success.
                                setTargetDevice(m_LightingTypes, _ => { });
                            }

                            // The flag is set only after both the native init and the optional
                            // target-device step have run.
                            s_WasLedInitialized = true;

                            CallbackInvoker?.Invoke(callback, new { status = "success" });

                            return;
                        }
                        else
                        {
                            // EnsureLgsRunning returns false in several cases: no install path, a
                            // failed launch, every init attempt returning false, or an exception.
                            // The message is therefore generic.
                            CallbackInvoker?.Invoke(callback, new { status = "error", error = "Unknown error." });
                        }
                    }
                    catch (Exception e)
                    {
                        CallbackInvoker?.Invoke(callback, new { status = "error", error = e.Message });
                    }
                });
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void setTargetDevice(LogitechDeviceLightingType[] targetDevices, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }
            
            try
            {
                // The check comes before the loop below, which reads element 0; an empty array
                // would otherwise throw instead of getting this message.
                if (targetDevices == null || !targetDevices.Any())
                {
                    callback(new { status = "error", error = "No device types supplied." });
                    return;
                }

                // The flags are ORed into one mask; for types A, B and C the result is A|B|C, and
                // a single-element array passes its one value through unchanged.
                var combinedLightingType = targetDevices[0];
                for (int i = 1; i < targetDevices.Count(); i++)
                {
                    combinedLightingType = combinedLightingType | targetDevices[i];
                }

                // The native function takes the combined mask as a plain int, hence the cast from
                // the enum.
                var retVal = LedHelper.LogiLedSetTargetDevice((int)combinedLightingType);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void saveCurrentLighting(Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSaveCurrentLighting();
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        /// <summary>
        /// Colour percentages are passed to the native call unchecked; this layer applies no range
        /// limits, here or in the effect and per-key methods below.
        /// </summary>
        public void setLighting(int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSetLighting(redPercentage, greenPercentage, bluePercentage);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void restoreLighting(Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedRestoreLighting();
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void flashLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedFlashLighting(redPercentage, greenPercentage, bluePercentage, milliSecondsDuration, milliSecondsInterval);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void pulseLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedPulseLighting(redPercentage, greenPercentage, bluePercentage, milliSecondsDuration, milliSecondsInterval);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void stopEffects(Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedStopEffects();
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void setLightingFromBitmap(string bitmapUrl, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            string filePath;

            // ValidateFileOrigin runs outside the try, so its exceptions reach the caller. A false
            // result ends this method without a callback from this method, and filePath is used
            // only after it succeeds.
            if (!Arx.ValidateFileOrigin(bitmapUrl, callback, out filePath))
            {
                return;
            }

            try
            {
                // A null result means the file is not held locally. A non-null but invalid result
                // is reported at once, quoting the URL the caller passed in.
                var mediaInfo = MediaManager.GetLocalMediaInfo(filePath);

                if (mediaInfo != null && !mediaInfo.IsValid)
                {
                    callback(new { status = "error", error = "Error while trying to fetch: " + bitmapUrl });
                    return;
                }

                // Fetched media is handled inside the GetMediaInfo callback lambda. Errors there
                // are caught by SetLightingFromBitmapInternal's own try, because this method's try
                // covers only the call that registers the lambda.
                if (mediaInfo == null)
                {
                    // We don't have this file locally, so we need to fetch it.
                    MediaManager.GetMediaInfo(filePath, (MediaManager.MediaInfo i_MediaInfo) =>
                    {
                        SetLightingFromBitmapInternal(i_MediaInfo, callback);
                    });
                }
                else
                {
                    SetLightingFromBitmapInternal(mediaInfo, callback);
                }
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        private void SetLightingFromBitmapInternal(MediaManager.MediaInfo i_MediaInfo, Action<object> i_Callback)
        {
            try
            {
                // On this path the error message quotes the media's own Url instead of the
                // caller's argument.
                if (!i_MediaInfo.IsValid)
                {
                    i_Callback(new { status = "error", error = "Error while trying to fetch: " + i_MediaInfo.Url });
                    return;
                }

                byte[] imageInByteArray = null;
                // Binary media is used only if it is already a byte[] of exactly
                // LOGI_LED_BITMAP_SIZE bytes. A payload of another type or length falls through to
                // the size error below.
                if (i_MediaInfo.IsBinary)
                {
                    imageInByteArray = i_MediaInfo.Media as byte[];
                    if (imageInByteArray != null && imageInByteArray.Length != LedHelper.LOGI_LED_BITMAP_SIZE)
                    {
                        imageInByteArray = null;
                    }
                }
                else
                {
                    // Text media is decoded into BGRA pixels, four bytes per pixel, matching the
                    // four bytes per key. Only a 21x6 image yields 21*6*4 = 504 bytes and passes.
                    // Because of the short-circuit, Length is read only when decoding succeeded.
                    if (!ImageUtils.ImageToByteArray(i_MediaInfo.Media as string, ref imageInByteArray, ImageUtils.PixelFormat.Bgra, 0, 0) ||
                        imageInByteArray.Length != LedHelper.LOGI_LED_BITMAP_SIZE)
                    {
                        imageInByteArray = null;
                    }
                }

                if (imageInByteArray != null)
                {
                    // The public byte[] overload checks the size again and sends the native result
                    // to the same callback.
                    setLightingFromBitmap(imageInByteArray, i_Callback);
                    return;
                }
                else
                {
                    i_Callback(new { status = "error", error = "Invalid image supplied. Please supply a 21x6 image." });
                }
            }
            catch (Exception e)
            {
                i_Callback(new { status = "error", error = e.Message });
            }
        }

        public void setLightingFromBitmap(byte[] bitmap, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                // The buffer must be exactly 504 bytes: 21 columns times 6 rows times 4 bytes per
                // key. A null buffer gets the same message.
                if (bitmap == null || bitmap.Length != LedHelper.LOGI_LED_BITMAP_SIZE)
                {
                    callback(new { status = "error", error = "Invalid image supplied. Please supply a 21x6 image." });
                    return;
                }

                var retVal = LedHelper.LogiLedSetLightingFromBitmap(bitmap);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        /// <summary>
        /// The key is chosen by scan code; the three sibling methods below differ only in how
        /// keyCode or keyName identifies the key.
        /// </summary>
        public void setLightingForKeyWithScanCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSetLightingForKeyWithScanCode(keyCode, redPercentage, greenPercentage, bluePercentage);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void setLightingForKeyWithHidCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSetLightingForKeyWithHidCode(keyCode, redPercentage, greenPercentage, bluePercentage);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void setLightingForKeyWithQuartzCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSetLightingForKeyWithQuartzCode(keyCode, redPercentage, greenPercentage, bluePercentage);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void setLightingForKeyWithKeyName(KeyboardNames keyName, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSetLightingForKeyWithKeyName(keyName, redPercentage, greenPercentage, bluePercentage);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void saveLightingForKey(KeyboardNames keyName, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedSaveLightingForKey(keyName);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void restoreLightingForKey(KeyboardNames keyName, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedRestoreLightingForKey(keyName);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void flashSingleKey(KeyboardNames keyName, int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedFlashSingleKey(keyName, redPercentage, greenPercentage, bluePercentage, milliSecondsDuration, milliSecondsInterval);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        /// <summary>
        /// The colour moves from the start percentages to the finish percentages over
        /// milliSecondsDuration; isInfinite is passed through unchanged.
        /// </summary>
        public void pulseSingleKey(KeyboardNames keyName, int startRedPercentage, int startGreenPercentage, int startBluePercentage, int finishRedPercentage, int finishGreenPercentage, int finishBluePercentage, int milliSecondsDuration, bool isInfinite, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedPulseSingleKey(keyName, startRedPercentage, startGreenPercentage, startBluePercentage, finishRedPercentage, finishGreenPercentage, finishBluePercentage, milliSecondsDuration, isInfinite);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        public void stopEffectsOnKey(KeyboardNames keyName, Action<object> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var retVal = LedHelper.LogiLedStopEffectsOnKey(keyName);
                InvokeCallbackByRetval(callback, retVal);
            }
            catch (Exception e)
            {
                callback(new { status = "error", error = e.Message });
            }
        }

        /// <summary>
        /// shutdown takes no callback, so success is silent and failure goes only to onError.
        /// </summary>
        public void shutdown()
        {
            try
            {
                LedHelper.LogiLedShutdown();
                // If the native shutdown throws, this line is skipped and the shared flag stays
                // set. The next init then checks whether the host is running before it trusts the
                // flag.
                s_WasLedInitialized = false;
            }
            catch (Exception e)
            {
                OnError(e.Message);
            }
        }

        private void OnError(string i_Error)
        { 
            onError?.Invoke(i_Error);
        }

        /// <summary>
        /// The native calls return only a bool, so a failure carries no detail beyond "Unknown
        /// error.".
        /// </summary>
        private static void InvokeCallbackByRetval(Action<object> callback, bool retVal)
        {
            if (retVal)
            {
                callback(new { status = "success" });
            }
            else
            {
                callback(new { status = "error", error = "Unknown error." });
            }
        }
    }
}
