using System;
using Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.ODKv2API.Streaming;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API
{
    /// <summary>
    /// The ixnevia.streaming instance
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaStreaming
    {
        /// <summary>
        /// Start a new streaming session.
        /// 
        /// Calling start() while already streaming (e.g. changing source) should be done by calling stop() and then start(), otherwise it will have no effect.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="callback"></param>
        void start(StreamSettings settings, JSFunctionDescriptor<StartStreamResult> callback);

        /// <summary>
        /// Stop streaming
        /// </summary>
        /// <param name="streamId"></param>
        /// <param name="callback"></param>
        void stop(int streamId, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Split video record, before split 'file' is empty.
        /// in a callback, the 'file' is populated with the file Url (i.e. 'onVideoFileSplited' event also fired)
        /// </summary>
        /// <param name="streamId"></param>
        /// <param name="callback"></param>
        void split(int streamId, JSFunctionDescriptor<JSFunctionBaseResult> callback = null);

        /// <summary>
        /// Changes the audio options of the stream identified by streamId, which comes from the
        /// start() result.
        /// </summary>
        void changeVolume(int streamId, StreamAudioOptions audioOptions, JSFunctionDescriptor callback);

        /// <summary>
        /// The callback is optional and defaults to null, so callers may ignore the outcome.
        /// </summary>
        void setWatermarkSettings(WatermarkSettings settings, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Reports through the callback the watermark settings last applied with
        /// setWatermarkSettings.
        /// </summary>
        void getWatermarkSettings(JSFunctionDescriptor callback);

        /// <summary>
        /// Reports the streaming mode of the window identified by windowId.
        /// </summary>
        void getWindowStreamingMode(string windowId, JSFunctionDescriptor callback);

        /// <summary>
        /// Sets how the window with this id takes part in streaming. The callback is optional.
        /// </summary>
        void setWindowStreamingMode(string windowId, eStreamingMode streamingMode, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Sets the OBS-specific streaming mode for a window, separately from
        /// setWindowStreamingMode.
        /// </summary>
        void setWindowObsStreamingMode(string windowId, eObsStreamingMode obsStreamingMode, JSFunctionDescriptor callback = null);

        /// <summary>
        ///  Set the image to used when streaming is paused (not available in default-client mode)
        /// </summary>
        /// <param name="streamId"></param>
        /// <param name="image">The IImage to show. if null was spesified the last image used will be shown.</param>
        /// <param name="backgroundColor">The color of the background in RGB Hex (i.e. #9146FF). If specified and no image. Will display the color</param>
        /// <param name="callback"></param>
        void setBRBImage(int streamId, object image, string backgroundColor, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Updates streaming Mouse cursor method of an ongoing session (without restarting the stream)
        /// </summary>
        /// <param name="streamId">Required. Must be greater-then 0.</param>
        /// <param name="newOptions">Required. Use this object to specify your options.</param>
        /// <param name="mouseCursorStreamingMethod">Required, must be one of `Capture` or `CaptureOverlay` or `CaptureOverlayAndMimic`</param>
        /// <param name="callback"></param>
        [Obsolete]
        void updateStreamingDesktopOptions(int streamId, StreamDesktopCaptureOptions newOptions, eStreamMouseCursor mouseCursorStreamingMethod, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Get all supported streaming encoders (not available in default-client mode)
        /// </summary>
        /// <param name="callback"></param>
        void getStreamEncoders(JSFunctionDescriptor callback);

        /// <summary>
        /// Get all available audio devices (not available in default-client mode)
        /// </summary>
        /// <param name="callback"></param>
        void getAudioDevices(JSFunctionDescriptor callback);

        /// <summary>
        /// Get the streaming capabilities. use this to determine if streaming is supported at all, and if nvidia streaming is supported
        /// </summary>
        /// <param name="callback"></param>
        void getCapabilities(JSFunctionDescriptor<StreamingCapabilities> callback);

        /// <summary>
        /// Get all active screen capturing and/or streaming apps, except for tracked game that have overlay enabled
        /// </summary>
        /// <param name="callback"></param>
        void getActiveRecordingApps(JSFunctionDescriptor<ActiveRecordingApps> callback);

        /// <summary>
        /// Stream lifecycle and status events raised to scripted apps.
        /// </summary>
        event EventHandler onStreamingSourceImageChanged;
        event EventHandler onStopStreaming;
        event EventHandler onStartStreaming;
        event EventHandler onStreamingError;
        event EventHandler onStreamingWarning;
        /// <summary>
        /// Both split events exist so older apps keep working; new code should subscribe to
        /// onVideoFileSplit.
        /// </summary>
        [Obsolete("use ixnevia.streaming.onVideoFileSplit instead")]
        event EventHandler onVideoFileSplited;
        /// <summary>
        /// Raised after split() populates the file URL of the finished segment.
        /// </summary>
        event EventHandler onVideoFileSplit;
        /// <summary>
        /// Raised when the list returned by getStreamEncoders changes.
        /// </summary>
        event EventHandler onSupportedEncodersUpdated;
    }
}
