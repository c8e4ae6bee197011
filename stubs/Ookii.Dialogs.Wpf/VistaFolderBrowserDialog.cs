// Stand-in for Ookii.Dialogs.Wpf (not served here): the folder browser hands on to the Windows
// Forms FolderBrowserDialog. Called members only.
using System;

namespace Ookii.Dialogs.Wpf
{
    public class VistaFolderBrowserDialog : IDisposable
    {
        private readonly System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog { ShowNewFolderButton = true };

        public string SelectedPath
        {
            get => dialog.SelectedPath;
            set => dialog.SelectedPath = value;
        }

        /// <summary>True when the user confirms a folder, false when cancelled.</summary>
        public bool? ShowDialog() => dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;

        public void Dispose() => dialog.Dispose();
    }
}
