/*
 * Exposes a language query answered by callback, plus a change event.
 */
using ODKv2API;
using System;

namespace Ixnevia.ODK.Common.ODKv2API
{
	public interface IIxneviaLanguageSettings
	{
		void get(JSFunctionDescriptor<GetLanguageResult> callback);
		event EventHandler onLanguageChanged;
	}
}
