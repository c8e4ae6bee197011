/*
 * Base view model for the nodes of the settings tree, adding WPF validation through
 * IDataErrorInfo. Derived models call validate from their indexer; it runs a check, adds or
 * removes the field name in the shared Errors list, and returns the message that binding shows.
 * HasErrors reads that same list. In this base class, the indexer, Error and ValidationMessage
 * return null, and ValidateAll returns true. ExEventArgs carries an Ok or Cancel close result in
 * shared static instances.
 */
using System;
using System.Collections.Generic;
using MelnoLia.MvvmLight.Observable;
using PrintManager.Model;
using System.ComponentModel;
using GalaSoft.MvvmLight.CommandWpf;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;
using NLog;

namespace PrintManager.ViewModel
{
    internal class BaseCfgViewModel : DependencyViewModelBase, IDataErrorInfo
    {        
        /// <summary>
        /// Raised by the dialogs to ask their window to close; true when the dialog was accepted.
        /// </summary>
        public delegate void CloseRequest(bool result);

        /// <summary>
        /// Backing field for BaseCfg only; ConfigModel is a separate auto-property and is not kept
        /// in step with it.
        /// </summary>
        private BaseCfg baseCfg;

        /// <summary>
        /// The configuration this node of the settings tree edits, and the node above it.
        /// </summary>
        public BaseCfg ConfigModel { get; set; }

        public BaseCfgViewModel ParentViewModel { get; set; }

        /// <summary>
        /// The child node view models of this node, one collection per configuration type.
        /// </summary>
        public Dictionary<Type, dynamic> ViewModelElements { get; } = new Dictionary<Type, dynamic>();

        public CfgSettingsViewModel ViewModel { get; set; }

        public AppCfgViewModel AppCfgViewModel { get; set; }

        public bool ShowRequiredLabel { get; set; }
        
        //Validation
        internal List<string> Errors = new List<string>();
        /// <summary>
        /// Because addError skips duplicates, Count equals the number of distinct failing fields.
        /// </summary>
        internal bool HasErrors 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Errors.Count > 0; } 
        }        

        /// <summary>
        /// Skipping a name already present matters because List.Remove drops only the first match;
        /// one removeError call then clears the field fully.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void addError(string fieldName)
        {            
            if (!Errors.Contains(fieldName))
                Errors.Add(fieldName);

        }

        /// <summary>
        /// Does nothing when the name is absent, so calling it for a field that already passes is
        /// harmless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void removeError(string fieldName)
        {            
            Errors.Remove(fieldName);

        }

        /// <summary>
        /// A true check removes the field and returns null, and a false check records it and
        /// returns customMessage. Example: validate("Width", "too wide", () =&gt; w &lt;= 10) with
        /// w = 12 adds "Width" and returns "too wide"; with w = 8 it removes "Width" and returns
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string validate(string propertyName, string customMessage, Func<bool> validateFunc)
        {
            if (validateFunc())
            {
                removeError(propertyName);
                return null;
            }

            addError(propertyName);
            return customMessage;
        }                

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void RemoveObj()
        {            

        }

        /// <summary>
        /// IDataErrorInfo per-property error; a null result tells WPF binding that the property has
        /// no error.
        /// </summary>
        public virtual string this[string columnName]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
       

        /// <summary>
        /// IDataErrorInfo object-level error; null here for every instance of this class.
        /// </summary>
        public string Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Reports success, leaving Errors unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ValidateAll()
        {            

            return true; ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AfterPassOkCommand()
        {            

        }

        public BaseCfg BaseCfg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {                

                return baseCfg;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {            
                // Raises PropertyChanged on every set, even when the same instance is assigned
                // again.
                baseCfg = value;
                RaisePropertyChanged(nameof(BaseCfg));
            }
        }

        public bool HoldPropertyChange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public bool IsPrintProcessor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {                

                // Not virtual, so every derived model also reports true.
                return true;
            }

        }

        public string ValidationMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        #region Exception

        public class ExEventArgs : EventArgs
        {
            /// <summary>
            /// Static fields below are initialised in textual order when the class is first used.
            /// </summary>
            public enum Result { Ok, Cancel }

            private static ExEventArgs okEventArgs;
            private static ExEventArgs cancelEventArgs;

            public Result CloseResult
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExEventArgs()
            {

            }

            /// <summary>
            /// Each caller receives this same object, so a change to its CloseResult is seen by
            /// every later user.
            /// </summary>
            public static ExEventArgs OkEventArgs = okEventArgs ?? (okEventArgs = new ExEventArgs { CloseResult = Result.Ok });

            public static ExEventArgs CancelEventArgs = cancelEventArgs ?? (cancelEventArgs = new ExEventArgs { CloseResult = Result.Cancel });
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseCfgViewModel()
        {                      
        }
        #endregion
    }
}
