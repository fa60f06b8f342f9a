/*
 * Declares marker and data-carrying attributes for API classes, properties, methods and enums,
 * plus an abstract base for objects built with a callback invoker. Most attributes only keep the
 * value given to their constructor. Two members do real work: SystemFolderAttribute.Path turns its
 * folder into a path, and DynamicApi.GetApiNamespaceFromDynamicApi finds the attribute on a type
 * and reads its namespace.
 */
using System;
using System.Linq;
using System.Reflection;
using Ixnevia.ODK.Common.Attributes;
using IxneVia.BL.Interfaces.Enums;

namespace Ixnevia.ODK.Common.Attributes
{
    /// <summary>
    /// Only properties can carry this attribute; GetValue is the hook that derived attributes
    /// override to supply a value from the two attribute names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ApiPropertyAttribute : Attribute
    {
        /// <summary>
        /// Get the value for the current attribute.
        /// By default, returns null.
        /// </summary>
        /// <returns>Returns the value</returns>
        public virtual object GetValue(string attrFullName, string attrName) => null;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Property)]
    public class CustomFolderAttribute : Attribute
    {
        public CustomFolderAttribute(CustomFolder folder)
        {
            Folder = folder;
        }

        public CustomFolder Folder { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Property)]
    public class SystemFolderAttribute : Attribute
    {
        public SystemFolderAttribute(Environment.SpecialFolder folder)
        {
            Folder = folder;
        }

        public Environment.SpecialFolder Folder { get; set; }

        /// <summary>
        /// Resolved again on every read rather than cached, so nothing about the machine's folders
        /// is captured when the attribute is built.
        /// </summary>
        public string Path
        {
            get
            {
                try
                {
                    return Environment.GetFolderPath(Folder);
                }
                catch
                {
                    // Any exception from GetFolderPath, such as a Folder value outside the
                    // SpecialFolder enum, becomes an empty string instead of propagating, so
                    // callers must treat "" as "no path".
                    return string.Empty;
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public class ConvetStringJsonToCefObjectAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public class DisableStringJsonConvertionAttribute : Attribute
    {
    }
    
    [AttributeUsage(AttributeTargets.Class)]
    public class DynamicApi : Attribute
    {
        public string ApiNamespace { get; private set; }

        public DynamicApi(string i_ApiNamespace)
        {
            ApiNamespace = i_ApiNamespace;
        }

        /// <summary>
        /// Returns the namespace of the first DynamicApi attribute on the type, or null when there
        /// is none; the catch also turns any reflection failure, including a null type, into null.
        /// </summary>
        public static string GetApiNamespaceFromDynamicApi(Type i_Type)
        {
            try
            {
                var attribute = i_Type.GetCustomAttributes().FirstOrDefault(x => x is DynamicApi) as DynamicApi;
                return attribute?.ApiNamespace;
            }
            catch { }
            return null;
        }
    }
    
    /// <summary>
    /// FOR DEBUG ONLY
    /// Force GC on method calling
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ForceGCMethodAttribute : Attribute
    {
    }

    /// <summary>
    /// Holds a feature name only; in this document it tags the automation API property and the
    /// approveUninstall method.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class InjectionByFeatureAttribute : Attribute
    {
        public InjectionByFeatureAttribute(string feature)
        {
            Feature = feature;
        }
        
        public string Feature { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public class InjectionNamespaceAttribute : Attribute
    {
        public InjectionNamespaceAttribute(string @namespace)
        {
            Namespace = @namespace;
        }

        public string Namespace { get; private set; }
    }

    /// <summary>
    /// Inherited = false, so a Max set on a base class or member isn't seen when attributes are
    /// read from a derived one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor |
        AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Delegate |
        AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Method |
        AttributeTargets.Property | AttributeTargets.Struct, Inherited = false)]
    public class ObsoleteMessageLimiter : Attribute
    {
        public ObsoleteMessageLimiter(int maxMessages)
        {
            Max = maxMessages;
        }

        public int Max { get; private set; }
    }

    /// <summary>
    /// Derived classes must pass a callback invoker up through this constructor and then reach it
    /// through the protected field, which is readonly and can't be replaced after construction.
    /// </summary>
    public abstract class ObjectConstructor
    {
        protected readonly ICallbackInvoker CallbackInvoker;

        protected ObjectConstructor(object i_Arg, ICallbackInvoker callbackInvoker)
        {
            this.CallbackInvoker = callbackInvoker;
        }
    }
    
    /// <summary>
    /// Carries no data; its presence on a method is the whole signal.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SyncMethodAttribute : Attribute
    {
    }
}
