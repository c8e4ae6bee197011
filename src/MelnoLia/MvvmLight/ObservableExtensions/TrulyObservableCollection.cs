using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace MelnoLia.MvvmLight.ObservableExtensions
{
    /// <summary>
    /// ObservableCollection that also raises, through its own PropertyChanged, every property
    /// change of the items it holds.
    /// </summary>
    public class TrulyObservableCollection<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public TrulyObservableCollection()
        {
        }

        public TrulyObservableCollection(IEnumerable<T> items) : base(items)
        {
            foreach (T item in this)
                subscribe(item);
        }

        /// <summary>
        /// The underlying list of the items.
        /// </summary>
        public new IList<T> Items
        {
            get { return base.Items; }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (T item in e.OldItems)
                    unsubscribe(item);
            if (e.NewItems != null)
                foreach (T item in e.NewItems)
                    subscribe(item);
            base.OnCollectionChanged(e);
        }

        protected override void ClearItems()
        {
            // Clear reports no old items, so the handlers go before the items do.
            foreach (T item in this)
                unsubscribe(item);
            base.ClearItems();
        }

        private void subscribe(T item)
        {
            if (item != null)
                item.PropertyChanged += itemPropertyChanged;
        }

        private void unsubscribe(T item)
        {
            if (item != null)
                item.PropertyChanged -= itemPropertyChanged;
        }

        private void itemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e);
        }
    }
}
