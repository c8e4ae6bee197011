namespace PrintManager.ViewModel
{
    internal partial class UnknownEpsonPaperViewModel
    {
        /// <summary>
        /// Raised to close the dialog.
        /// </summary>
        public delegate void CloseRequest();
    }
}
