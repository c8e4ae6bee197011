using System;
using System.Drawing;

namespace PrintManager.HelperClasses
{
    class DemoDrawer
    {
        public static void Draw(Graphics g)
        {
            g.DrawLine(new Pen(new SolidBrush(Color.Red)), 0,0, 595,595);
            string str = "Sample User";
            Font fnt = new Font("Arial", 18);
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 0));
            str = Environment.MachineName.ToString();
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 42));
            str = "203.0.113.10";
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 84));
            str = "00:00:5E:00:53:01";
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 126));
            str = "user0001";
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 168));
            str = "20-09-2021";
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 210));
            str = "15:27";
            g.DrawString(str, fnt, Brushes.Black, new PointF(0, 252));
            // x runs 0, 2, …, 594, which gives 298 bars spanning x 0 to 595.
            for (int x = 0; x < 596; x += 2)
            {                
                // The level is x·254/595 truncated: x = 300 gives 128.07, so 128, and the last
                // bar, x = 594, gives 253.
                int r = ToLevel(x * 254 / 595.0);
                int g1 = ToLevel(x * 254 / 595.0);
                int b1 = ToLevel(x * 254 / 595.0);                
                System.Drawing.Rectangle r1;
                r1 = new System.Drawing.Rectangle(x, 270, 2, 596);
                PointF point = new PointF(x, 10);
                // At the listed x positions the untruncated level is written at y 10, on top of
                // the first text line.
                if (x == 0) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                else if (x == 100) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                else if (x == 200) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                else if (x == 300) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                else if (x == 400) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                else if (x == 500) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                else if (x == 594) g.DrawString(((double)(x * 254 / 595.0)).ToString(), fnt, Brushes.Black, point);
                // All three channels are equal, so every bar is gray whatever order FromArgb
                // receives them in. Bars start at y 270 and are 596 tall.
                g.FillRectangle(new SolidBrush(Color.FromArgb(g1, r, b1)), r1);

            }

            int ToLevel(double value)
            {
                return (int)value;
            }
        }
        public static void Draw(Bitmap bmp)
        {
            // The Graphics is disposed after drawing, and the bitmap stays with the caller.
            Graphics g = Graphics.FromImage(bmp);
            Draw(g);
            g.Dispose();
        }
    }
}
