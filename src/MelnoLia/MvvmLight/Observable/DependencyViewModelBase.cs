namespace MelnoLia.MvvmLight.Observable
{
    using GalaSoft.MvvmLight;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Just extends GalaSoft.MvvmLight.ViewModelBase with support for change notifications of nested properties.
    /// </summary>
    public class DependencyViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Maps each nested child object to the property name of this view model that holds it, so
        /// a change inside the child can be raised as a change of that property.
        /// </summary>
        Dictionary<INotifyPropertyChanged, string> objToPropertyNameDictionary = new Dictionary<INotifyPropertyChanged, string>();
        DependsOnNotifier dependsOn;

        /// <summary>
        /// Also raises the properties marked [DependsOn] this one.
        /// </summary>
        public override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            (dependsOn ?? (dependsOn = new DependsOnNotifier(this, n => RaisePropertyChanged(n)))).Raised(propertyName);
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(GetPropertyName(propertyExpression));
        }

        /// <summary>
        /// Runs userProcedure, which stores the value, then raises the property.
        /// </summary>
        protected void OnPropertyChanged<T>(string propertyName, T value, Action userProcedure)
        {
            userProcedure();
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Any property change on a registered child is reported as a change of the parent
        /// property. The child's own property name is dropped.
        /// </summary>
        void nestedPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            var obj = sender as INotifyPropertyChanged;
            if (null != obj)
            {
                string val;
                if (objToPropertyNameDictionary.TryGetValue(obj, out val))
                {
                    RaisePropertyChanged(val);
                }
            }
        }

        /// <summary>
        /// Moves the handler from the old child to the new one so that a replaced child stops
        /// raising events here. The call always returns true, so the following Set always runs.
        /// </summary>
        bool subscribeForNestedPropertiesChange<T>(string parentPropertyName, T oldObj, T newObj) where T : class, INotifyPropertyChanged
        {
            // When the same instance is assigned again, nothing is detached, which keeps the
            // existing subscription from being removed.
            if (!object.ReferenceEquals(oldObj, newObj))
            {
                if (null != oldObj)
                {
                    oldObj.PropertyChanged -= nestedPropertyChangedHandler;
                    objToPropertyNameDictionary.Remove(oldObj);
                }
                if (null != newObj)
                {
                    newObj.PropertyChanged += nestedPropertyChangedHandler;
                    // The indexer overwrites any earlier entry, so an object that is held by two
                    // properties is reported under the one set last.
                    objToPropertyNameDictionary[newObj] = parentPropertyName;
                }
            }
            return true;
        }

        /// <summary>
        /// Set the value with a lambada expression () => PropertyName, which may access the field of an object, too.
        /// Will call  RaisePropertyChanged with the correct PropertyName even if the field of this object was accessed.
        /// </summary>
        /// <typeparam name="T">The field type to set to a different value. Must implement INotifyPropertyChanged.</typeparam>
        /// <param name="propertyExpression">Lambda expression of a property to access field and register for change notifications.</param>
        /// <param name="field">Reference of the field to set</param>
        /// <param name="newValue">The new value to set</param>
        /// <returns>True if the value was set and RaisePropertyChanged was called, False if no new value was set.</returns>
        protected bool SetWithNestedDependency<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue) where T : class, INotifyPropertyChanged
        {
            // Subscription happens before Set compares the values. The method returns false only
            // when Set finds the value unchanged.
            return subscribeForNestedPropertiesChange(GetPropertyName(propertyExpression), field, newValue)
                && Set(propertyExpression, ref field, newValue);
        }

        /// <summary>
        /// Set the value with a propertyName string - i.e "MyPropertyName"
        /// Will call RaisePropertyChanged with the correct PropertyName
        /// </summary>
        /// <typeparam name="T">The field type to set to a different value. Must implement INotifyPropertyChanged.</typeparam>
        /// <param name="propertyName">Property name of this object, as string.</param>
        /// <param name="field">Reference of the field to set</param>
        /// <param name="newValue">The new value to set</param>
        /// <returns>True if the value was set and RaisePropertyChanged was called, False if no new value was set.</returns>
        protected bool SetWithNestedDependency<T>(string propertyName, ref T field, T newValue) where T : class, INotifyPropertyChanged
        {
            return subscribeForNestedPropertiesChange(propertyName, field, newValue)
                && Set(propertyName, ref field, newValue);
        }

        /// <summary>
        /// Set the value with nested dependcy attached. This methods auto fetches the property name of the callers property.
        /// Call this method directly without parameters!
        /// </summary>
        /// <typeparam name="T">The field type to set to a different value. Must implement INotifyPropertyChanged.</typeparam>
        /// <param name="field">Reference of the field to set</param>
        /// <param name="newValue">The new value to set</param>
        /// <param name="propertyName">[DO NOT SET THIS. Fetches automatically the caller name]</param>
        /// <returns>True if the value was set and RaisePropertyChanged was called, False if no new value was set.</returns>
        protected bool SetWithNestedDependency<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null) where T : class, INotifyPropertyChanged
        {
            return subscribeForNestedPropertiesChange(propertyName, field, newValue)
                && Set(propertyName, ref field, newValue);
        }
    }
}
