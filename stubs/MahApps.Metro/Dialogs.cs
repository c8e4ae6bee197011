// Stand-in for MahApps.Metro.Controls.Dialogs (the MahApps.Metro WPF library is not served here).
// Called members only: the dialogs are plain modal WPF windows owned by the MetroWindow.
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
    public enum MessageDialogResult { Negative, Affirmative, FirstAuxiliary }

    public enum MessageDialogStyle { Affirmative, AffirmativeAndNegative, AffirmativeAndNegativeAndSingleAuxiliary }

    public enum MetroDialogColorScheme { Theme, Accented, Inverted }

    public class MetroDialogSettings
    {
        public string AffirmativeButtonText { get; set; } = "OK";
        public string NegativeButtonText { get; set; } = "Cancel";
        public string FirstAuxiliaryButtonText { get; set; }
        public bool AnimateShow { get; set; } = true;
        public bool AnimateHide { get; set; } = true;
        public MetroDialogColorScheme ColorScheme { get; set; }
    }

    public abstract class BaseMetroDialog : ContentControl
    {
    }

    public class CustomDialog : BaseMetroDialog
    {
    }

    public static class DialogManager
    {
        public static Task<MessageDialogResult> ShowMessageAsync(this MetroWindow window, string title, string message,
            MessageDialogStyle style = MessageDialogStyle.Affirmative, MetroDialogSettings settings = null)
        {
            settings = settings ?? new MetroDialogSettings();
            var result = MessageDialogResult.Negative;
            var dialog = CreateDialog(window, title, message, null);
            var buttons = (StackPanel)((StackPanel)dialog.Content).Children[2];
            AddButton(dialog, buttons, settings.AffirmativeButtonText, () => result = MessageDialogResult.Affirmative);
            if (style != MessageDialogStyle.Affirmative)
                AddButton(dialog, buttons, settings.NegativeButtonText, () => result = MessageDialogResult.Negative);
            if (style == MessageDialogStyle.AffirmativeAndNegativeAndSingleAuxiliary)
                AddButton(dialog, buttons, settings.FirstAuxiliaryButtonText, () => result = MessageDialogResult.FirstAuxiliary);
            dialog.ShowDialog();
            return Task.FromResult(result);
        }

        /// <summary>Returns the text entered, or null when the dialog is cancelled.</summary>
        public static Task<string> ShowInputAsync(this MetroWindow window, string title, string message, MetroDialogSettings settings = null)
        {
            settings = settings ?? new MetroDialogSettings();
            string result = null;
            var input = new TextBox { Margin = new Thickness(0, 8, 0, 0) };
            var dialog = CreateDialog(window, title, message, input);
            var buttons = (StackPanel)((StackPanel)dialog.Content).Children[2];
            AddButton(dialog, buttons, settings.AffirmativeButtonText, () => result = input.Text);
            AddButton(dialog, buttons, settings.NegativeButtonText, () => result = null);
            dialog.ShowDialog();
            return Task.FromResult(result);
        }

        /// <summary>Shows the dialog's content in an owned window; closing it is left to the content.</summary>
        public static Task ShowMetroDialogAsync(this MetroWindow window, BaseMetroDialog dialog, MetroDialogSettings settings = null)
        {
            new Window { Owner = window, Content = dialog, SizeToContent = SizeToContent.WidthAndHeight, Title = window.Title }.Show();
            return Task.FromResult(0);
        }

        private static Window CreateDialog(Window owner, string title, string message, UIElement extra)
        {
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 480 });
            panel.Children.Add(extra ?? new Border());
            panel.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) });
            return new Window
            {
                Title = title, Content = panel, SizeToContent = SizeToContent.WidthAndHeight, ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = owner != null && owner.IsVisible ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
                Owner = owner != null && owner.IsVisible ? owner : null
            };
        }

        private static void AddButton(Window dialog, Panel buttons, string text, System.Action onClick)
        {
            var button = new Button { Content = text, MinWidth = 80, Margin = new Thickness(4, 0, 0, 0) };
            button.Click += (s, e) => { onClick(); dialog.Close(); };
            buttons.Children.Add(button);
        }
    }
}
