using System.Windows;

namespace PrintManager.Core
{
    /// <summary>
    /// The program's message boxes, over the WPF MessageBox.
    /// </summary>
    public static class MyMessageBox
    {
        /// <summary>Warning with an OK button; MessageBoxImage.None plays no system sound.</summary>
        public static void ShowWarningOkNoSound(string text)
        {
            MessageBox.Show(text, "PrintManager", MessageBoxButton.OK, MessageBoxImage.None);
        }

        public static void Warn(string text)
        {
            MessageBox.Show(text, "PrintManager", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
