using System;
using System.Reflection;
using System.Resources;
using System.ComponentModel;

namespace MelnoLia.SDKPrinters.Enums
{
    /// <summary>
    /// Description attribute whose text comes from a resource type, so enum descriptions can be
    /// localized.
    /// </summary>
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private string resourceKey;
        private PropertyInfo descriptionProperty;
        private PropertyInfo commentProperty;
        private Type resourceType;

        /// <summary>
        /// Looks the text up through NameResourceType using resourceKey instead of returning a
        /// fixed string.
        /// </summary>
        public override string Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }   

        public string Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        /// <summary>
        /// Resource class that holds the description and comment strings.
        /// </summary>
        public Type NameResourceType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(Type);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
