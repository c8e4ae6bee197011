/*
 * Extends the MvvmLight observable base so that a raised change also reaches the properties
 * declared as depending on it. A child object held in a property can also report its own changes
 * as a change of that property. Every raise funnels through the RaisePropertyChanged override. A
 * dictionary from child to parent property name is kept in step whenever the reference in such a
 * property is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace MelnoLia.MvvmLight.Observable
{
    public class DependencyObservableObject : GalaSoft.MvvmLight.ObservableObject
    {
        /// <summary>
        /// Forwards to the static design-mode check of ViewModelBase, which this class does not
        /// derive from.
        /// </summary>
        public bool IsInDesignMode
        {
            get
            {
                return GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic;
            }
        }

        public static bool IsInDesignModeStatic
        {
            get
            {
                return GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic;
            }
        }

        /// <summary>
        /// Holds one parent property name per subscribed child; a child assigned to a second
        /// property keeps only the latest name.
        /// </summary>
        private Dictionary<INotifyPropertyChanged, string> objToPropertyNameDictionary = new Dictionary<INotifyPropertyChanged, string>();
        private DependsOnNotifier dependsOn;

        /// <summary>
        /// Also raises the properties marked [DependsOn] this one.
        /// </summary>
        public override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The base event goes out first. The notifier is then created on first use and calls
            // back into this override, so a dependent property's own dependents are raised in
            // turn.
            base.RaisePropertyChanged(propertyName);
            (dependsOn ?? (dependsOn = new DependsOnNotifier(this, n => RaisePropertyChanged(n)))).Raised(propertyName);
        }

        /// <summary>
        /// Raises the change of a property; a setter's own name ("set_X") stands for X.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // For example "set_Title" becomes "Title"; null and other names pass through
            // unchanged.
            if (propertyName != null && propertyName.StartsWith("set_"))
                propertyName = propertyName.Substring(4);
            RaisePropertyChanged(propertyName);
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// The base Set returns false and leaves the field alone when the new value equals the old
        /// one; otherwise it stores the value and raises the change.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
        {
            return Set(propertyName, ref field, newValue);
        }

        /// <summary>
        /// Only objects subscribed through SetWithNestedDependency are found in the dictionary.
        /// </summary>
        private void nestedPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            string name;
            // Which of the child's properties changed is ignored: any change of the child is
            // reported as a change of the parent property.
            if (objToPropertyNameDictionary.TryGetValue((INotifyPropertyChanged)sender, out name))
                RaisePropertyChanged(name);
        }
        /// <summary>
        /// Moves the change subscription from the old child object to the new one, stores the new
        /// one in the field and raises the parent property when the reference changes. It returns
        /// false when both are the same reference, null included.
        /// </summary>
        private bool subscribeForNestedPropertiesChange<T>(string parentPropertyName, ref T field, T newObj) where T : class, INotifyPropertyChanged
        {
            T oldObj = field;
            // With T constrained to a class this compares references, so an equal but distinct
            // object still counts as a change.
            if (oldObj == newObj == false)
            {
                field = newObj;
                if (oldObj != null)
                {
                    // The old child is unsubscribed before the new one is wired, so a replaced
                    // child stops raising the parent property.
                    oldObj.PropertyChanged -= nestedPropertyChangedHandler;
                    if (objToPropertyNameDictionary.ContainsKey(oldObj))
                    {
                        objToPropertyNameDictionary.Remove(oldObj);
                    }
                }
                if (newObj != null)
                {
                    newObj.PropertyChanged += nestedPropertyChangedHandler;
                    // If this child is already registered, possibly under another property, its
                    // name is replaced with this one.
                    if (objToPropertyNameDictionary.ContainsKey(newObj))
                    {
                        objToPropertyNameDictionary[newObj] = parentPropertyName;
                    }
                    else
                    {
                        objToPropertyNameDictionary.Add(newObj, parentPropertyName);
                    }
                }

                RaisePropertyChanged(parentPropertyName);
                return true;
            }
            return false;
        }

        protected bool SetWithNestedDependency<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue)
            where T : class, INotifyPropertyChanged
        {
            // GetPropertyName comes from the base class and reads the member name from an
            // expression such as () => Child.
            string name = GetPropertyName(propertyExpression);

            return subscribeForNestedPropertiesChange<T>(name, ref field, newValue);
        }

        protected bool SetWithNestedDependency<T>(string propertyName, ref T field, T newValue)
            where T : class, INotifyPropertyChanged
        {
            return subscribeForNestedPropertiesChange<T>(propertyName, ref field, newValue);
        }

        /// <summary>
        /// When called from a property setter, the compiler fills in that property's name.
        /// </summary>
        protected bool SetWithNestedDependency<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
            where T : class, INotifyPropertyChanged
        {
            return subscribeForNestedPropertiesChange<T>(propertyName, ref field, newValue);
        }
    }
}
