using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using Mask = MelnoLia.PngMask.PngMask;

namespace MelnoLia.Tests
{
    public class PngMaskTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pngmask-" + Guid.NewGuid().ToString("N"));

        public PngMaskTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            SettingsConfiguration.Instance.MultiThreadingAllowParsing = false;
            Directory.Delete(dir, true);
        }

        /// <summary>White shapes on black, saved as PNG.</summary>
        private string maskFile(int width, int height, Action<Graphics> draw)
        {
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    draw(g);
                }
                bmp.Save(path);
            }
            return path;
        }

        private static string bounds(Mask mask)
        {
            return string.Join(" ", mask.Fields.Select(f => f.FieldId + ":" + f.Left + "," + f.Top + "-" + f.Right + "," + f.Bottom));
        }

        [Fact]
        public void LoadedMaskIsNumberedAndSavedMaskLoadsTheSame()
        {
            string path = maskFile(200, 120, g =>
            {
                g.FillRectangle(Brushes.White, 10, 10, 60, 80);
                g.FillRectangle(Brushes.White, 100, 20, 50, 50);
            });
            var mask = new Mask(path);
            Assert.Equal(2, mask.LastValueId);
            Assert.Equal("1:10,10-69,89 2:100,20-149,69", bounds(mask));

            string saved = Path.Combine(dir, "saved.png");
            mask.SaveToFile(saved);
            Assert.Equal(bounds(mask), bounds(new Mask(saved)));
        }

        [Fact]
        public void OneBitMaskGivesTheFieldsOfItsRgbCopy()
        {
            // Data/OneBitMask.png: ImageMagick's one-bit grayscale PNG of these two white rectangles
            string rgb = maskFile(200, 150, g =>
            {
                g.FillRectangle(Brushes.White, 10, 10, 71, 71);
                g.FillRectangle(Brushes.White, 120, 30, 61, 91);
            });
            var mask = new Mask(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "OneBitMask.png"));
            Assert.Equal(2, mask.LastValueId);
            Assert.Equal(bounds(new Mask(rgb)), bounds(mask));
        }

        [Fact]
        public void AreasOnTheImageEdgesAreFound()
        {
            string path = maskFile(100, 80, g =>
            {
                g.FillRectangle(Brushes.White, 0, 0, 30, 30);
                g.FillRectangle(Brushes.White, 70, 50, 30, 30);
            });
            Assert.Equal("1:0,0-29,29 2:70,50-99,79", bounds(new Mask(path)));
        }

        [Fact]
        public void ShapesWhoseArmsMeetLowerDownAreOneField()
        {
            string path = maskFile(120, 100, g =>
            {
                g.FillRectangle(Brushes.White, 10, 10, 25, 60);   // left arm
                g.FillRectangle(Brushes.White, 80, 10, 25, 60);   // right arm
                g.FillRectangle(Brushes.White, 10, 70, 95, 20);   // joining bar
                g.FillEllipse(Brushes.White, 40, 5, 30, 30);      // a round one on its own
            });
            // Fields are numbered by their first pixel in reading order.
            Assert.Equal("1:40,5-69,34 2:10,10-104,89", bounds(new Mask(path)));
        }

        [Fact]
        public void AreasTouchingOnlyAtACornerAreOneField()
        {
            string path = maskFile(100, 100, g =>
            {
                g.FillRectangle(Brushes.White, 30, 0, 30, 30);
                g.FillRectangle(Brushes.White, 0, 30, 30, 30);
            });
            Assert.Equal("1:0,0-59,59", bounds(new Mask(path)));
        }

        [Fact]
        public void TooSmallAreasAreDroppedAndLeftOutOfTheSavedMask()
        {
            string path = maskFile(100, 100, g =>
            {
                g.FillRectangle(Brushes.White, 10, 10, 20, 20);   // just big enough
                g.FillRectangle(Brushes.White, 50, 10, 19, 40);   // one pixel too narrow
            });
            var mask = new Mask(path);
            Assert.Equal("1:10,10-29,29", bounds(mask));
            string saved = Path.Combine(dir, "saved.png");
            mask.SaveToFile(saved);
            using (var bmp = new Bitmap(saved))
            {
                Assert.Equal(255, bmp.GetPixel(15, 15).R);
                Assert.Equal(0, bmp.GetPixel(55, 15).R);
            }
        }

        [Fact]
        public void ManyAreasOnAWideMaskAreAllCounted()
        {
            string path = maskFile(1300, 100, g =>
            {
                for (int i = 0; i < 25; i++)
                    g.FillRectangle(Brushes.White, 10 + i * 50, 10, 30, 30);
            });
            var mask = new Mask(path);
            Assert.Equal(25, mask.LastValueId);
            Assert.Equal("25:1210,10-1239,39", bounds(mask).Split(' ').Last());
            // The preview colours more fields than its colour table has entries.
            mask.GetPreview().Dispose();
        }

        [Fact]
        public void ParsingInBandsGivesTheSameFields()
        {
            string path = maskFile(150, 240, g =>
            {
                g.FillRectangle(Brushes.White, 10, 10, 40, 220);
                g.FillEllipse(Brushes.White, 60, 30, 80, 180);
                g.FillRectangle(Brushes.White, 60, 5, 80, 22);
            });
            string sequential = bounds(new Mask(path));
            SettingsConfiguration.Instance.MultiThreadingAllowParsing = true;
            SettingsConfiguration.Instance.NumOfThreadsForParsing = 7;
            Assert.Equal(sequential, bounds(new Mask(path)));
        }

        [Fact]
        public void PreviewPaintsTheBackgroundAndKeepsTheFields()
        {
            var mask = new Mask(maskFile(80, 60, g => g.FillRectangle(Brushes.White, 20, 10, 40, 40)));
            using (Bitmap preview = mask.GetPreview())
            {
                mask.PaintBackground(preview, Color.FromArgb(255, 180, 180, 180));
                Assert.Equal(Color.FromArgb(255, 180, 180, 180), preview.GetPixel(5, 5));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), preview.GetPixel(22, 12));
            }
        }
    }
}
