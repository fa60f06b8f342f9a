using Ixnevia.ODK.Common.ODKv2API;
using System;

namespace ODKv2API
{
    /// <summary>
    /// The ixnevia.windows.utils Ixnevia API 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaWindowsUtils
    {
        /// <summary>
        /// Requests mouse events for a region. Those events then arrive through onMouseRegionEvent.
        /// </summary>
        void requestMouseRegionEvents(MouseEventsOptions options, JSFunctionDescriptor<JSFunctionBaseResult> callback);
        /// <summary>
        /// The payload is typed as object.
        /// </summary>
        event Action<object> onMouseRegionEvent;
    }
}
