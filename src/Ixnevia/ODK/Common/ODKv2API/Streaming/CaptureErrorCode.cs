/*
 * Lists capture failure codes with explicit numbers. They run from 0 (Success) to 12 in steps of
 * one, and Unknown stands apart at 1000. The enum is tagged with InjectValuesAttribute.
 */
using IxneVia.BL.Interfaces.ODKv2;

namespace Ixnevia.ODK.Common.ODKv2API.Streaming
{
	[InjectValuesAttribute]
	public enum CaptureErrorCode
	{
		Success = 0,
		FolderCreation = 1,
		RansomwareProtection = 2,
		AlreadyStreaming = 3,
		MissingSetting = 4,
		SettingError = 5,
		InternalOBSError = 6,
		NotAllowedInGame = 7,
		HighPerformanceCaptureNotSupported = 8,
		NotInGame = 9,
		HighlightsMissing = 10,
		RequestedHighlightsUnsupported = 11,
		UnsupportedEncoder = 12,
		Unknown = 1000
	}
}
