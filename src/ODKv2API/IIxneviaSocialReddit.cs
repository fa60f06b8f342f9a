namespace ODKv2API
{
    using Ixnevia.ODK.Common.ODKv2API;
    using System;

    /// <summary>
    /// The <b>ixnevia.social.reddit</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSocialReddit : IIxneviaSocialBase
    {
    	/// <summary>
		/// will fire if the share/post was succeeded but the sharedUrl is null
		/// </summary>
        event EventHandler onShareFailed;

        /// <summary>
        /// Perform a search on Reddit for subreddit names
        /// </summary>
        /// <param name="query"></param>
        /// <param name="callback"></param>
        void searchSubreddits(string query, JSFunctionDescriptor callback);

        /// <summary>
        /// Get a list of the user-created flairs allowed in the supplied subreddit.
        /// </summary>
        /// <param name="subreddit"></param>
        /// <param name="callback"></param>
        void getSubredditFlairs(string subreddit, JSFunctionDescriptor callback);

        /// <summary>
        /// Performs the share action. share action only shares a URL to Reddit. It does not create a post on Reddit.
        /// </summary>
        /// <param name="redditShareParameters"></param>
        /// <param name="callback"></param>
        void share(RedditShareParameters redditShareParameters, JSFunctionDescriptor callback);

        /// <summary>
        /// Performs the post action. The post action shares a URL to Reddit and create a post on Reddit. The application file (i.e. the GIF or video) will be uploaded as a native imgur file and attached to the message.
        /// Note: do not set the "replies", "subject", and "body" options as the post action does not send a Reddit message.
        /// </summary>
        /// <param name="redditShareParameters"></param>
        /// <param name="callback"></param>
        void post(RedditPostParameters redditShareParameters, JSFunctionDescriptor<SocialShareResult> callback);



	}
}
