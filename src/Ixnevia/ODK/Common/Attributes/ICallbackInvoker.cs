using System;

namespace Ixnevia.ODK.Common.Attributes
{
	public interface ICallbackInvoker
	{
		/// <summary>
		/// Implementations decide how the action runs with args.
		/// </summary>
		void Invoke(Action<object> task, object args);
	}
}
