namespace MelnoLia.MvvmLight.Components
{
    using GalaSoft.MvvmLight;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Names a property that is raised again on every page change.
    /// </summary>
    public class MVVMAccessPropertyInfo
    {
        public MVVMAccessPropertyInfo(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }

    /// <summary>
    /// Keeps the current page of a wizard-like window and the pages visited before it.
    /// </summary>
    public class PageNavigator<TKey> : ObservableObject
    {
        private readonly Stack<TKey> history = new Stack<TKey>();
        private readonly List<MVVMAccessPropertyInfo> accessProperties = new List<MVVMAccessPropertyInfo>();
        private TKey currentPageKey;
        private string errorMessage;
        private string exceptionCaption;
        private Exception exception;

        public TKey CurrentPageKey
        {
            get { return currentPageKey; }
        }

        public TKey CurrentPage
        {
            get { return currentPageKey; }
            set { GoToPage(value); }
        }

        public bool CanGoBack
        {
            get { return history.Count > 0; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { Set(ref errorMessage, value); }
        }

        public string ExceptionCaption
        {
            get { return exceptionCaption; }
            set { Set(ref exceptionCaption, value); }
        }

        public Exception Exception
        {
            get { return exception; }
            set { Set(ref exception, value); }
        }

        public void RegisterMVVMPropertyAccess(MVVMAccessPropertyInfo info)
        {
            accessProperties.Add(info);
        }

        /// <summary>
        /// Shows the page; the page left goes on the history unless clearHistory empties it.
        /// </summary>
        public PageNavigator<TKey> GoToPage(TKey key, bool clearHistory = false)
        {
            if (clearHistory)
                history.Clear();
            else if (!EqualityComparer<TKey>.Default.Equals(currentPageKey, key))
                history.Push(currentPageKey);
            show(key);
            return this;
        }

        public void NavigateTo(TKey key)
        {
            GoToPage(key);
        }

        public void GoToPreviousPage()
        {
            if (history.Count > 0)
                show(history.Pop());
        }

        private void show(TKey key)
        {
            currentPageKey = key;
            ErrorMessage = null;
            RaisePropertyChanged(nameof(CurrentPageKey));
            RaisePropertyChanged(nameof(CurrentPage));
            RaisePropertyChanged(nameof(CanGoBack));
            foreach (MVVMAccessPropertyInfo info in accessProperties)
                RaisePropertyChanged(info.PropertyName);
        }
    }
}
