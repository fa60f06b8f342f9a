using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.ODKv2API;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API;
/// <summary>
/// Every member resolves its path against a StorageSpace instead of taking an absolute path, and
/// every result is delivered through a typed callback rather than a return value.
/// </summary>
public interface IIxneviaExtensionsIO
{
    /// <summary>
    ///  This method creates a new folder in a path that it located inside the ixnevia storage folder.
    ///  If the folder doesnt exist, the will be all be created.
    ///  eStorageSpace can be AppsData/Videos/Screenshots .
    /// </summary>
    void createDirectory(StorageSpace space, string path, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// This method returns the physical path of the storage space
    /// </summary>
    void getStoragePath(StorageSpace space, JSFunctionDescriptor<GetStoragePathResult> callback);

    /// <summary>
    /// This method checks if a file or folder exists.
    /// Parameters:
    /// space: An enum (AppData, Videos, Screenshots) that represents the starting point for the search.
    /// path: The file path.
    /// </summary>
    void exist(StorageSpace space, string path, JSFunctionDescriptor<ExistResult> callback);

    /// <summary>
    /// This method moves a file or folder from one folder to another.
    /// 
    ///Both files must be inside one of the ixnevia storage folder
    /// </summary>
    void move(StorageSpace space, string source, string destination, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// This method deletes a file or a folder, recursively if it's a folder.
    /// 
    /// Files and folders must be located in one of the ixnevia storage folder
    /// </summary>
    void delete(StorageSpace space, string path, JSFunctionDescriptor<DeleteResult> callback);

    /// <summary>
    /// This method copies file.
    /// </summary>
    void copy(StorageSpace space, string source, string destination, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// This method gets the content of a folder.
    /// 
    /// callback: a function that gets called when method call finishes.
    /// 
    /// Each callback has a 'status' property('success' or 'failure')
    /// 
    /// If 'status' is 'sucess', the callback will contain an array property 'files' containing the content of the folder.
    /// 
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    void dir(StorageSpace space, string directoryPath, JSFunctionDescriptor<DirResult> callback);


    /// <summary>
    /// This method reads the content of a text file.
    /// 
    /// Parameters:
    /// 	space: An enum (AppData, Videos, Screenshots) that represents the starting point for the search.
    ///	
    /// 	filePath: The file path.
    /// 
    /// 	callback: a function callback function to be called once the method call is done.
    /// 
    /// Each callback has a 'status' property('success' or 'failure')
    /// 
    /// If 'status' is 'success', the callback will contain a 'data' property containing the file content.
    /// 
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    
    [SyncMethod]
    [ForceGCMethod]
    void readTextFile(StorageSpace space, string filePath, JSFunctionDescriptor<ReadTextFileResult> callback);

    /// <summary>
    ///  This method writes content to a text file.
    ///  Parameters:
    ///  	space: An enum (AppData, Videos, Screenshots) that represents the starting point for the search.
    ///  	filePath: The file path.
    ///  	content: The content to write to the file.
    ///  	callback: a function callback function to be called once the method call is done.
    /// Each callback has a 'status' property('success' or 'failure')
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    [SyncMethod]
    void writeTextFile(StorageSpace space, string filePath, string content, JSFunctionDescriptor<JSFunctionBaseResult> callback);
}
/// <summary>
/// Unlike IIxneviaExtensionsIO, these members take raw paths with no StorageSpace, and most
/// callbacks are untyped, so the result shape is not fixed by the signature.
/// </summary>
public interface IIxneviaInputOutput
{
    /// <summary>
    /// Carries no RequiredPermissions attribute, so this existence check is not gated by the
    /// file-system permission group that writeFileContents and copyFile require.
    /// </summary>
    void fileExists(string filePath, JSFunctionDescriptor callback);

    /// <summary>
    /// Gated by the file-system permission group; removing or changing the attribute changes which
    /// extensions may write files through this call.
    /// </summary>
    [RequiredPermissions(Permissions.CorePermissionsGroup_FileSystem)]
    void writeFileContents(string filePath, string content, eEncoding encoding, bool triggerUacIfRequired, JSFunctionDescriptor callback);

    /// <summary>
    /// Not gated by a permission attribute, unlike the write side. It takes the same eEncoding type
    /// as writeFileContents, so reading a file back needs the encoding value it was written with.
    /// </summary>
    void readFileContents(string filePath, eEncoding encoding, JSFunctionDescriptor callback);

    /// <summary>
    /// Gated by the same permission group as writeFileContents, since it also creates a file at dst
    /// or, with overrideFile, replaces one.
    /// </summary>
    [RequiredPermissions(Permissions.CorePermissionsGroup_FileSystem)]
    void copyFile(string src, string dst, bool overrideFile, bool reserved, JSFunctionDescriptor callback);

    /// <summary>
    /// This method watches a file for changes. The callback will be invoked if the file will be changed (Created, Deleted, Renamed, Updated).
    /// The watch will check every 30 seconds if there are any changes to the file.
    /// 
    /// Only one file listener per file path is allowed.
    /// 
    /// Notes:
    /// 1. If an extension has already created a file listener to that file path, there is no need to invoke this method again.
    /// 2. Invoking this method twice with the same file path, only renews the listener and resets the 30 seconds wait.
    /// 
    /// 
    /// Params:
    /// 	filePath The file path to be watched for changes.
    /// 	callback A function to be executed on file change.
    /// 		Results:
    /// 			event Indicates what action was taken on the path. 
    ///		Can be (Created, Deleted, Updated, Renamed).
    /// 			oldpath Used only when event is Renamed. Contains the old path name.
    /// 				newpath Contains the new path name.Used only when event is Renamed.Otherwise, both 'newpath' and 'path' will contain the same path.
    /// 					status success or failure.
    /// 						error If the 'status' will be 'failure', this will contain the error string.
    /// </summary>
    [RelatedType(typeof(WatchEventType))]
    void watchFile(string filePath, JSFunctionDescriptor<WatchUpdate> callback);

    /// <summary>
    /// This method stops a file listener (If exists).
    /// 
    /// 
    /// Params:
    /// 	filePath The file path to stop watching for changes.
    /// 	callback A function to gexecute after the stop file listener.
    /// 		Results:
    ///	status success or failure.
    ///		error If the 'status' will be 'failure', this will contain the error string.
    /// </summary>
    void stopWatchingFile(string filePath, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// Sub-APIs are exposed as read-only properties; ini is the IIxneviaINI interface, which also
    /// works on raw file paths.
    /// </summary>
    IIxneviaSystemPaths paths { get; }
    IIxneviaINI ini { get; }

}
