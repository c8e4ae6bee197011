namespace MelnoLia.Wpf
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;

    /// <summary>
    /// Greys out or enables the close button of a window (its system menu entry).
    /// </summary>
    public static class WindowCloseButton
    {
        private const uint SC_CLOSE = 0xF060, MF_BYCOMMAND = 0, MF_GRAYED = 1;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        public static void DisableCloseButton(this Window window)
        {
            setCloseButton(window, MF_GRAYED);
        }

        public static void EnableCloseButton(this Window window)
        {
            setCloseButton(window, MF_BYCOMMAND);
        }

        private static void setCloseButton(Window window, uint flag)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            // Before the window has a handle, the change waits until it gets one.
            if (handle == IntPtr.Zero)
                window.SourceInitialized += (s, e) => setCloseButton(window, flag);
            else
                EnableMenuItem(GetSystemMenu(handle, false), SC_CLOSE, MF_BYCOMMAND | flag);
        }
    }
}
