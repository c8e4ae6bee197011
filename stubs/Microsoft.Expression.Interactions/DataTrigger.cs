// Stand-in for Blend's DataTrigger and GoToStateAction (Microsoft.Expression.Interactions is not
// served): written from their callers, a trigger that fires when the bound value equals Value, and
// an action that switches to a visual state.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Microsoft.Expression.Interactivity.Core
{
    /// <summary>
    /// Invokes its actions when Binding becomes equal to Value (compared as DataStateBehavior does).
    /// </summary>
    public class DataTrigger : TriggerBase<DependencyObject>
    {
        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register(nameof(Binding), typeof(object), typeof(DataTrigger), new PropertyMetadata(null, onChanged));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(object), typeof(DataTrigger), new PropertyMetadata(null, onChanged));

        public object Binding { get { return GetValue(BindingProperty); } set { SetValue(BindingProperty, value); } }
        public object Value { get { return GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

        protected override void OnAttached()
        {
            base.OnAttached();
            if (AssociatedObject is FrameworkElement element)
                element.Loaded += (s, e) => Evaluate();
            Evaluate();
        }

        private static void onChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DataTrigger)d).Evaluate();
        }

        private void Evaluate()
        {
            if (AssociatedObject == null || Binding == null || Value == null)
                return;
            if (DataStateBehavior.matches(Binding, Value))
                InvokeActions(Binding);
        }
    }

    /// <summary>
    /// Switches the element that holds the visual state groups (the associated element, the
    /// content of a user control, or an ancestor) to StateName.
    /// </summary>
    public class GoToStateAction : TriggerAction<FrameworkElement>
    {
        public static readonly DependencyProperty StateNameProperty = DependencyProperty.Register(nameof(StateName), typeof(string), typeof(GoToStateAction));

        public string StateName { get { return (string)GetValue(StateNameProperty); } set { SetValue(StateNameProperty, value); } }

        protected override void Invoke(object parameter)
        {
            if (AssociatedObject == null || string.IsNullOrEmpty(StateName))
                return;
            FrameworkElement root = AssociatedObject;
            if (VisualStateManager.GetVisualStateGroups(root).Count == 0 && root is ContentControl control && control.Content is FrameworkElement content
                && VisualStateManager.GetVisualStateGroups(content).Count > 0)
                root = content;
            DataStateBehavior.goToState(root, StateName);
        }
    }
}
