/*
 * Maps the current value of EnumProperty to a visual state name by looking up the matching entry
 * in EnumToState, a list of value and state name pairs filled from XAML. The lookup runs when the
 * attached element raises Loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Markup;

namespace MelnoLia.Wpf.Behaviors
{
    /// <summary>
    /// Child elements written inside the behavior in XAML go into the EnumToState collection.
    /// </summary>
    [ContentProperty("EnumToState")]
    internal class PTEnumStateBehavior : Behavior<FrameworkElement>
    {
        // Fields
        public static readonly DependencyProperty EnumPropertyProperty;

        // Methods
        static PTEnumStateBehavior()
        {
            // Registered with type Enum, a null default and a change callback, so the property
            // system rejects values that are not enums even though the wrapper is typed object.
            EnumPropertyProperty =
                DependencyProperty.Register("EnumProperty", typeof(Enum), typeof(PTEnumStateBehavior), new UIPropertyMetadata(null, new PropertyChangedCallback(PTEnumStateBehavior.enumPropertyChanged)));
        }
        /// <summary>
        /// Static callback that the property system calls on each change of EnumProperty; sender is
        /// the behavior instance.
        /// </summary>
        private static void enumPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Matches by text: an enum value's ToString gives its member name, so a value Open matches
        /// an entry whose EnumValue is exactly "Open", case-sensitive.
        /// </summary>
        private void goToState(FrameworkElement associatedObject, object value)
        {
            // Stays empty when no entry matches.
            string ownerStateName = string.Empty;
            // Where throws ArgumentNullException here if EnumToState is null; a null value throws
            // NullReferenceException when the query runs.
            IEnumerable<EnumToStateItem> source = from e in this.EnumToState
                                                  where e.EnumValue == value.ToString()
                                                  select e;
            // The query is enumerated again by FirstOrDefault, so with duplicate EnumValue entries
            // the first one in collection order wins.
            if (source.Any<EnumToStateItem>())
            {
                ownerStateName = source.FirstOrDefault<EnumToStateItem>().StateName;
            }

        }

        // Properties
        public object EnumProperty
        {
            get { return this.GetValue(EnumPropertyProperty); }
            set { this.SetValue(EnumPropertyProperty, value); }
        }

        public ObservableCollection<EnumToStateItem> EnumToState { get; set; }

       

        // Methods
        protected override void OnAttached()
        {
            ((FrameworkElement)this.AssociatedObject).Loaded += new RoutedEventHandler(this.associatedObjectLoaded);
        }

        protected override void OnDetaching()
        {
            
        }

        private void associatedObjectLoaded(object sender, RoutedEventArgs e)
        {
            // Passes whatever EnumProperty holds at load time, including null.
            this.goToState((FrameworkElement)this.AssociatedObject, this.EnumProperty);
        }
    }
}
