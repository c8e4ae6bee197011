using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using PrintManager;
using Xunit;

namespace PrintManagerWinForms.Tests
{
    // HPGL parsing, measuring and rasterising rules of HPGLReaderDemo / PLTAnalysisClass.
    [Collection("PrintManager static state")]
    public class ParsingTests
    {
        const string Square = "IN;SP1;PU0,0;PD4000,0,4000,4000,0,4000,0,0;PU1000,1000;PD3000,3000;";

        static string Write(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "plt_" + Guid.NewGuid().ToString("N") + ".plt");
            File.WriteAllText(path, text);
            return path;
        }

        static ResustPLTDataShow Show(string text, int rotate = 0)
        {
            List<HPGLPoint> saved = new List<HPGLPoint>();
            double rate = 0;
            return HPGLReaderDemo.PLTReaderShow(new FileInfolClass() { FileName = Write(text), RotateCount = rotate }, ref saved, ref rate, false, true);
        }

        static string Size(ResustPLTDataShow r)
        {
            return r == null ? "null" : r.RealWidth + "x" + r.RealHeight;
        }

        [Fact]
        public void Commands_and_units_give_the_size_in_millimetres()
        {
            ResustPLTDataShow square = Show(Square);
            Assert.Equal("100x100", Size(square));
            // PU starts a polyline, PD extends it
            Assert.Equal(2, square.OriLines.Count);
            Assert.Equal(new[] { new PointF(0, 0), new PointF(4000, 0), new PointF(4000, 4000), new PointF(0, 4000), new PointF(0, 0) }, square.OriLines[0].Points);
            // IP with 1016 switches the unit from 0.025 mm to 0.0254 mm
            Assert.Equal("102x102", Size(Show("IN;IP0,0,1016,1016;SP1;PU0,0;PD4000,0,4000,4000,0,4000,0,0;")));
            // PG puts the next page to the right of the last
            Assert.Equal("200x100", Size(Show(Square + "PG;" + Square)));
            // PR (relative) moves are not supported: nothing to draw
            Assert.Null(Show("IN;SP1;PU0,0;PR4000,0,0,4000;"));
            // Decimal coordinates are read with a point whatever the machine's culture: 4000.7 is 4000
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("100x100", Size(Show("IN;SP1;PU0,0;PD4000.7,0,4000.7,4000,0,4000,0,0;")));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void A_quarter_turn_swaps_width_and_height()
        {
            const string rect = "IN;SP1;PU0,0;PD8000,0,8000,2000,0,2000,0,0;";
            Assert.Equal("200x50", Size(Show(rect)));
            ResustPLTDataShow turned = Show(rect, 1);
            Assert.Equal("50x200", Size(turned));
            Assert.Equal(2000, turned.OriLines[0].Points.Max(p => p.X) - turned.OriLines[0].Points.Min(p => p.X));
            // The 180-degree turn is kept in the copy that a later rotation of the preview starts from
            SystemParam.m_bRotate180Enabe = true;
            try
            {
                List<HPGLPoint> saved = new List<HPGLPoint>();
                double rate = 0;
                FileInfolClass file = new FileInfolClass() { FileName = Write("IN;SP1;PU0,0;PD8000,0,8000,2000;") };
                ResustPLTDataShow first = HPGLReaderDemo.PLTReaderShow(file, ref saved, ref rate, false, true);
                Assert.Equal(first.OriLines[0].Points, HPGLReaderDemo.PLTRorateShow(saved, rate, file).OriLines[0].Points);
            }
            finally
            {
                SystemParam.m_bRotate180Enabe = false;
            }
        }

        [Fact]
        public void Print_data_is_in_pixels_split_into_strips_pages_and_trimmed()
        {
            int height = GlobalVar.m_height, paper = SystemParam.m_nPaperWidth;
            try
            {
                string file = Write(Square);
                // 100 mm at 300 dpi, plus a 10 pixel margin
                ResustPLTDataPrint whole = HPGLReaderDemo.PLTReaderPrint(new FileInfolClass() { FileName = file });
                Assert.Equal(1191, whole.PixelWidth);
                Assert.Equal(1191, whole.PixelHeight);
                Assert.Equal(0, whole.HPGLPointList.Max(p => p.Order));
                // Strips are at most GlobalVar.m_height lines
                GlobalVar.m_height = 500;
                ResustPLTDataPrint strips = HPGLReaderDemo.PLTReaderPrint(new FileInfolClass() { FileName = file });
                Assert.Equal(500, strips.BranchHeight);
                Assert.Equal(2, strips.HPGLPointList.Max(p => p.Order));
                GlobalVar.m_height = height;
                // Start and end marks trim the print length
                ResustPLTDataPrint half = HPGLReaderDemo.PLTReaderPrint(new FileInfolClass() { FileName = file, BeginProportion = 25, EndProportion = 75 });
                Assert.Equal(1191, half.PixelWidth);
                Assert.Equal(601, half.PixelHeight);
                // A drawing wider than the paper is cut into pages laid one after another
                SystemParam.m_nPaperWidth = 50;
                ResustPLTDataPrint pages = HPGLReaderDemo.PLTReaderPrint(new FileInfolClass() { FileName = file });
                Assert.Equal(601, pages.PixelWidth);
                Assert.True(pages.PixelHeight > 2 * 1191);
            }
            finally
            {
                GlobalVar.m_height = height;
                SystemParam.m_nPaperWidth = paper;
            }
        }

        [Fact]
        public void A_strip_is_rasterised_with_one_byte_per_pixel()
        {
            GlobalVar.m_width = 2000;
            GlobalVar.m_bitmapTemp = new Bitmap(GlobalVar.m_width, GlobalVar.m_height, PixelFormat.Format24bppRgb);
            ResustPLTDataPrint print = HPGLReaderDemo.PLTReaderPrint(new FileInfolClass() { FileName = Write(Square) });
            byte[,] data = null;
            HPGLReaderDemo.PrintingNewMono("square", "", print.HPGLPointList, print.PixelWidth, print.PixelHeight, 0, print.BranchHeight, 0, ref data);
            // 10 blank lines lead the strip
            Assert.Equal(1191, data.GetLength(0));
            Assert.Equal(1201, data.GetLength(1));
            Func<int, int[]> ink = y => Enumerable.Range(0, data.GetLength(0)).Where(x => data[x, y] != 0).ToArray();
            // the two sides 100 mm apart and the diagonal half way between
            Assert.Equal(new[] { 0, 590, 591, 1181 }, ink(600));
            Assert.Equal(1182, ink(1191).Length);
        }

        [Fact]
        public void Merged_files_are_written_and_read_back_as_points()
        {
            string merged = Path.Combine(Path.GetTempPath(), "merge_" + Guid.NewGuid().ToString("N") + ".plt");
            HPGLReaderDemo.MergePltFile(new List<string>() { Write(Square), Write(Square) }, merged);
            Assert.StartsWith("MergeImage Type", File.ReadAllLines(merged)[0]);
            // two 100 mm squares, 400 units (10 mm) apart
            Assert.Equal("210x100", Size(Show(File.ReadAllText(merged))));
            HPGLReaderDemo.MergePltFile2(new List<FileInfolClass>() { new FileInfolClass() { FileName = Write(Square) }, new FileInfolClass() { FileName = Write(Square) } }, merged + "2");
            Assert.Equal("100x210", Size(Show(File.ReadAllText(merged + "2"))));
        }
    }
}
