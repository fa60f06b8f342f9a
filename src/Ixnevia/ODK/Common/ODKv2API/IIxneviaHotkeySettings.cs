/*
 * Declares the hotkey settings operations. Each read or change reports back through a
 * JSFunctionDescriptor callback typed to its result. get and getAll return hotkey lists. assign,
 * unassign and update share the base result type. Hold, change and press notifications arrive as
 * plain EventHandler events rather than through callbacks.
 */
using Ixnevia.ODK.Common.ODKv2API;
using Ixnevia.ODK.Common.Utils;
using ODKv2API;
using System;
using System.Runtime.Remoting.Messaging;

namespace Ixnevia.ODK.Common.ODKv2API
{
    public interface IIxneviaHotkeySettings
    {
        void get(JSFunctionDescriptor<GetHotkeysResult> callback);

        void getAllApps(JSFunctionDescriptor<GetAllHotkeysResult> callback);

        void assign(AssignHotkeyObject newHotkey, JSFunctionDescriptor<JSFunctionBaseResult> callback);

        void unassign(UnassignHotkeyObject newHotkey, JSFunctionDescriptor<JSFunctionBaseResult> callback);

        void update(UpdateHotkeyObject hotKey, JSFunctionDescriptor<JSFunctionBaseResult> callback);

        event EventHandler onHold;

        event EventHandler onChanged;

        event EventHandler onPressed;
    }
}
