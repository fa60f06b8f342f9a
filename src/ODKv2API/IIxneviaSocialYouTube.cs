namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.social.youtube</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSocialYouTube : IIxneviaSocialBase
    {

        /// <summary>
        /// Share, override this object with your custom instance
        /// </summary>
        /// <param name="youTubeShareParameters"></param>
        /// <param name="callback"></param>
        /// See <see cref="share(YouTubeShareParameters, JSFunctionDescriptor)"/>
        void share(YouTubeShareParameters youTubeShareParameters, JSFunctionDescriptor callback);
    }
}
