// Stand-in for MvvmDialogs (not served here): a modal dialog service that finds the window for a
// view model by name (XxxViewModel -> XxxView in the view model's assembly), and a small container
// that hands it out. Called members only.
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
            var window = (Window)Activator.CreateInstance(viewType, true);
            window.DataContext = viewModel;
            if (Application.Current?.MainWindow != null && Application.Current.MainWindow != window)
                window.Owner = Application.Current.MainWindow;
            var result = window.ShowDialog();
            return result == true ? true : (bool?)null;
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
