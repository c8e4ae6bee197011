/*
 * Dialog window that edits a custom format through a VirtualFormatViewModel set as its
 * DataContext. Each constructor builds the view model and subscribes CloseRequest to its
 * OnCloseRequest, so the view model's OK and Cancel commands end the dialog through DialogResult.
 * Each constructor also hooks a Closing handler that only detaches itself. Dragging the header
 * grid moves the window.
 */
using PrintManager.HelperClasses;

namespace PrintManager.View
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using MelnoLia.Units;
    using ViewModel;


    /// <summary>
    /// Interaction logic for VirtualFormatView.xaml
    /// </summary>
    internal partial class VirtualFormatView : Window
    {

        public VirtualFormatView()
        {
            InitializeComponent();
            // Parameterless form: the mode comes from AppData.MsMode, the name is "Test" and the
            // destination is empty.
            DataContext = ViewModel = new VirtualFormatViewModel(UnitSize.ZeroMM(), "Test", "", AppData.MsMode);
            ViewModel.OnCloseRequest += CloseRequest;
            Closing += CustomFormatView_OnClosing;
        }


        public VirtualFormatView(bool msMode, string destPath)
        {
            InitializeComponent();
            DataContext = ViewModel = new VirtualFormatViewModel(UnitSize.ZeroMM(), destPath, destPath, msMode );
            ViewModel.OnCloseRequest += CloseRequest;
            Closing += CustomFormatView_OnClosing;
            // The destination path serves as both name and destination here, and the draggable
            // header is hidden.
            HeaderGrid.Visibility = Visibility.Collapsed;
        }

        public VirtualFormatView(bool msMode)
        {
          InitializeComponent();
          DataContext = ViewModel = new VirtualFormatViewModel(UnitSize.ZeroMM(), "Test", "", msMode);
          ViewModel.OnCloseRequest += CloseRequest;
          Closing += CustomFormatView_OnClosing;
        }

        public VirtualFormatView(UnitSize size, string name, string destPath, bool msMode)
      {
        InitializeComponent();
        DataContext = ViewModel = new VirtualFormatViewModel(size, name, destPath, msMode);
            ViewModel.OnCloseRequest += CloseRequest;
            Closing += CustomFormatView_OnClosing;
        }

        private void CustomFormatView_OnClosing(object sender, CancelEventArgs e)
        {
            Closing -= CustomFormatView_OnClosing;
        }

        public VirtualFormatViewModel ViewModel { get; private set; }

        private void CloseRequest(bool result)
        {
            // Setting DialogResult closes the window; WPF allows this only when the window was
            // opened with ShowDialog.
            DialogResult = result;
        }

      private void HeaderGrid_MouseDown(object sender, MouseButtonEventArgs args)
      {
        // DragMove needs the left mouse button held down, otherwise WPF throws
        // InvalidOperationException.
        this.DragMove();
      }
    }
}
