using System;
using Newtonsoft.Json;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.social.gfycat</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSocialGfycat : IIxneviaSocialBase
    {
        /// <summary>
        /// Kept only so existing callers still compile; the attribute's message says Gfycat sharing
        /// is disabled.
        /// </summary>
        [Obsolete("This method is deprecated. Gfycat share disabled.")]
        void share(GfycatShareParameters gfycatShareParams, JSFunctionDescriptor callback);

    }
}
