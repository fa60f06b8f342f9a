/*
 * Groups four internal interfaces: extension settings read and written by extension id, switches
 * that enable or disable all global hotkeys, privacy flag get and set, and subscriptions listed,
 * renewed or cancelled by an integer id. Every call except the two hotkey switches reports back
 * through a callback.
 */
using ODKv2API;
using Ixnevia.ODK.Common.ODKv2API;
using System;

namespace ODKv2API.Internal
{
	public interface IIxneviaInternalSettingsExtensions
	{
		void get(string extensionId, JSFunctionDescriptor<GetExtensionSettingsResult> callback);
		void set(string extensionId, GeneralExtensionSettings settings, JSFunctionDescriptor<JSFunctionBaseResult> callback);
	}

	public interface IIxneviaInternalSettingsHotkeys
	{
		// Enable all global hot-keys
		void enable();

		// Disable all global hot-keys
		void disable();
	}

	public interface IIxneviaInternalSettingsPrivacy
	{
		void get(JSFunctionDescriptor<GetPrivacyResult> callback);
		void set(PrivacyFlags flags, JSFunctionDescriptor<JSFunctionBaseResult> callback);
	}

	public interface IIxneviaInternalSubscriptions
    {
		/// <summary>
		/// getAll, renew and cancel take the untyped JSFunctionDescriptor, so these signatures fix
		/// no result type for them.
		/// </summary>
		void getAll(JSFunctionDescriptor callback);

		void renew(int subscriptionId, JSFunctionDescriptor callback);

		void cancel(int subscriptionId, JSFunctionDescriptor callback);

        event EventHandler onSubscriptionChanged;
    }
}
