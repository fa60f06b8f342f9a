using System;

namespace Ixnevia.ODK.Common.Attributes
{
	public interface ICallbackInvoker
	{
		/// <summary>
		/// Implementations decide how the action runs with args; the parameter keeps its name as
		/// spelled.
		/// </summary>
		void Invoke(Action<object> taks, object args);
	}
}
