// Stand-in for MvvmDialogs (not served here): a modal dialog service that finds the window for a
// view model by name (XxxViewModel -> XxxView in the view model's assembly), builds it from the view
// model's properties, and a small container that hands it out. Called members only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MvvmDialogs
{
    public interface IModalDialogService
    {
        /// <summary>Shows the view model's window modally; returns its DialogResult (null when cancelled).</summary>
        bool? ShowDialog(object viewModel);
    }

    public class ModalDialogService : IModalDialogService
    {
        public bool? ShowDialog(object viewModel)
        {
            var vmType = viewModel.GetType();
            var viewName = vmType.Name.EndsWith("ViewModel") ? vmType.Name.Substring(0, vmType.Name.Length - "Model".Length) : vmType.Name + "View";
            var viewType = vmType.Assembly.GetTypes().FirstOrDefault(t => t.Name == viewName && typeof(Window).IsAssignableFrom(t));
            if (viewType == null)
                throw new InvalidOperationException("No window found for " + vmType.Name);
            var window = createWindow(viewType, viewModel);
            window.DataContext = viewModel;
            if (Application.Current?.MainWindow != null && Application.Current.MainWindow != window)
                window.Owner = Application.Current.MainWindow;
            var result = window.ShowDialog();
            return result == true ? true : (bool?)null;
        }

        /// <summary>
        /// Uses the window's constructor with the fewest parameters; each parameter gets the view
        /// model, a public property of the view model of that type, or its default value.
        /// </summary>
        private static Window createWindow(Type viewType, object viewModel)
        {
            var ctor = viewType.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
            var args = ctor.GetParameters().Select(p =>
            {
                if (p.ParameterType.IsInstanceOfType(viewModel))
                    return viewModel;
                var property = viewModel.GetType().GetProperties().FirstOrDefault(pr => pr.PropertyType == p.ParameterType && pr.CanRead);
                if (property != null)
                    return property.GetValue(viewModel);
                return p.HasDefaultValue ? p.DefaultValue : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
            }).ToArray();
            return (Window)ctor.Invoke(args);
        }
    }

    /// <summary>The container the dialog service is taken from.</summary>
    public class Container
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>
        {
            { typeof(IModalDialogService), new ModalDialogService() }
        };

        public void Register<T>(T instance) => instances[typeof(T)] = instance;

        public T GetInstance<T>() => (T)instances[typeof(T)];
    }

    public static class IoC
    {
        public static Container Container { get; } = new Container();
    }
}
