/*
 * Backs the custom format dialog, which holds a format name, width and height text, a dpi text and
 * a destination folder. The stored UnitSize is the reference. Width and Height show it converted
 * to millimetres at the typed dpi. Editing one side recomputes Dpi through
 * Toolkit.CorrectDpiResolution, and editing Dpi recomputes both sides through
 * Toolkit.CorrectSizeResolution. The lockValueRefresh flag keeps these setters from triggering one
 * another in a loop. Errors come from the column indexer, which stays silent until ValidateAll
 * turns ShowValidation on; CmdOk needs a valid form and an existing destination folder before it
 * raises OnCloseRequest(true).
 */
namespace PrintManager.ViewModel
{
    using System;
    using System.IO;
    using System.Web;
    using System.Windows.Forms;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.CommandWpf;
    using HelperClasses;
    using Microsoft.Win32;
    using MelnoLia.Units;
    using View;

    internal class VirtualFormatViewModel : BaseCfgViewModel
    {
        #region Privates
        private RelayCommand cmdClose;
        private string formatName;
        private UnitSize size;
        private string width;
        private string height;
        private string dpi;
        private bool lockValueRefresh;
        private RelayCommand cmdOk;
        private string destPattern;
        private RelayCommand hotFolderBrowseCommand;
        private bool showValidation;
        private MelnoLia.Units.UnitKind currentUnitKind;
        private readonly bool msMode;
        private decimal dpiResolution;
        #endregion

        /// <summary>
        /// False until ValidateAll runs, so the indexer reports no errors while the dialog is first
        /// filled. The setter raises no notification.
        /// </summary>
        public bool ShowValidation
        {
          get { return showValidation; }
          set { showValidation = value; }
        }

        /// <summary>
        /// Per-column error text for binding: each column's checks run in order and the first
        /// failing one's message is returned. A valid value, or any other column name, gives null.
        /// </summary>
        public override string this[string columnName]
        {
          get
          {
            if (ShowValidation)
            {
              if (columnName == "FormatName")
              {
                if (string.IsNullOrWhiteSpace(FormatName)) return "Vl nesm b przdn.";
              }
              if (columnName == "Width")
              {
                if (string.IsNullOrWhiteSpace(Width)) return "Vl nesm b przdn.";
                // The length cap applies to the raw text, so an eleven-character value fails
                // before any number check.
                if (Width.Length > 10) return "Maximln dlka: 10 znak";
                string msg;
                if (!ValidationTools.ValidateDecimalValue(Width, out msg) )
                {
                  return msg;
                }
                // With this switch off, only the empty, length and number checks apply to Width,
                // and the minimum size check below is skipped.
                if (!ValidationConstants.ValidateFolderFormatWidth ) return null;
                // The stored width is raised to at least 100 in its own unit before conversion;
                // the height is taken unchanged, and the whole size gets the width's unit.
                var size2 = new UnitSize(Math.Max(PixelTolerance, size.Width.Value), size.Height.Value, size.Width.Unit);
                // The resolution used is the larger of the entered Dpi and the corrected
                // resolution for the clamped size. A Dpi that is no integer counts as 0 here; the
                // Dpi field reports it.
                int.TryParse(dpi, out var dpiValue);
                var dpi2 = (float)(Math.Max(dpiValue, Toolkit.CorrectDpiResolution(size2, DpiResolution, UnitKind.Pixels, PixelTolerance)));

                // The clamped size in millimetres, rounded to two decimals, is the lower bound:
                // 8.467 mm becomes 8.47, and a typed 8.46 is then rejected.
                var sizeMillimiters2 = size2.ConvertTo(new Unit(UnitKind.Mm, (decimal)dpi2)).Round(2);

                var val = GetDecimalValue(Width);
                
                if (val < sizeMillimiters2.Width.Value)
                {
                  return $"Wartosc powinna byc wieksza niz {sizeMillimiters2.Width.Value}";
                }
              }
              if (columnName == "Height")
              {
                if (string.IsNullOrWhiteSpace(Height)) return "Vl nesm b przdn.";
                if (Height.Length > 10) return "Maximln dlka: 10 znak";
                string msg;
                if (!ValidationTools.ValidateDecimalValue(Height, out msg))
                {
                  return msg;
                }
                // Height follows the Width rules, with the clamp applied to the height and the
                // same choice of resolution.
                if (!ValidationConstants.ValidateFolderFormatHeight ) return null;

                var size2 = new UnitSize(size.Width.Value, Math.Max(PixelTolerance, size.Height.Value), size.Width.Unit);
                int.TryParse(dpi, out var dpiValue);
                var dpi2 = (float)(Math.Max(dpiValue, Toolkit.CorrectDpiResolution(size2, DpiResolution, UnitKind.Pixels, PixelTolerance)));
                var sizeMillimiters2 = size2.ConvertTo(new Unit(UnitKind.Mm, (decimal)dpi2)).Round(2);


                var val = GetDecimalValue(Height);
                if (val < sizeMillimiters2.Height.Value)
                {
                  return $"Wartosc powinna byc wieksza niz {sizeMillimiters2.Height.Value}";
                }
              }
              if (columnName == "Dpi")
              {
                if (string.IsNullOrWhiteSpace(Dpi)) return "Vl nesm b przdn.";
                if (Dpi.Length > 10) return "Maximln dlka: 10 znak";
                if (int.TryParse(Dpi, out var dpi2))
                {
                  // Example: "99" gives the minimum message, and "150.5" fails int.TryParse and
                  // gives the integer message.
                  if (dpi2 < PixelTolerance) return "min 100 dpi";
                  // The upper bound does not depend on the entered size: it comes from a fixed 300
                  // by 200 size in the stored size's unit, with 100 passed as both the resolution
                  // and the tolerance.
                  var sizeChecked = new UnitSize(300, 200, Size.Width.Unit);
                  var dpiCorrectedMax = Toolkit.CorrectDpiResolution(sizeChecked, PixelTolerance, UnitKind.Pixels, PixelTolerance);
                  if (dpi2 > dpiCorrectedMax)
                  {
                    return $"!{dpiCorrectedMax} dpi";
                  }
                }
                else
                {
                  return "Integer need";
                }
              }
            }


            return null;
          }
        }

        /// <summary>
        /// ShowValidation must be set first, or every indexer call below would return null and the
        /// form would pass. The four notifications make bindings query the indexer again so the
        /// messages appear; the result is true only when no column reports an error.
        /// </summary>
        public override bool ValidateAll()
        {
          ShowValidation = true;

          OnPropertyChanged(() => FormatName);
          OnPropertyChanged(() => Width);
          OnPropertyChanged(() => Height);
          OnPropertyChanged(() => Dpi);

          return string.IsNullOrEmpty(this[nameof(FormatName)]) &&
                 string.IsNullOrEmpty(this[nameof(Width)]) &&
                 string.IsNullOrEmpty(this[nameof(Height)]) &&
                 string.IsNullOrEmpty(this[nameof(Dpi)]);
        }

        public VirtualFormatViewModel(MelnoLia.Units.UnitSize size, string name, string destPattern, bool msMode)
        {
          this.msMode = msMode;
          this.size = size;
          // The name arrives URL-encoded and is decoded, so "My%20Format" becomes "My Format".
          FormatName = HttpUtility.UrlDecode(name);
          this.destPattern = destPattern;
          currentUnitKind = UnitKind.Mm;
          // dpiResolution is still 0 at this point, so 0 is the base resolution passed in. The
          // result is truncated to an int, so 299.7 becomes "299".
          var dpicorrected = Toolkit.CorrectDpiResolution(size, DpiResolution, UnitKind.Pixels, PixelTolerance);
          // Assigning Dpi with the lock off runs the Dpi setter, which fills Width and Height from
          // the stored size; that is how they get their first values.
          Dpi = ((int) dpicorrected).ToString();
        }

        public void RefreshValues()
        {
          // The lock stops the Width and Height setters from recomputing Dpi while they are
          // refilled from the stored size. Both are in millimetres regardless of CurrentUnitKind.
          lockValueRefresh = true;
          var cSize = GetCurrentSizeMilimiters().Round();
          Width = cSize.Width.Value.ToString();
          Height = cSize.Height.Value.ToString();
          OnPropertyChanged(() => Width);
          OnPropertyChanged(() => Height);
          OnPropertyChanged(() => DimensionsInfo);
          OnPropertyChanged(() => DpiResolution);
          lockValueRefresh = false;
        }

        /// <summary>
        /// The smallest resolution (dpi) and the smallest side accepted.
        /// </summary>
        private const decimal PixelTolerance = 100;

        /// <summary>
        /// The number typed by the user, or 0 when the text is not a number.
        /// </summary>
        private static decimal GetDecimalValue(string text)
        {
          // The current culture is tried first and the invariant culture only when that fails;
          // text neither can read, such as "abc", gives 0.
          if (decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out var value)
              || decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value))
            return value;
          return 0;
        }

        /// <summary>
        /// The format's size in millimetres at the typed resolution.
        /// </summary>
        private UnitSize GetCurrentSizeMilimiters()
        {
          // Dpi text that is not an integer, such as "150.5" or "abc", gives 0 as the conversion
          // resolution.
          int.TryParse(dpi, out var dpiValue);
          return size.ConvertTo(new Unit(UnitKind.Mm, dpiValue));
        }

        public bool MsMode => msMode;

        public UnitSize Size
        {
          get { return size; }
          set
          {
            // Replacing the size refills Width and Height under the lock, so Dpi keeps its text.
            size = value;
              RefreshValues(); 
          }
        }

        public string Width
        {
          get { return width; }
          set
          {
            width = value;

            RaisePropertyChanged();

            // User edit path. The entered width replaces the current width, and Dpi is recomputed
            // for the new size. A dpi that is no number counts as 0.
            if (!lockValueRefresh)
            {
              // The other side comes from the stored size at the current dpi, not from its typed
              // text, so only the edited side takes the new value. The tolerance passed here is 1,
              // not PixelTolerance.
              var cSize = GetCurrentSizeMilimiters().Round();
              cSize.Width = new UnitValue(GetDecimalValue(width), cSize.Width.Unit);
              var correctedDpi = Toolkit.CorrectDpiResolution(cSize, GetDecimalValue(dpi), UnitKind.Pixels, 1);
              // Locked so the Dpi setter does not overwrite the width that was just typed.
              lockValueRefresh = true;
              Dpi = ((int) correctedDpi).ToString();
              lockValueRefresh = false;
              OnPropertyChanged(() => Dpi);
              OnPropertyChanged(() => DimensionsInfo);
              OnPropertyChanged(() => DpiResolution);
            }
          }
        }

        public string Height
        {
          get { return height; }
          set
          {
            height = value;

            RaisePropertyChanged();

            if (!lockValueRefresh)
            {
              // Mirror of the Width path: the typed height replaces the stored height at the
              // current dpi, and Dpi is recomputed under the lock.
              var cSize = GetCurrentSizeMilimiters().Round();
              cSize.Height = new UnitValue(GetDecimalValue(height), cSize.Height.Unit);
              var correctedDpi = Toolkit.CorrectDpiResolution(cSize, GetDecimalValue(dpi), UnitKind.Pixels, 1);
              lockValueRefresh = true;
              Dpi = ((int)correctedDpi).ToString();
              lockValueRefresh = false;
              OnPropertyChanged(() => Dpi);
              OnPropertyChanged(() => DimensionsInfo);
              OnPropertyChanged(() => DpiResolution);
            }
          }
        }

        public string Dpi
        {
          get { return dpi; }
          set
          {
            dpi = value;
            RaisePropertyChanged();


            // Only integer text changes the sides; for other text Width and Height stay as they
            // were, and the indexer can report the Dpi error. The conversion already uses the new
            // dpi because the field was assigned above.
            if (!lockValueRefresh)
            {
              var cSize = GetCurrentSizeMilimiters().Round();
              if (int.TryParse(dpi, out var dpiVal))
              {
                var correctedSize = Toolkit.CorrectSizeResolution(cSize, dpiVal);
                // Locked so the Width and Height setters do not recompute Dpi from the corrected
                // sides.
                lockValueRefresh = true;
                Width = correctedSize.Width.Value.ToString();
                Height = correctedSize.Height.Value.ToString();
                lockValueRefresh = false;
                OnPropertyChanged(() => Width);
                OnPropertyChanged(() => Height);
                OnPropertyChanged(() => DimensionsInfo);
              }
            }
          }
        }

        public UnitKind CurrentUnitKind
        {
          get { return currentUnitKind; }
          set
          {
            currentUnitKind = value;
            // Only triggers a refresh here; the unit kind itself is read by DimensionsInfo.
            RefreshValues();
          }
        }

        public string DimensionsInfo {
            get
            {
              // Each typed side is raised to at least 100 before conversion, so width "40" and
              // height "250" become 100 and 250. The result is shown in the current unit kind at
              // the larger of the typed and corrected dpi.
              var cSize = new UnitSize(GetDecimalValue(Width), GetDecimalValue(Height), new Unit(currentUnitKind));
              var size2 = new UnitSize(Math.Max(PixelTolerance, cSize.Width.Value), Math.Max(PixelTolerance, cSize.Height.Value), Size.Width.Unit);
              // Int32.Parse throws FormatException when Dpi is not integer text, and
              // ArgumentNullException when it is null.
              var dpi2 =   (float) Math.Max(Int32.Parse(Dpi), Toolkit.CorrectDpiResolution(size2, DpiResolution, UnitKind.Pixels, PixelTolerance));

              var sizeMillimiters2 = size2.ConvertTo(new Unit(UnitKind.Mm, (decimal)dpi2)).Round(2);
                return sizeMillimiters2.ConvertTo(new Unit(currentUnitKind, (decimal)dpi2)).ToString();
            }
        }

        /// <summary>
        /// Starts at 0 and changes only through this setter. It is the base resolution handed to
        /// CorrectDpiResolution by the validation, the constructor and DimensionsInfo.
        /// </summary>
        public decimal DpiResolution
        {
            get
            {
                return dpiResolution;
            }
            set
            {
                dpiResolution = value;
                RaisePropertyChanged();
            }
        }

        public string FormatName
        {
          get { return formatName; }
          set
          {
            formatName = value;
            RaisePropertyChanged();
          }
        }

        public AppIcons AppIcon => AppIcons.Brinevia;

      public string DestPattern
        {
            get { return destPattern; }
            set
            {
                destPattern = value;
                RaisePropertyChanged();
            }
        }

        public event CloseRequest OnCloseRequest;

        public RelayCommand CmdOk
        {
            get
            {
                // Built once and reused. It closes with true only when all four columns are valid
                // and DestPattern names an existing directory; otherwise a message box is shown
                // and the dialog stays open.
                if (cmdOk == null)
                    cmdOk = new RelayCommand(() =>
                    {
                      if (ValidateAll())
                      {
                        if (Directory.Exists(DestPattern))
                        {
                          OnCloseRequest(true);
                        }
                        else
                        {
                          MessageBox.Show("Wybierz poprawna lokalizacje");
                        }
                      }
                    });
                return cmdOk;
            }
        }

        public RelayCommand CmdClose
        {
            get
            {
                // Cancel closes with false without running validation.
                if (cmdClose == null)
                    cmdClose = new RelayCommand(() => { OnCloseRequest(false); });
                return cmdClose;
            }
        }

        public RelayCommand HotFolderBrowseCommand
        {
          get
          {
            if (hotFolderBrowseCommand == null)

              hotFolderBrowseCommand = new RelayCommand(
                () =>
                {
                  {
                    // A Windows Forms folder dialog, so DialogResult here is the Windows Forms
                    // enum. Only OK replaces DestPattern, so cancelling keeps the previous folder.
                    var dlg = new FolderBrowserDialog
                    {
                      Description = "Wybierz hotfolder dla produktu",
                      ShowNewFolderButton = true
                    };

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                      DestPattern = dlg.SelectedPath;
                    }
                  }
                });
            return hotFolderBrowseCommand;
          }
        }

        #region Localization

        /// <summary>
        /// Each caption is looked up again on every read, under the CustomFormatViewModel key
        /// prefix.
        /// </summary>
        public string FormatNameString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.FormatNameString"); }
        }

        public string FormatSizeString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.FormatSizeString"); }
        }

        public string DpiString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.DpiString"); }
        }

        public string OkButtonString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.OkButtonString"); }
        }

        public string CancelButtonString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.CancelButtonString"); }
        }

        public string OpenButtonString
        {
          get { return LocalizationStrings.GetValue("CustomFormatViewModel.OpenButtonString"); }
        }

        public string DestinationPathString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.DestinationPathString"); }
        }

        public string FormatSizeValueGreaterString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.FormatSizeValueGreaterString"); }
        }

        public string FormatSizeValueSmallerString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.FormatSizeValueSmallerString"); }
        }

        public string DpiValueGreaterString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.DpiValueGreaterString"); }
        }

        public string FormatNameNeedValueString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.FormatNameNeedValueString"); }
        }

        public string DefineCustomFormatString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.DefineCustomFormatString"); }
        }

        public string DimensionsString
        {
            get { return LocalizationStrings.GetValue("CustomFormatViewModel.DimensionsString"); }
        }

        #endregion Localization
    }
}
