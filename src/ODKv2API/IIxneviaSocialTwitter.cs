namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.social.twitter</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSocialTwitter : IIxneviaSocialBase
    {
        /// <summary>
        /// Use Tweeter API to share the url with specific hashtag
        /// </summary>
        /// <param name="twitterShareParams"></param>
        /// <param name="callback"></param>
        /// See <see cref="share(TwitterShareParameters, JSFunctionDescriptor)"/>
        void share(TwitterShareParameters twitterShareParams, JSFunctionDescriptor callback);

    }
}
