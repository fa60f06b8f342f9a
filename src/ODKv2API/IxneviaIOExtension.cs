using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.Media;

namespace ODKv2API;

/// <summary>
/// Both members take a raw file path with no StorageSpace; section and key together name one entry.
/// </summary>
public interface IIxneviaINI
{
    void read(string filePath, string section, string key, JSFunctionDescriptor<ReadIniResult> callback);
    /// <summary>
    /// value is a string, so numbers and flags must be formatted by the caller before writing.
    /// </summary>
    void write(string filePath, string section, string key, string value, JSFunctionDescriptor<JSFunctionBaseResult> callback);
}

/// <summary>
/// Paths here are raw and callbacks untyped; the options arguments are typed object, so their
/// accepted fields are set only by the summaries. stopFileListener takes only the caller-chosen id,
/// so two active listeners sharing an id cannot be told apart when stopping.
/// </summary>
public interface IIxneviaIOExtensions
{
    /// <summary>
    /// This method gets the content of a folder.
    /// callback: a function that gets called when method call finishes.
    /// 
    /// Each callback has a 'status' property('success' or 'failure')
    /// 
    /// If 'status' is 'sucess', the callback will contain an array property 'files' containing the content of the folder.
    /// 
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    void dir(string path, JSFunctionDescriptor callback);

    /// <summary>
    /// This method checks if a file exists.
    /// Parameters:
    /// path: The file path.
    /// callback: a function callback function to be called once the method call is done.
    /// 
    /// Each callback has a 'status' property('success' or 'failure')
    /// 
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    void exist(string path, JSFunctionDescriptor callback);

    /// <summary>
    /// This method reads the content of a text file.
    /// 
    /// Parameters:
    /// path: The file path.
    /// 
    /// options: Options to be applied on the reading process:
    ///     encoding: File encoding, optional values: 'UTF-16', 'UTF-32', 'UTF-8'.
    ///  
    /// callback: a function callback function to be called once the method call is done.
    /// 
    /// Each callback has a 'status' property('success' or 'failure')
    /// 
    /// If 'status' is 'success', the callback will contain a 'data' property containing the file content.
    /// 
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    void readTextFile(string path, object options, JSFunctionDescriptor callback);

    /// <summary>
    /// This method reads the content of a binary file.
    /// 
    /// Parameters:
    /// path: The file path.
    /// 
    /// callback: a function callback function to be called once the method call is done.
    /// 
    /// Each callback has a 'status' property('success' or 'failure')
    /// 
    /// If 'status' is 'sucess', the callback will contain a 'data' property containing the file content(base64 string).
    /// 
    /// If 'status' is 'failure', the callback will contain an 'error' property containing the error description.
    /// </summary>
    void readBinaryFile(string path, object options, JSFunctionDescriptor callback);

    /// <summary>
    /// This method listens on a file for changes.
    /// A 'files' array will be return which will contains an array of FileChange objects.
    /// Each FileChange object is described below.
    /// An empty array will be returned if nothing changes.
    /// Changes may occur more than once per object, 
    /// and may sometimes be spread across multiple calls.
    /// 
    /// You can also pass back if the file is a log file(i.e Did the listener listen on a log file),to be used in order to send telemetry.
    /// 
    /// This will return this file listener's id, which can be used later 
    /// to stop listening to file. Use ixnevia.io.stopFileListener.
    /// 
    /// Parameters:
    ///     id: An id that will be returned with each message in order to identify the listener.
    ///     path: The file path..
    /// 
    ///     options: Options to be applied on the reading process:
    ///         encoding: If this is set to "text", the lister will consider this file as a text file and will try to read all changes from it.
    ///      
    ///  
    ///     callback: a function callback function to be called once the method call is done.
    /// 
    /// </summary>
    void listenOnFile(string id, string path, object options, JSFunctionDescriptor callback);
    /// <summary>
    /// This method stops listening to a file.
    /// </summary>
    void stopFileListener(string id);
}
