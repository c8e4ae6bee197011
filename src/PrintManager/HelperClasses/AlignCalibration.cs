/*
 * Renders an alignment test pattern for each path of a print format and sends it either to a PDF
 * file or to the format's printer. PrintCalibrationPage picks the resolution, creates one bitmap
 * per path and passes it to drawCalibrationPage. drawCalibrationPage first recreates the shared
 * static pen and fonts, then draws a caption, a short ruler and two pairs of "LLLLLL"/"LL"
 * strings, each framed by a rectangle whose position and width follow the given adjustments. Test
 * runs the same path with fixed adjustments on the current price tag format.
 */
using System;
using System.IO;
using System.Linq;
using MelnoLia.Settings;
using MelnoLia.Units;
using PrintManager.Config;
using PrintManager.Model;
using PrintManager.Print.Devices;
using System.Drawing;
using NLog;
using NLog.Config;
using NLog.Targets;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// In our registration desk we have Epson TM-m30 printers that has inconsistent alignment.
    /// This class is used to print calibration page.
    /// </summary>
    public static class AlignCalibration
    {
        /// <summary>
        /// Shared drawing tools that stay null until initialize runs; drawCalibrationPage calls it
        /// before any drawing.
        /// </summary>
        static Pen pen = null;
        static Font fontSmall = null;
        static Font fontLarge = null;
        static Font fontDetails = null;

        const float startX = 2.5f;
        const float startY = 15;
        const float cmHeight = 110 / 2.54153f;

        private static void initialize()
        {
            pen = new Pen(Color.Black, 1);
            // Sizes are given as fractions of an inch and turned into points at 72 points per
            // inch, so 0.25 * 72 gives an 18 pt font.
            fontSmall = new Font("Consolas", 0.15f * 72.0f);
            fontLarge = new Font("Consolas", 0.25f * 72.0f);
            fontDetails = new Font("Consolas", 0.35f * 72.0f);
        }
               
        private static void drawCalibrationPage(Graphics gr, decimal dpi, string description, UnitPoint positionAdjustment, UnitPoint sizeAdjustment)
        {
            initialize();

            gr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // Horizontal start in pixels: with dpi 200 and an X adjustment of 0.1, (2.5 + 0.2 +
            // 0.1) * 200 = 560.
            int offsetX = (int)((AlignCalibration.startX + 0.2 + positionAdjustment.X) * (double)dpi);
            int offsetY = (int)(startY * (double)dpi);
            UnitRectangle ur;

            // description
            gr.DrawString(description, AlignCalibration.fontDetails, Brushes.Black, (float)offsetX, offsetY);

            // Ruler
            offsetY += 35;
            // The ruler starts at the X adjustment alone, without startX, and spans exactly one
            // unit: at dpi 200 with adjustment 0.1 it runs from 20 to 220 pixels. The 35 added
            // just above is in pixels, not units.
            gr.DrawLine(pen, (float)(int)(positionAdjustment.X * (double)dpi), offsetY, (float)(int)((1.0 +positionAdjustment.X) * (double)dpi), offsetY);

            //long long distance
            offsetY = (int)(cmHeight * (double)dpi);
            // Each string is followed by a rectangle at the same x and y, so the printed length
            // can be compared with the frame. The frame width is 6.0 (or 2.0 for "LL") plus the X
            // size adjustment, divided by dpi. Its height is the font height divided by dpi.
            gr.DrawString(@"LLLLLL", AlignCalibration.fontLarge, Brushes.Black, (float)offsetX, offsetY);
            // Rectangle x is taken from offsetX, which already contains the position
            // adjustment.
            ur = new UnitRectangle(new UnitPoint((UnitValue)((double)offsetX / (double)dpi),  new UnitValue(cmHeight)), new UnitPoint((UnitValue)((6.0 + sizeAdjustment.X) / (double)dpi),((UnitValue)((double)AlignCalibration.fontLarge.Height / (double)dpi))));
            // The frame is drawn one pixel below its computed top.
            gr.DrawRectangle(pen, ur.X.ToPixels(dpi), ur.Y.ToPixels(dpi) + 1, ur.Width.ToPixels(dpi), ur.Height.ToPixels(dpi));
            // short long distance
            offsetY = (int)((cmHeight + 1) * (double)dpi);
            gr.DrawString("LL", AlignCalibration.fontLarge, Brushes.Black, (float)offsetX, offsetY);
            ur = new UnitRectangle(new UnitPoint((UnitValue)((double)offsetX / (double)dpi), ((UnitValue)cmHeight + 1.0)), new UnitPoint((UnitValue)((2.0 + sizeAdjustment.X) / (double)dpi), (UnitValue)((double)fontLarge.Height) / (UnitValue)dpi));
            gr.DrawRectangle(pen, ur.X.ToPixels(dpi), ur.Y.ToPixels(dpi) + 1, ur.Width.ToPixels(dpi), ur.Height.ToPixels(dpi));

            // Second segment
            // Long sl
            offsetY = (int)((cmHeight * 2 + 0.3) * (double)dpi);
            // The rectangle top for this second pair comes from offsetY divided by dpi. It
            // therefore starts from the truncated pixel position rather than from the unit value
            // used for the first pair.
            gr.DrawString("LLLLLL", AlignCalibration.fontLarge, Brushes.Black, (float)offsetX, offsetY);
            ur = new UnitRectangle(new UnitPoint((UnitValue)((double)offsetX / (double)dpi), (UnitValue)((double)offsetY / (double)dpi)), new UnitPoint((UnitValue)((6.0 + sizeAdjustment.X) / (double)dpi), (UnitValue)((double)fontLarge.Height) / (UnitValue)dpi));
            gr.DrawRectangle(pen, ur.X.ToPixels(dpi), ur.Y.ToPixels(dpi) + 1, ur.Width.ToPixels(dpi), ur.Height.ToPixels(dpi));
            // Short sl
            offsetY = (int)((cmHeight * 2 + 1.3) * (double)dpi);
            gr.DrawString("LL", AlignCalibration.fontLarge, Brushes.Black, (float)offsetX, offsetY);
            ur = new UnitRectangle(new UnitPoint((UnitValue)((double)offsetX / (double)dpi), (UnitValue)((double)offsetY / (double)dpi)), new UnitPoint((UnitValue)((2.0 + sizeAdjustment.X) / (double)dpi), (UnitValue)((double)fontLarge.Height) / (UnitValue)dpi));
            gr.DrawRectangle(pen, ur.X.ToPixels(dpi), ur.Y.ToPixels(dpi) + 1, ur.Width.ToPixels(dpi), ur.Height.ToPixels(dpi));

            int toPixels(decimal value)
            {
                return (int)((value) * dpi);
            }

            decimal fromPixels(int value)
            {
                return (decimal)((value) / dpi);
            }
        }

        /// <summary>
        /// Each path of the format gets its own bitmap and its own PDF file or print job.
        /// positionAdjustment shifts the pattern, and the X part of sizeAdjustment changes the
        /// frame widths.
        /// </summary>
        public static void PrintCalibrationPage(FormatCfg formatCfg, UnitPoint positionAdjustment, UnitPoint sizeAdjustment)
        {
            var printFormat = formatCfg.GetPrintFormat(false);
            // The calibration resolution replaces the format's own resolution only while
            // USE_ALIGN_CALIBRATION is on.
            var dpi = PrintManager.Config.Settings.Default.USE_ALIGN_CALIBRATION == true ? PrintManager.Config.Settings.Default.ALIGN_CALIBRATION_DPI: printFormat.Dpi;
            
            foreach (var path in printFormat.Paths)
            {
                // The bitmap matches the path's width and height at the chosen resolution.
                Image img = new Bitmap((int)(path.Width.ToFloatPixels(dpi)), (int)(path.Height.ToFloatPixels(dpi)));
                using (Graphics gr = Graphics.FromImage(img))
                {
                    // With the ruler option the bitmap gets a solid background; otherwise a new
                    // bitmap keeps its default transparent pixels.
                    if(PrintManager.Config.Settings.Default.ALIGN_CALIBRATION_RULER == true)
                        gr.Clear(Color.AntiqueWhite);

                    string description = "AlignCalibration";
                    drawCalibrationPage(gr, (decimal)dpi, description, positionAdjustment, sizeAdjustment);
                }

                if (PrintManager.Config.Settings.Default.ALIGN_CALIBRATION_PDF == true)
                {
                    string folderPath = ProgramSettingsManager.GetPrintFolders().OutputFolder;

                    // The name carries a timestamp down to milliseconds before the fixed suffix.
                    string baseFileName = $"{DateTime.Now:yyyy-MM-dd_HH-mm-ss-fff}_AlignCalibration.pdf".GetFileNameBasedOnDateForEasySorting();
                    string fileName = Path.Combine(folderPath, baseFileName) ;
                    
                    string previewFileNameInFileSystem = baseFileName.GetLocalPreviewFileName();

                    string jpgRelativeFilePath = previewFileNameInFileSystem.GetWebPreviewPathByFileName();
                    
                    float scalefactor = 0.4f;

                    // The page size is read from the current price tag format setting. The page
                    // count is the number of paths, and the preview is written at 0.4 scale to the
                    // web preview path derived from the local preview name.
                    PrintHelper.SaveToPDFPrinter(img, fileName, (PageSize) ProgramSettingsManager.Instance.CurrentPricetagFormatCfg.PageSize, printFormat.Paths.Length, true, jpgRelativeFilePath, scalefactor );

                    // A negative stored sequence restarts at zero before the increment, so -3
                    // becomes 1 while 4 becomes 5.
                    int seq = Math.Max(0, Settings.Default.PDfPrinterRecentNameSequence);
                    seq++;
                    Settings.Default.PDfPrinterRecentNameSequence = seq;
                }
                else
                {
                    var printVisual = new PrintFormatUserControl();
                    printVisual.SetImage(img);

                    String title = "PriceTag";
                    System.Windows.Controls.PrintDialog dialog = new System.Windows.Controls.PrintDialog();

                    // The printer is found by the format's printer name, and the control wrapping
                    // the bitmap is printed on its queue under the title "PriceTag".
                    IDevice device = DevicesControler.Instance.GetDiviceByName(printFormat.PrinterName);
                    dialog.PrintQueue = device.GetPrintQueue();
                    dialog.PrintVisual(printVisual, title);
                }
            }
        }
 
        public static void Test()
        {
            // Fixed offsets and size adjustments are applied to whatever price tag format is
            // current.
            Model.AlignCalibrationCfg acc = new Model.AlignCalibrationCfg(0.15M, 0.0M, 0.0245M, 0.0081M);
            Model.FormatCfg formatCfg = ProgramSettingsManager.Instance.CurrentPricetagFormatCfg;
            PrintCalibrationPage(formatCfg, new UnitPoint(acc.offsetX, acc.offsetY), new UnitPoint(acc.sizeAdjustmentX, acc.sizeAdjustmentY));
        }
    }
}
