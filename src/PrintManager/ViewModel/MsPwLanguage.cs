using System;
using System.Windows;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Translates a text of the format dialogs through the program's language resources; a text
    /// without a translation stays as it is.
    /// </summary>
    internal class MsPwLanguage
    {
        public static MsPwLanguage Language { get; } = new MsPwLanguage();

        public string tr(string text)
        {
            return Settings.SetLanguageDictionary.FindResource(text);
        }
    }

    /// <summary>
    /// Runs work on the application's UI thread.
    /// </summary>
    internal static class MainThreadDispatcher
    {
        public static void Run(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.Invoke(action);
        }
    }
}
