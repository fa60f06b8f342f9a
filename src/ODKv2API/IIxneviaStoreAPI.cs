namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store</b> APIs
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaStoreAPI
    {
        /// <summary>
        /// Open URL in the default browser
        /// </summary>
        /// <param name="url"></param>
        void OpenUrlInDefaultBrowser(string url);
    }
}
