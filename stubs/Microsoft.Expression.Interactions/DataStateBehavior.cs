// Stand-in for Blend's DataStateBehavior (Microsoft.Expression.Interactions is not served):
// written from its callers, it switches the visual state when the bound value changes.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "Microsoft.Expression.Interactivity.Core")]

namespace Microsoft.Expression.Interactivity.Core
{
    /// <summary>
    /// Goes to TrueState when Binding equals Value, else to FalseState.
    /// </summary>
    public class DataStateBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register(nameof(Binding), typeof(object), typeof(DataStateBehavior), new PropertyMetadata(null, onChanged));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(object), typeof(DataStateBehavior), new PropertyMetadata(null, onChanged));
        public static readonly DependencyProperty TrueStateProperty = DependencyProperty.Register(nameof(TrueState), typeof(string), typeof(DataStateBehavior), new PropertyMetadata(null, onChanged));
        public static readonly DependencyProperty FalseStateProperty = DependencyProperty.Register(nameof(FalseState), typeof(string), typeof(DataStateBehavior), new PropertyMetadata(null, onChanged));

        public object Binding { get { return GetValue(BindingProperty); } set { SetValue(BindingProperty, value); } }
        public object Value { get { return GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public string TrueState { get { return (string)GetValue(TrueStateProperty); } set { SetValue(TrueStateProperty, value); } }
        public string FalseState { get { return (string)GetValue(FalseStateProperty); } set { SetValue(FalseStateProperty, value); } }

        protected override void OnAttached()
        {
            base.OnAttached();
            Evaluate();
        }

        private static void onChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DataStateBehavior)d).Evaluate();
        }

        /// <summary>
        /// XAML gives Value as text: a bound enum is compared by the value the text names (an enum
        /// may give one value several names), anything else by its invariant text.
        /// </summary>
        internal static bool matches(object binding, object value)
        {
            if (Equals(binding, value))
                return true;
            if (binding == null || value == null)
                return false;
            if (binding is Enum && value is string name && Enum.IsDefined(binding.GetType(), name))
                return Equals(binding, Enum.Parse(binding.GetType(), name));
            return string.Equals(Convert.ToString(binding, CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        protected void Evaluate()
        {
            if (AssociatedObject == null)
                return;
            string state = matches(Binding, Value) ? TrueState : FalseState;
            if (!string.IsNullOrEmpty(state))
                goToState(AssociatedObject, state);
        }

        /// <summary>
        /// The state groups sit on the given element or on one of its ancestors.
        /// </summary>
        internal static void goToState(FrameworkElement root, string state)
        {
            while (root != null && VisualStateManager.GetVisualStateGroups(root).Count == 0)
                root = (VisualTreeHelper.GetParent(root) ?? LogicalTreeHelper.GetParent(root)) as FrameworkElement;
            if (root != null)
                VisualStateManager.GoToElementState(root, state, true);
        }
    }
}
