using System;
using System.Reflection;

namespace RESX.ResourceManager
{
    /// <summary>
    /// How a strongly typed resource class reads its strings. Fallback returns the key itself when
    /// the resource or the key is missing.
    /// </summary>
    public enum ResourceReaderType
    {
        Fallback
    }

    /// <summary>
    /// Names the embedded .resources file that backs a strongly typed resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class ResourceManagerAttribute : Attribute
    {
        public ResourceManagerAttribute(string resourceName, Type resourceType)
        {
            ResourceName = resourceName;
            ResourceType = resourceType;
        }

        public string ResourceName { get; }
        public Type ResourceType { get; }
    }

    /// <summary>
    /// String lookup in the .resources file that T's ResourceManagerAttribute names, read from T's
    /// assembly.
    /// </summary>
    public class ResourceManager<T>
    {
        private readonly System.Resources.ResourceManager manager;

        public ResourceManager(string resourceName, ResourceReaderType readerType)
        {
            const string suffix = ".resources";
            var baseName = resourceName.EndsWith(suffix) ? resourceName.Substring(0, resourceName.Length - suffix.Length) : resourceName;
            manager = new System.Resources.ResourceManager(baseName, typeof(T).Assembly);
        }

        /// <summary>
        /// Fallback, the only reader type: the key itself when the resource or the key is missing.
        /// </summary>
        public string GetString(string key)
        {
            try
            {
                return manager.GetString(key) ?? key;
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return key;
            }
        }

        /// <summary>
        /// Compiled .resources files keep no comments, so there is none to return.
        /// </summary>
        public string GetComment(string key)
        {
            return null;
        }
    }

    /// <summary>
    /// One ResourceManager per strongly typed resource class, built from the attribute on its
    /// ResourceManager property.
    /// </summary>
    public static class StronglyTypedResourceManagerCache<T>
    {
        private static ResourceManager<T> cached;

        public static ResourceManager<T> Get(ResourceReaderType readerType)
        {
            var current = cached;
            if (current != null)
                return current;

            ResourceManagerAttribute attribute = null;
            foreach (var property in typeof(T).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                attribute = property.GetCustomAttribute<ResourceManagerAttribute>();
                if (attribute != null)
                    break;
            }
            attribute = attribute ?? typeof(T).GetCustomAttribute<ResourceManagerAttribute>()
                ?? throw new InvalidOperationException(typeof(T) + " names no resource");

            return cached = new ResourceManager<T>(attribute.ResourceName, readerType);
        }
    }
}
