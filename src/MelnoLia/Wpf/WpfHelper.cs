using System;
using System.Windows;
using System.Runtime.CompilerServices;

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
            return entryAssembly().GetName().Version;
        }

        /// <summary>
        /// The program's assembly.
        /// </summary>
        private static System.Reflection.Assembly entryAssembly()
        {
            return System.Reflection.Assembly.GetEntryAssembly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationName()
        {         
            return entryAssembly().GetName().Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationExecutablePath()
        {                        
            return entryAssembly().Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationStartupPath()
        {
            return System.IO.Path.GetDirectoryName(GetApplicationExecutablePath());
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
            for (; obj != null; obj = GetParent(obj))
                if (obj is T found)
                    return found;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindAncestor<T>(DependencyObject obj) where T : DependencyObject
        {            
            return obj == null ? null : FindAncestorOrSelf<T>(GetParent(obj));
        }

        /// <summary>
        /// The class constraint lets null mean that no data context of type T was found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindDataContext<T>(FrameworkElement element) where T : class
        {   
            for (DependencyObject obj = element; obj != null; obj = GetParent(obj))
                if ((obj as FrameworkElement)?.DataContext is T context)
                    return context;
            return null;
        }
       
        /// <summary>
        /// Callers get null at the top of the tree and must stop any upward walk on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DependencyObject GetParent(DependencyObject obj)
        {            
            if (obj == null)
                return null;
            // Visual parent first; content elements and detached elements have a logical one.
            DependencyObject parent = obj is System.Windows.Media.Visual || obj is System.Windows.Media.Media3D.Visual3D ? System.Windows.Media.VisualTreeHelper.GetParent(obj) : null;
            return parent ?? LogicalTreeHelper.GetParent(obj);
        }
        #endregion
    }
}
