/*
 * Extends DataStateBehavior so that its state evaluation also runs when the attached element
 * raises Loaded; the handler is added in OnAttached and removed again in OnDetaching.
 */
using System.Windows;
using Microsoft.Expression.Interactivity.Core;

namespace MelnoLia.Wpf.Behaviors
{
    public class PTDataStateBehavior : DataStateBehavior
    {
        // Methods
        protected override void OnAttached()
        {
            ((FrameworkElement) this.AssociatedObject).Loaded += new RoutedEventHandler(this.associatedObjectLoaded);
        }

        /// <summary>
        /// A new delegate over the same instance and method compares equal, so this removes the
        /// handler added on attach.
        /// </summary>
        protected override void OnDetaching()
        {
            ((FrameworkElement) this.AssociatedObject).Loaded -= new RoutedEventHandler(this.associatedObjectLoaded);
        }

        /// <summary>
        /// Loaded can fire more than once, for example after the element is re-added to the tree,
        /// and Evaluate then runs again.
        /// </summary>
        private void associatedObjectLoaded(object sender, RoutedEventArgs e)
        {
            // The visual states can be reached only once the element is loaded.
            Evaluate();
        }

        
    }
}
