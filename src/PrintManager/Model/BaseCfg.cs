/*
 * Base type for every node in the settings tree. It holds the node's name and its editing and
 * display state, and raises change notification for each setter. Only Name reaches XML; every
 * state flag is marked XmlIgnore. Several read-only flags are inversions or copies of other flags
 * and are declared dependent on them. Derived types override Reload and Save. The static helpers
 * log through NLog and look up localized strings.
 */
using System.Xml.Serialization;
using MelnoLia.MvvmLight.Observable;

namespace PrintManager.Model
{
    public class BaseCfg : DependencyObservableObject
    {
        private string name;
        private bool isModified = false;
        private bool isNew = false;
        private bool isSelected;
        private bool isExpanded;
        private bool hasError;
        
        public BaseCfg()
        {
        }
        /// <summary>
        /// Any assignment, including the same value or one made by XmlSerializer while reading,
        /// also sets IsModified to true.
        /// </summary>
        public string Name
        {
            get { return name; } 
            set 
            {
                name = value;
                RaisePropertyChanged(() => Name);
                IsModified = true;
            }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get { return isModified; }
            set 
            {
                isModified = value;
                RaisePropertyChanged(() => IsModified);
            }
        }
        [XmlIgnore]
        public bool HasError
        {
            get { return hasError; }
            set
            {
                hasError = value;
                RaisePropertyChanged(()=>HasError);
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification, unlike the other flags.
        /// </summary>
        [XmlIgnore] public bool KeepOrginalDuringSave
        {
            get; 
            set; }

        [XmlIgnore]
        public bool IsNew
        {
            get { return isNew; }
            set { 
                isNew = value;
                RaisePropertyChanged(() => IsNew);
            }
        }
        /// <summary>
        /// Always the opposite of IsNew; it has no setter and no backing field of its own.
        /// </summary>
        [XmlIgnore]
        [DependsOn("IsNew")]
        public bool IsExists { get => !isNew;  }

        [XmlIgnore]
        public bool IsSelected
        {
            get { return isSelected; }
            set {
                isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }
        [XmlIgnore]
        public bool IsExpanded
        {
            get { return isExpanded; }
            set {
                isExpanded = value;
                RaisePropertyChanged(() => IsExpanded);
            }
        }
       
        /// <summary>
        /// ShowExpand and ShowCollapse are complementary, so exactly one of them is true at any
        /// time.
        /// </summary>
        [DependsOn("IsExpanded")]
        [XmlIgnore]
        public bool ShowExpand { get => !isExpanded; }
       
        [XmlIgnore]
        [DependsOn("IsExpanded")]
        public bool ShowCollapse { get => isExpanded; }
        [XmlIgnore]
        [DependsOn("IsSelected")]
        public bool IsUnselected { get => !IsSelected;  }
        /// <summary>
        /// Simply mirrors isModified, so a node counts as unlocked exactly while it has unsaved
        /// changes.
        /// </summary>
        [XmlIgnore]
        [DependsOn(nameof(IsModified))]
        public bool IsUnlocked { get => isModified; }
        
        [DependsOn("IsNew")]
        [XmlIgnore]
        public bool IsReloadAvailable { get =>  !IsNew;  }

        /// <summary>
        /// Does nothing here; subclasses supply the reload and save behaviour.
        /// </summary>
        public virtual void Reload() { 
            
        }

        public virtual void Save() { 
        }

        /// <summary>
        /// Marks the node as edited before one of its values changes.
        /// </summary>
        protected void SelectForChanges()
        {
            IsModified = true;
        }

        /// <summary>
        /// Writes at Info level to the NLog logger named "BaseCfg".
        /// </summary>
        protected static void PostNotificationMessage(string message)
        {
            NLog.LogManager.GetLogger(nameof(BaseCfg)).Info(message);
        }

        protected static string GetResourceString(string key)
        {
            return Settings.SetLanguageDictionary.FindResource(key);
        }
        
        /// <summary>
        /// Returns the raw name, which is null until Name is assigned.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// The settings tree's view model of this node.
        /// </summary>
        [XmlIgnore]
        internal PrintManager.ViewModel.BaseCfgViewModel ViewModel { get; set; }
    }

}
