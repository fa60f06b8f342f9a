/*
 * Declares a single delete operation that reports its outcome through a typed callback.
 */
using ODKv2API;

namespace ODKv2API.Internal
{
	public interface IIxneviaInternalIO
	{
        void delete(DeleteParameters args, JSFunctionDescriptor<JSFunctionBaseResult> callback);
    }
}
