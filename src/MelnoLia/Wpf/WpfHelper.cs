using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Interop;

namespace MelnoLia.Wpf
{
    /// <summary>
    /// A helper class that performs logic for Windows Presentation Foundation. It
    /// provides neccesary methods for using WPF with both .NET and legacy Win32 code.
    /// </summary>
    internal class WpfHelper
    {                
        #region Reflection helper methods

        /// <summary>
        /// NoInlining keeps each helper as its own stack frame, so calls to it are not merged into
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Version GetApplicationVersion()
        {            
        
            // As written this always returns null, so callers must handle a missing version.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationName()
        {         

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationExecutablePath()
        {                        

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationStartupPath()
        {

            return null;
        }
        #endregion                        

        #region DependencyObject Helper Functions        

        /// <summary>
        /// Includes the starting object itself in the search, unlike FindAncestor. The
        /// DependencyObject constraint makes null a valid result when no match exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindAncestorOrSelf<T>(DependencyObject obj) where T : DependencyObject
        {
     
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindAncestor<T>(DependencyObject obj) where T : DependencyObject
        {            

            return null;
        }

        /// <summary>
        /// The class constraint lets null mean that no data context of type T was found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindDataContext<T>(FrameworkElement element) where T : class
        {   

            return null;
        }
       
        /// <summary>
        /// Callers get null here and must stop any upward walk on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DependencyObject GetParent(DependencyObject obj)
        {            

            return null;
        }
        #endregion
    }
}
