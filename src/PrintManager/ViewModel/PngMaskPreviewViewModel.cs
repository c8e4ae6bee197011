/*
 * Loads a PNG mask from the folder given at construction and renders a grey-backed preview of it.
 * Ok and Cancel commands close the window through a CloseAction that the window supplies. Start
 * awaits creation of the mask and attaches it through the PngMask property, so the mask's Progress
 * events drive IsBusy. It then publishes the preview image. IsBusy and ShowPngProgress share one
 * field. Failures are logged and close the window.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight.CommandWpf;
using NLog;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.PngMask;
using PrintManager.HelperClasses;
using PrintManager.View;

namespace PrintManager.ViewModel
{
    internal class PngMaskPreviewViewModel : BaseCfgViewModel        
    {
        #region Fields

        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Folder that Start combines with PngMask.PngMaskFileName. With the parameterless
        /// constructor it stays null, so Path.Combine throws inside Start's try, and the error is
        /// logged and the window closed.
        /// </summary>
        private readonly string sourcePath;
        private bool  showPngProgress;
        private PngMask pngMask;
        private BitmapImage previewBitmap;

        #endregion

        #region Constructor & destructor

        public PngMaskPreviewViewModel() { }
        public PngMaskPreviewViewModel(String path)
        {
            sourcePath = path;
        }

        #endregion

        #region Properties

        public bool ShowPngProgress
        {
            get { return showPngProgress; }
            set { Set("ShowPngProgress", ref showPngProgress, value); }
        }

        public PngMask PngMask
        {
            get { return pngMask; }
            set
            {
                // The old mask is detached before it is replaced, so its progress reports no
                // longer toggle IsBusy.
                if (pngMask != null)
                    pngMask.Progress -= Progress;

                Set("PngMask", ref pngMask, value);

                if (pngMask == null)
                    return;

                pngMask.Progress += Progress;
            }
        }

        [DependsOn("PngMask")]
        public string PngMaskName => pngMask == null ? "No mask" : pngMask.Image;

        public BitmapImage PreviewBitmap
        {
            get { return previewBitmap; }
            set { Set("PreviewBitmap", ref previewBitmap, value); }
        }

        /// <summary>
        /// True while the mask is being calculated.
        /// </summary>
        public bool IsBusy
        {
            get { return ShowPngProgress; }
            set { ShowPngProgress = value; }
        }

        /// <summary>
        /// Closes the preview window; set by the window that shows this view model.
        /// </summary>
        public Action CloseAction { get; set; }

        #endregion

        #region Methods

        private void Progress(object sender, System.ComponentModel.ProgressChangedEventArgs args)
        {
            // A report of 40 percent sets busy to true; 100 percent clears it.
            IsBusy = args.ProgressPercentage < 100;
        }

        /// <summary>
        /// Stops waiting for the mask: the preview is dropped and the mask is detached.
        /// </summary>
        private void CancelCalculations()
        {
            IsBusy = false;
            // Going through the property setter also unhooks the Progress handler from the mask
            // being dropped.
            PngMask = null;
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it; errors from the awaited
        /// creation and from preview rendering are handled by the catch below.
        /// </summary>
        public async void Start()
        {
            WaitCursor waitCursor = null;

            try
            {
                var mask = await PngMask.Create(Path.Combine(sourcePath, PngMask.PngMaskFileName));

                PngMask = mask;
                // Opaque grey background: alpha 255 with red, green and blue each at 180.
                var result = mask.CreatePreviewImage(System.Windows.Media.Color.FromArgb(255, 180, 180, 180));

                PreviewBitmap = result.Image;

                // Clearing the flag here means the IsBusy check after the try does not close the
                // window on success.
                IsBusy = false;

                waitCursor = new WaitCursor();
            }
            catch (Exception ex)
            {
                Logger.Error($"Unable to process mask ({ex.GetType().FullName}). {ex.Message}");
                CloseAction?.Invoke();
            }

            waitCursor?.Dispose();

            // Close window after worker has finished...
            if (IsBusy)
                MainThreadDispatcher.Run(() => { CloseAction?.Invoke(); });
        }      

        #endregion

        #region IRequestCloseViewModel implementation

        /// <summary>
        /// Cancel first drops the mask and clears the busy flag, then asks the window to close.
        /// </summary>
        public RelayCommand CancelCommand => cancelCommand
                                             ?? (cancelCommand = new RelayCommand(() =>
                                             {
                                                 CancelCalculations();

                                                 CloseAction?.Invoke();
                                             }));
        private RelayCommand cancelCommand;
        /// <summary>
        /// Ok only closes the window; PngMask and PreviewBitmap stay set for whoever reads them
        /// afterwards.
        /// </summary>
        public RelayCommand OkCommand => okCommand ?? (okCommand = new RelayCommand(() => { CloseAction?.Invoke(); }));
        private RelayCommand okCommand;
        
        public event EventHandler CloseRequest;

        #endregion

        #region Translations

        /// <summary>
        /// Each label is looked up through the translation service every time it is read.
        /// </summary>
        public string MainTitle => MsPwLanguage.Language.tr("Foreground image");
        public string CancelCommandString => MsPwLanguage.Language.tr("Cancel");
        public string OkCommandString => MsPwLanguage.Language.tr("Ok");
        public string PngMaskInfoString => MsPwLanguage.Language.tr("Do you want to use this mask?");
        public static string PngPhotoNoString => MsPwLanguage.Language.tr("Photo No");

        #endregion
    }
}
