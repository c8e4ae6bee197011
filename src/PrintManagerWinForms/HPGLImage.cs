using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// 预览控件: draws the polylines of the selected file scaled to fit, with the ruler
    /// (GlobalVar.ShowRatioLine), the page lines (GlobalVar.ShowLineStatus), the progress line
    /// (GlobalVar.MachinePrintProportion) and the start/end marks of the selected file. In
    /// start/end mode a click sets FileInfolClass.BeginProportion/EndProportion, in % of the
    /// width shown, which is the print direction.
    /// </summary>
    public class HPGLImage : UserControl
    {
        /// <summary>
        /// 一条折线
        /// </summary>
        public class Line
        {
            public int PenWidth;
            public string ColorPen = "0,0,0";
            public List<PointF> Points = new List<PointF>();

            public void AddPoint(PointF point)
            {
                Points.Add(point);
            }

            public bool BeValid()
            {
                return Points.Count >= 2;
            }
        }

        List<Line> m_Lines = new List<Line>();
        RectangleF m_Bound;
        float m_Zoom = 1f;
        PointF m_Offset;
        Point m_DragStart;
        bool m_Drag;

        public HPGLImage()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ResizeRedraw = true;
        }

        public void SetHPGLImage(List<Line> lines)
        {
            m_Lines = lines == null ? new List<Line>() : lines.FindAll(l => l.BeValid());
            if (m_Lines.Count > 0)
            {
                float x1 = m_Lines.Min(l => l.Points.Min(p => p.X));
                float x2 = m_Lines.Max(l => l.Points.Max(p => p.X));
                float y1 = m_Lines.Min(l => l.Points.Min(p => p.Y));
                float y2 = m_Lines.Max(l => l.Points.Max(p => p.Y));
                m_Bound = new RectangleF(x1, y1, Math.Max(x2 - x1, 1), Math.Max(y2 - y1, 1));
            }
            setFullShowScale();
        }

        /// <summary>
        /// 全图显示: the drawing centred in the control at the current zoom
        /// </summary>
        public void FullShowF()
        {
            m_Offset = PointF.Empty;
            ShowBitmap();
        }

        public void setFullShowScale()
        {
            m_Zoom = 1f;
            m_Offset = PointF.Empty;
        }

        public void ScaleUp()
        {
            m_Zoom *= 1.25f;
            ShowBitmap();
        }

        public void ScaleDown()
        {
            m_Zoom /= 1.25f;
            ShowBitmap();
        }

        /// <summary>
        /// 清除打印进度
        /// </summary>
        public void ClearImage()
        {
            GlobalVar.MachinePrintProportion = 0;
            ShowBitmap();
        }

        public void ShowBitmap()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        // Scale from plotter units to pixels; the 40 pixels leave room for the ruler.
        float Scale()
        {
            return Math.Min((Width - 40f) / m_Bound.Width, (Height - 40f) / m_Bound.Height) * m_Zoom;
        }

        // Plotter Y points up, the screen's down.
        PointF ToScreen(PointF p)
        {
            float s = Scale();
            return new PointF(Width / 2f + m_Offset.X + (p.X - m_Bound.X - m_Bound.Width / 2) * s,
                              Height / 2f + m_Offset.Y - (p.Y - m_Bound.Y - m_Bound.Height / 2) * s);
        }

        FileInfolClass SelectedFile()
        {
            int index = MianParam.frmMain == null ? -1 : MianParam.frmMain.GetSelectRowIndex();
            return index >= 0 && index < GlobalVar.FileInfoList.Count ? GlobalVar.FileInfoList[index] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Lines.Count == 0 || Width <= 40 || Height <= 40)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Line line in m_Lines)
            {
                string[] rgb = (line.ColorPen ?? "0,0,0").Split(',');
                Color color = rgb.Length == 3 ? Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2])) : Color.Black;
                using (Pen pen = new Pen(color))
                {
                    g.DrawLines(pen, line.Points.Select(ToScreen).ToArray());
                }
            }
            PointF lt = ToScreen(new PointF(m_Bound.Left, m_Bound.Bottom));
            PointF rb = ToScreen(new PointF(m_Bound.Right, m_Bound.Top));
            float w = rb.X - lt.X, h = rb.Y - lt.Y;
            // Millimetres shown: PrintFileHeight is the width across the screen, PrintFileWidth the height.
            float mmX = GlobalVar.PrintFileHeight > 0 ? GlobalVar.PrintFileHeight : 1;
            float mmY = GlobalVar.PrintFileWidth > 0 ? GlobalVar.PrintFileWidth : 1;
            if (GlobalVar.ShowLineStatus && SystemParam.m_nPaperWidth > 0)
            {
                using (Pen pen = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
                {
                    for (float mm = SystemParam.m_nPaperWidth; mm < mmY; mm += SystemParam.m_nPaperWidth)
                    {
                        float y = rb.Y - mm / mmY * h;
                        g.DrawLine(pen, lt.X, y, rb.X, y);
                    }
                }
            }
            if (GlobalVar.ShowRatioLine)
            {
                DrawRuler(g, lt, w, h, mmX, mmY);
            }
            FileInfolClass file = SelectedFile();
            if (file != null && (file.BeginProportion != 0 || file.EndProportion != 100))
            {
                g.DrawLine(Pens.Green, lt.X + file.BeginProportion / 100 * w, lt.Y, lt.X + file.BeginProportion / 100 * w, rb.Y);
                g.DrawLine(Pens.Red, lt.X + file.EndProportion / 100 * w, lt.Y, lt.X + file.EndProportion / 100 * w, rb.Y);
            }
            if (GlobalVar.MachinePrintProportion > 0)
            {
                float x = lt.X + Math.Min(GlobalVar.MachinePrintProportion, 100) / 100 * w;
                using (Pen pen = new Pen(Color.OrangeRed, 2))
                {
                    g.DrawLine(pen, x, lt.Y, x, rb.Y);
                }
            }
            if (GlobalVar.SetBeginLineStatus || GlobalVar.SetEndLineStatus)
            {
                g.DrawString(GlobalVar.m_EString49, Font, Brushes.DarkRed, 2, Height - Font.Height - 2);
            }
        }

        void DrawRuler(Graphics g, PointF lt, float w, float h, float mmX, float mmY)
        {
            // A tick every step mm, chosen so that ticks are at least 40 pixels apart.
            float step = 1;
            while (step * w / mmX < 40)
            {
                step *= step.ToString().StartsWith("2") ? 2.5f : 2;
            }
            for (float mm = 0; mm <= mmX; mm += step)
            {
                float x = lt.X + mm / mmX * w;
                g.DrawLine(Pens.Gray, x, lt.Y - 6, x, lt.Y);
                g.DrawString(mm.ToString(), Font, Brushes.Gray, x, lt.Y - 6 - Font.Height);
            }
            for (float mm = 0; mm <= mmY; mm += step)
            {
                float y = lt.Y + h - mm / mmY * h;
                g.DrawLine(Pens.Gray, lt.X - 6, y, lt.X, y);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_Lines.Count == 0)
            {
                return;
            }
            if (!GlobalVar.SetBeginLineStatus && !GlobalVar.SetEndLineStatus)
            {
                m_Drag = true;
                m_DragStart = e.Location;
                return;
            }
            FileInfolClass file = SelectedFile();
            if (file == null)
            {
                return;
            }
            PointF lt = ToScreen(new PointF(m_Bound.Left, m_Bound.Bottom));
            PointF rb = ToScreen(new PointF(m_Bound.Right, m_Bound.Top));
            float proportion = Math.Max(0, Math.Min(100, (e.X - lt.X) * 100 / (rb.X - lt.X)));
            if ((GlobalVar.SetBeginLineStatus && proportion >= file.EndProportion) || (GlobalVar.SetEndLineStatus && proportion <= file.BeginProportion))
            {
                MessageBox.Show(GlobalVar.m_EString64);
                return;
            }
            string place = Math.Round(proportion * GlobalVar.PrintFileHeight / 100) + "mm";
            if (GlobalVar.SetBeginLineStatus)
            {
                file.BeginProportion = proportion;
                file.Beginplace = place;
                MianParam.frmMain.SetSelectRowCell("Column_BeginPlace", place);
            }
            else
            {
                file.EndProportion = proportion;
                file.Endplace = place;
                MianParam.frmMain.SetSelectRowCell("Column_EndPlace", place);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_Drag)
            {
                m_Offset = new PointF(m_Offset.X + e.X - m_DragStart.X, m_Offset.Y + e.Y - m_DragStart.Y);
                m_DragStart = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Drag = false;
        }
    }
}
