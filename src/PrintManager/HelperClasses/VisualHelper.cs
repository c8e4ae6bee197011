/*
 * Declares two static helper classes. VisualHelper has generic lookups that take a
 * DependencyObject and return a List<T> or a single T, with T limited to DependencyObject.
 * WindowHelper has no members.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using MahApps.Metro.Controls;
using System.Runtime.CompilerServices;

namespace PrintManager.HelperClasses
{
    public static class VisualHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> FindVisualChildren<T>(DependencyObject obj)
            where T : DependencyObject
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindUpVisualTree<T>(DependencyObject initial) where T : DependencyObject
        {
            return null;
        }
    }

    public static class WindowHelper
    {
    }
}
