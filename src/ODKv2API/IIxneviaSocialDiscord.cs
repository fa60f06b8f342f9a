using Newtonsoft.Json;

namespace ODKv2API
{
    /// <summary>
    /// The **ixnevia.social.discord** object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSocialDiscord : IIxneviaSocialBase
    {
        /// <summary>
        /// Get list of guilds
        /// </summary>
        /// <param name="callback"></param>
        void getGuilds(JSFunctionDescriptor callback);

        /// <summary>
        /// get channels of guild
        /// </summary>
        /// <param name="guildId"></param>
        /// <param name="callback"></param>
        void getChannels(string guildId,JSFunctionDescriptor callback);

        /// <summary>
        /// Will share a URL to discord
        /// </summary>
        /// <param name="discordShareParams"></param>
        /// <param name="callback"></param>
        void share(DiscordShareParameters discordShareParams, JSFunctionDescriptor callback);

        /// <summary>
        /// Will post a URL to Discord. The application file attached to the message will be the same file that was captured or uploaded.
        /// </summary>
        /// <param name="discordPostParams"></param>
        /// <param name="callback"></param>
        void post(DiscordShareParameters discordPostParams, JSFunctionDescriptor<SocialShareResult> callback);
    }
}
