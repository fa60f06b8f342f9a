/*
 * Raises a capture-folder change event whose argument pairs a media type with a folder path.
 */
using ODKv2API;
using System;

namespace Ixnevia.ODK.Common.ODKv2API
{
	public interface IIxneviaCaptureSettings
	{
		event Action<CaptureFolderChangedArgs> onCaptureFolderChanged;
	}
	
	public struct CaptureFolderChangedArgs
	{
		public eMediaType MediaType;
		public string FolderPath;
	}

}
