using System;
using System.Collections.ObjectModel;

namespace MelnoLia.Extensions
{
    public static class LinqEx
    {
        /// <summary>
        ///     Execute action on enumerable list
        ///     Example: myObservableCollection.ForEach(item => item.Price += 10);
        /// </summary>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this ObservableCollection<T> source, Action<T> action)
        {
            // A null source or action does nothing and throws nothing.
            if (source == null || action == null)
                return;
            // Adding or removing items inside the action makes the enumerator throw on
            // ObservableCollection.
            foreach (var item in source)
                action(item);
        }


        /// <summary>
        ///     Execute action on enumerable list
        ///     Example: myCollection.ForEach(item => item.Price += 10);
        /// </summary>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this ReadOnlyCollection<T> source, Action<T> action)
        {
            if (source == null || action == null)
                return;
            foreach (var item in source)
                action(item);
        }
    }
}
