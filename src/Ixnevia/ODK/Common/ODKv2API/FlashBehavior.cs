/*
 * Three flash modes: automatic, always on, or always off.
 */
namespace Ixnevia.ODK.Common.ODKv2API
{
	public enum FlashBehavior
	{
		automatic,
		on,
		off
	}
}
