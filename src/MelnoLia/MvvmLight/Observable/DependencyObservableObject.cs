using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight.Threading;
using System.Linq.Expressions;

namespace MelnoLia.MvvmLight.Observable
{
    public class DependencyObservableObject : GalaSoft.MvvmLight.ObservableObject
    {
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

        private Dictionary<INotifyPropertyChanged, string> objToPropertyNameDictionary = new Dictionary<INotifyPropertyChanged, string>();
        /// <summary>
        /// The sender is looked up in the dictionary, which must hold an entry for every object
        /// subscribed to this handler.
        /// </summary>
        private void nestedPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(objToPropertyNameDictionary[(INotifyPropertyChanged)sender]);
        }
        /// <summary>
        /// Moves the change subscription from the old child object to the new one, and raises the
        /// parent property when the reference changes. It returns false when both are the same
        /// reference, null included. The field passed by ref is not assigned here, so callers must
        /// store newValue themselves.
        /// </summary>
        private bool subscribeForNestedPropertiesChange<T>(string parentPropertyName, T oldObj, T newObj) where T : class, INotifyPropertyChanged
        {
            if (oldObj == newObj == false)
            {
                if (oldObj != null)
                {
                    oldObj.PropertyChanged -= nestedPropertyChangedHandler;
                    if (objToPropertyNameDictionary.ContainsKey(oldObj))
                    {
                        objToPropertyNameDictionary.Remove(oldObj);
                    }
                }
                if (newObj != null)
                {
                    newObj.PropertyChanged += nestedPropertyChangedHandler;
                    // One object can be tracked under only one parent property name. Assigning it
                    // to a second property overwrites the first name.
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
            string name = GetPropertyName(propertyExpression);

            return subscribeForNestedPropertiesChange<T>(name, field, newValue);
        }

        protected bool SetWithNestedDependency<T>(string propertyName, ref T field, T newValue)
            where T : class, INotifyPropertyChanged
        {
            return subscribeForNestedPropertiesChange<T>(propertyName, field, newValue);
        }

        protected bool SetWithNestedDependency<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
            where T : class, INotifyPropertyChanged
        {
            return subscribeForNestedPropertiesChange<T>(propertyName, field, newValue);
        }
    }
}
