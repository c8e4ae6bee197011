/*
 * Attaches to a property the names or dotted paths of other properties it depends on; a property
 * may carry several of these, and each keeps its names in the order given.
 */
using System;
using System.Diagnostics;

namespace MelnoLia.MvvmLight.Observable
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public sealed class DependsOnAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string[] sourceProperties;
        public DependsOnAttribute(params string[] sourceProperties)
        {
            this.sourceProperties = sourceProperties;
        }
        public string[] SourceProperties { get { return sourceProperties; } }

    }
}
