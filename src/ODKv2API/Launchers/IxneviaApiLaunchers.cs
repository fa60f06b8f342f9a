using ODKv2API.Internal;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.Utils;
using ODKv2API;
using System;


namespace ODKv2API.Launchers
{
    /// <summary>
    /// ixnevia.launchers.events
    /// </summary>
    public interface IIxneviaLauncherEvents
    {
        /// <summary>
        /// ixnevia.launchers.events.setRequiredFeatures
        /// </summary>
        /// <param name="launcherClassId"></param>
        /// <param name="features"></param>
        /// <param name="callback"></param>
        void setRequiredFeatures(int launcherClassId, string[] features, JSFunctionDescriptor callback);

        /// <summary>
        /// ixnevia.launchers.events.getInfo
        /// </summary>
        /// <param name="launcherClassId"></param>
        /// <param name="callback"></param>
        void getInfo(int launcherClassId, JSFunctionDescriptor callback);

		///<summary>ixnevia.launchers.events.onInfoUpdates</summary>
		event EventHandler onInfoUpdates;

		///<summary>ixnevia.launchers.events.onNewEvents</summary>
		event EventHandler onNewEvents;

        /// <summary>
        /// Exposes the provider side used to feed events for the same launcher class ids.
        /// </summary>
        IIxneviaLauncherEventsProvider provider { get; }
    }

    /// <summary>
    /// ixnevia.launchers.events.provider interface
    /// </summary>
    public interface IIxneviaLauncherEventsProvider : IApiInstance
    {
        /// <summary>
        ///  ixnevia.launchers.events.provider.triggerEvent
        /// </summary>
        /// <param name="launcherClassId"></param>
        /// <param name="feature"></param>
        /// <param name="name"></param>
        /// <param name="data"></param>
        /// <param name="callback"></param>
        void triggerEvent(int launcherClassId, string feature, string name, object data = null, JSFunctionDescriptor callback = null);

        /// <summary>
        /// ixnevia.launchers.events.provider.updateInfo
        /// </summary>
        /// <param name="launcherClassId"></param>
        /// <param name="info"></param>
        /// <param name="callback"></param>
        void updateInfo(int launcherClassId, OdkV2GameEventsInfo info, JSFunctionDescriptor callback = null);

        /// <summary>
        /// ixnevia.launchers.events.provider.setSupportedFeatures
        /// </summary>
        /// <param name="launcherClassId"></param>
        /// <param name="features"></param>
        /// <param name="callback"></param>
        void setSupportedFeatures(int launcherClassId, string[] features, JSFunctionDescriptor callback = null);
    }

    public interface IIxneviaLaunchers
    {
        /// <summary>
        /// Takes no launcher id and reports on all running launchers at once.
        /// </summary>
        void getRunningLaunchersInfo(JSFunctionDescriptor callback);

        IIxneviaLauncherEvents events { get; }

		///<summary>ixnevia.launchers.onUpdated</summary>
		event EventHandler onUpdated;

		///<summary>ixnevia.launchers.onLaunched</summary>
		event EventHandler onLaunched;

		///<summary>ixnevia.launchers.onTerminated</summary>
		event EventHandler onTerminated;

    }  
}
