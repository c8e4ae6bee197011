/*
 * Supplies descriptions looked up from a resource type: the constructor stores a key, and setting
 * NameResourceType resolves the matching static properties that Description and Comment read on
 * every get.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace MelnoLia.SDKPrinters.Enums
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Serves both as the fallback Description text and as the base name for the two property
        /// lookups.
        /// </summary>
        private string resourceKey;
        private PropertyInfo descriptionProperty;
        private PropertyInfo commentProperty;
        private Type resourceType;

        public override string Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Without a resource type or a property of that name the key itself is shown.
                return descriptionProperty?.GetValue(null, null) as string ?? resourceKey;
            }
        }   

        public string Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Null when no resource type is set or no "_Comment" property exists, so unlike
                // Description there is no fallback to the key.
                return commentProperty?.GetValue(null, null) as string;
            }
        }

        public LocalizedDescriptionAttribute(string resourceKey)
        {
            this.resourceKey = resourceKey;
        }

        /// <summary>
        /// As a named attribute argument this setter runs after the constructor, so resourceKey is
        /// ready; for key "Paper" it finds Paper and Paper_Comment, non-public ones too, and null
        /// clears both.
        /// </summary>
        public Type NameResourceType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return resourceType;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
                resourceType = value;
                descriptionProperty = value?.GetProperty(resourceKey, flags);
                commentProperty = value?.GetProperty(resourceKey + "_Comment", flags);
            }
        }
    }
}
