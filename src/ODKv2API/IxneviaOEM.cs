/*
 * Declares three device contracts: version and device queries, a content-publishing API built from
 * files, content and tag edits, and a lighting API with whole-device and per-key effects. Unlike
 * IIxneviaLogitech, the publishing and lighting interfaces report results through Action<object>
 * callbacks, not JSFunctionDescriptor, and both expose shutdown and an onError event. This file
 * uses a block-scoped namespace, unlike its neighbours.
 */
using Ixnevia.ODK.Common.Attributes;
using System;

namespace ODKv2API
{
    public interface IIxneviaLogitech
    {
        void getVersion(JSFunctionDescriptor callback);

        void getDevices(JSFunctionDescriptor callback);
    }

    public interface IIxneviaLogitechArx
    {
        /// <summary>
        /// identifier and friendlyName are passed as plain strings when the interface is set up.
        /// </summary>
        void init(string identifier, string friendlyName, Action<object> callback);

        void publishApp(Action<object> callback);

        /// <summary>
        /// The overload without indexFilename leaves the index out; setIndex sets one by file name.
        /// </summary>
        void publishApp(string indexFilename, Action<object> callback);

        void addFileAs(string fileUrl, string fileName, string mimeType, Action<object> callback);

        /// <summary>
        /// Content can be added as a base64 string, or as raw bytes with or without an explicit
        /// mimeType.
        /// </summary>
        void addContentAs(string base64Content, string fileName, Action<object> callback);

        void addContentAs(byte[] content, string fileName, Action<object> callback);

        void addContentAs(byte[] content, string fileName, string mimeType, Action<object> callback);

        void addUtf8StringAs(string stringContent, string fileName, string mimeType, Action<object> callback);

        /// <summary>
        /// width and height accompany the raw bitmap bytes as separate ints.
        /// </summary>
        void addImageFromBitmap(byte[] bitmap, int width, int height, string fileName, Action<object> callback);

        void setIndex(string fileName, Action<object> callback);

        /// <summary>
        /// Tags are addressed either by id, for one tag, or by class, for the group. Property and
        /// content edits each come in both forms.
        /// </summary>
        void setTagPropertyById(string tagId, string prop, string newValue, Action<object> callback);

        void setTagsPropertyByClass(string tagsClass, string prop, string newValue, Action<object> callback);

        void setTagContentById(string tagId, string newContent, Action<object> callback);

        void setTagsContentByClass(string tagsClass, string newContent, Action<object> callback);
        /// <summary>
        /// shutdown takes no callback.
        /// </summary>
        void shutdown();
        event Action<object> onEvent;
        event Action<object> onError;
    }

    public interface IIxneviaLogitechLed
    {
        void init(Action<object> callback);

        /// <summary>
        /// Takes an array, so several device types can be targeted in one call.
        /// </summary>
        void setTargetDevice(IxneVia.BL.Interfaces.ODKv2.LogitechDeviceLightingType[] targetDevices, Action<object> callback);

        /// <summary>
        /// saveCurrentLighting and restoreLighting form a pair at device level; saveLightingForKey
        /// and restoreLightingForKey do the same for a single key.
        /// </summary>
        void saveCurrentLighting(Action<object> callback);

        /// <summary>
        /// Colour channels are named as percentages, but the int type does not bound them.
        /// </summary>
        void setLighting(int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback);

        void restoreLighting(Action<object> callback);

        /// <summary>
        /// flashLighting and pulseLighting share the same arguments: colour, duration and interval
        /// in milliseconds.
        /// </summary>
        void flashLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval, Action<object> callback);

        void pulseLighting(int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval, Action<object> callback);

        void stopEffects(Action<object> callback);

        void setLightingFromBitmap(string bitmapUrl, Action<object> callback);

        void setLightingFromBitmap(byte[] bitmap, Action<object> callback);

        /// <summary>
        /// Scan, HID and quartz codes are all plain ints, so the compiler cannot catch a code
        /// passed to the wrong method; the KeyboardNames overload uses an enum instead.
        /// </summary>
        void setLightingForKeyWithScanCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback);

        void setLightingForKeyWithHidCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback);

        void setLightingForKeyWithQuartzCode(int keyCode, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback);

        void setLightingForKeyWithKeyName(IxneVia.BL.Interfaces.ODKv2.KeyboardNames keyName, int redPercentage, int greenPercentage, int bluePercentage, Action<object> callback);

        void saveLightingForKey(IxneVia.BL.Interfaces.ODKv2.KeyboardNames keyName, Action<object> callback);

        void restoreLightingForKey(IxneVia.BL.Interfaces.ODKv2.KeyboardNames keyName, Action<object> callback);

        void flashSingleKey(IxneVia.BL.Interfaces.ODKv2.KeyboardNames keyName, int redPercentage, int greenPercentage, int bluePercentage, int milliSecondsDuration, int milliSecondsInterval, Action<object> callback);

        /// <summary>
        /// Takes start and finish colours and an isInfinite flag, and has no interval argument,
        /// unlike flashSingleKey.
        /// </summary>
        void pulseSingleKey(IxneVia.BL.Interfaces.ODKv2.KeyboardNames keyName, int startRedPercentage, int startGreenPercentage, int startBluePercentage, int finishRedPercentage, int finishGreenPercentage, int finishBluePercentage, int milliSecondsDuration, bool isInfinite, Action<object> callback);

        void stopEffectsOnKey(IxneVia.BL.Interfaces.ODKv2.KeyboardNames keyName, Action<object> callback);
        void shutdown();
        event Action<object> onError;
    }
}
