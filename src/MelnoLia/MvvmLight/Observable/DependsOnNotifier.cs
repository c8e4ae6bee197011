using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace MelnoLia.MvvmLight.Observable
{
    /// <summary>
    /// Reads the [DependsOn] marks of an object's properties. When a source property is raised,
    /// every property that depends on it is raised too. A dotted source such as "Printer.State"
    /// watches the object held in Printer and follows it when Printer changes.
    /// </summary>
    internal sealed class DependsOnNotifier
    {
        private const BindingFlags PropertyFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        private static readonly ConcurrentDictionary<Type, Dictionary<string, List<string>>> maps = new ConcurrentDictionary<Type, Dictionary<string, List<string>>>();

        private readonly object owner;
        private readonly Action<string> raise;
        private readonly Dictionary<string, List<string>> dependents;
        /// <summary>Paths whose object is watched, e.g. "Printer" and "Printer.Media" for "Printer.Media.Name".</summary>
        private readonly HashSet<string> watchedPaths = new HashSet<string>();
        private readonly Dictionary<string, INotifyPropertyChanged> watched = new Dictionary<string, INotifyPropertyChanged>();
        private readonly Dictionary<string, PropertyChangedEventHandler> handlers = new Dictionary<string, PropertyChangedEventHandler>();
        private readonly HashSet<string> raising = new HashSet<string>();
        private bool hooked;

        public DependsOnNotifier(object owner, Action<string> raise)
        {
            this.owner = owner;
            this.raise = raise;
            dependents = maps.GetOrAdd(owner.GetType(), buildMap);
            foreach (string source in dependents.Keys)
            {
                string[] parts = source.Split('.');
                for (int i = 1; i < parts.Length; i++)
                    watchedPaths.Add(string.Join(".", parts, 0, i));
            }
        }

        private static Dictionary<string, List<string>> buildMap(Type type)
        {
            var map = new Dictionary<string, List<string>>();
            for (Type t = type; t != null; t = t.BaseType)
                foreach (PropertyInfo property in t.GetProperties(PropertyFlags))
                    foreach (DependsOnAttribute attribute in property.GetCustomAttributes(typeof(DependsOnAttribute), false))
                        foreach (string source in attribute.SourceProperties ?? new string[0])
                        {
                            List<string> list;
                            if (!map.TryGetValue(source, out list))
                                map[source] = list = new List<string>();
                            if (!list.Contains(property.Name))
                                list.Add(property.Name);
                        }
            return map;
        }

        /// <summary>
        /// Called after the owner raised propertyName.
        /// </summary>
        public void Raised(string propertyName)
        {
            if (propertyName == null)
                return;
            bool outermost;
            lock (raising)
            {
                // The raised property counts as being raised while its dependents are.
                outermost = raising.Add(propertyName);
                if (!hooked)
                {
                    hooked = true;
                    foreach (string path in watchedPaths.Where(p => p.IndexOf('.') < 0).ToList())
                        watch(path);
                }
                else if (watchedPaths.Contains(propertyName))
                    watch(propertyName);
            }
            try
            {
                raiseDependents(propertyName);
            }
            finally
            {
                if (outermost)
                    lock (raising)
                        raising.Remove(propertyName);
            }
        }

        /// <summary>
        /// Raises the dependents of path and, as the object there may have been replaced, those
        /// of every dotted source below it.
        /// </summary>
        private void raiseDependents(string path)
        {
            raiseDependentsOf(path);
            if (watchedPaths.Contains(path))
                foreach (string source in dependents.Keys.Where(s => s.StartsWith(path + ".")).ToList())
                    raiseDependentsOf(source);
        }

        private void raiseDependentsOf(string source)
        {
            List<string> list;
            if (!dependents.TryGetValue(source, out list))
                return;
            foreach (string name in list)
            {
                // A property already being raised further up is skipped, so cycles end.
                lock (raising)
                    if (!raising.Add(name))
                        continue;
                try
                {
                    raise(name);
                }
                finally
                {
                    lock (raising)
                        raising.Remove(name);
                }
            }
        }

        /// <summary>
        /// Moves the handler of path to the object it holds now, then does the same below it.
        /// </summary>
        private void watch(string path)
        {
            int dot = path.LastIndexOf('.');
            object parent = dot < 0 ? owner : (watched.TryGetValue(path.Substring(0, dot), out INotifyPropertyChanged p) ? p : null);
            var current = read(parent, path.Substring(dot + 1)) as INotifyPropertyChanged;

            INotifyPropertyChanged old;
            watched.TryGetValue(path, out old);
            if (!ReferenceEquals(old, current))
            {
                if (old != null)
                    old.PropertyChanged -= handlers[path];
                watched.Remove(path);
                if (current != null)
                {
                    PropertyChangedEventHandler handler;
                    if (!handlers.TryGetValue(path, out handler))
                        handlers[path] = handler = (s, e) => nestedChanged(path, e.PropertyName);
                    current.PropertyChanged += handler;
                    watched[path] = current;
                }
            }
            foreach (string child in watchedPaths.Where(c => c.StartsWith(path + ".") && c.IndexOf('.', path.Length + 1) < 0).ToList())
                watch(child);
        }

        private void nestedChanged(string path, string propertyName)
        {
            string full = path + "." + propertyName;
            lock (raising)
                if (watchedPaths.Contains(full))
                    watch(full);
            raiseDependents(full);
        }

        private static object read(object obj, string name)
        {
            for (Type t = obj?.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo property = t.GetProperty(name, PropertyFlags);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    try
                    {
                        return property.GetValue(obj, null);
                    }
                    catch (TargetInvocationException)
                    {
                        return null;
                    }
                }
            }
            return null;
        }
    }
}
