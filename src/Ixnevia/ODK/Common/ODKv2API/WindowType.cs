/*
 * Names four window kinds, each tagged with a lowercase JsonProperty string, such as "ingame".
 */
using Newtonsoft.Json;
using Ixnevia.ODK.Common.Attributes;

namespace Ixnevia.ODK.Common.ODKv2API
{
	public enum WindowType
	{
		[JsonProperty("offscreen")]
		OffScreen,
		[JsonProperty("desktop")]
		Desktop,
		[JsonProperty("background")]
		Background,
		[JsonProperty("ingame")]
		InGame
	}
}
