/*
 * Declares window creation and URL loading, each reporting through a typed callback, plus window
 * events. Most events carry the affected IODKv2Window, while dpiChanged carries
 * DPIChangedEventArgs instead.
 */
using Ixnevia.ODK.Common.ODKv2API.Windows;
using System;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.windows</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaWindows2
    {
        /// <summary>
        /// The options parameter is typed object, so its shape is not checked here.
        /// </summary>
        void create(string id, object options, JSFunctionDescriptor<CreateWindowResult> callback);

        void loadUrl(string id,string url, JSFunctionDescriptor<JSFunctionBaseResult> callback);

        void trackVisibility();

        event EventHandler<IODKv2Window> resized;
        event EventHandler<IODKv2Window> moved;
        event EventHandler<IODKv2Window> dragStarted;
        event EventHandler<IODKv2Window> readyToShow;
        event EventHandler<IODKv2Window> loadError;
        event EventHandler<DPIChangedEventArgs> dpiChanged;
    }
}
