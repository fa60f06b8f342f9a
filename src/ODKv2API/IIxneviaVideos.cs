namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.videos</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaVideos
    {
        /// <summary>
        /// Creates a video which is composed of different segments of another video. 
        /// </summary>
        /// <param name="sourceVideoUrl">cannot be empty</param>
        /// <param name="segments">cannot be empty</param>
        /// <param name="callback"></param>
        /// See <see cref="createVideoComposition(string,VideoCompositionSegmentArray, bool, JSFunctionDescriptor)"/>
        void createVideoComposition(string sourceVideoUrl, VideoCompositionSegmentArray segments, JSFunctionDescriptor callback);

        /// <summary>
        /// lossless selects lossless composition; the three-argument overload leaves it
        /// unspecified. sourceVideoUrl and segments cannot be empty.
        /// </summary>
        void createVideoComposition(string sourceVideoUrl, VideoCompositionSegmentArray segments, bool lossless, JSFunctionDescriptor callback);

        /// <summary>
        /// Creates a video which is composed of different segments withdifferent videos as source. 
        /// If the segments come from differentsources (frame-size, videos-codec, audio-codec etc) the result-ing video may be problematic
        /// </summary>
        /// <param name="files">cannot be empty</param>
        /// <param name="outputFile">cannot be empty</param>
        /// <param name="callback">cannot be null</param>
        void createVideoCompositionFiles(string[] files, string outputFile, JSFunctionDescriptor callback);

        /// <summary>
        /// Add watermark to video.
        /// </summary>
        /// <param name="sourceVideoUrl"></param>
        /// <param name="watermarkUrl"></param>
        /// <param name="watermarkParams"></param>
        /// <param name="callback"></param>
        void addWatermark(string sourceVideoUrl, string watermarkUrl, WatermarkParams watermarkParams, JSFunctionDescriptor callback);

        /// <summary>
        /// Get all video urls that stored in Ixnevia captured videos folder.
        /// </summary>
        /// <param name="callback"></param>
        void getVideos(JSFunctionDescriptor callback);

        /// <summary>
        /// Return the total size, in bytes, of all of the videos in the Captured Videos folder. 
        /// </summary>
        /// <param name="callback"></param>
        void getVideosSize(JSFunctionDescriptor callback);

        /// <summary>
        /// Deletes as many of the oldest videos in Captured Videos folder in order to reach the specified value for all remaining videos. 
        /// </summary>
        /// <param name="keepNewestXGbs"></param>
        /// <param name="callback"></param>
        void deleteOldVideos(int keepNewestXGbs, JSFunctionDescriptor callback);

        /// <summary>
        /// Deletes the specified video from the Captured Videos folder and from Library. 
        /// </summary>
        /// <param name="videoUrl"></param>
        /// <param name="callback"></param>
        void deleteVideo(string videoUrl, JSFunctionDescriptor callback);


    }
}
