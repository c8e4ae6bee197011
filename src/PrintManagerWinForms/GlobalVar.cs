using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrintManager
{
    /// <summary>
    /// Values shared by the main window, the parsers and the forms; set by code, none from the settings file.
    /// </summary>
    public static class GlobalVar
    {
        //打印队列
        public static List<FileInfolClass> FileInfoList = new List<FileInfolClass>();

        //提示字符串，由 FrmMain.IsShowEnglish 设置
        public static string m_EString1, m_EString2, m_EString3, m_EString4, m_EString5, m_EString6, m_EString7, m_EString8, m_EString9, m_EString10;
        public static string m_EString11, m_EString12, m_EString13, m_EString14, m_EString15, m_EString16, m_EString17, m_EString18, m_EString19, m_EString20;
        public static string m_EString21, m_EString22, m_EString23, m_EString24, m_EString25, m_EString26, m_EString27, m_EString28, m_EString29, m_EString30;
        public static string m_EString31, m_EString32, m_EString33, m_EString34, m_EString35, m_EString36, m_EString37, m_EString38, m_EString39, m_EString40;
        public static string m_EString41, m_EString42, m_EString42_1, m_EString43, m_EString44, m_EString45, m_EString46, m_EString47, m_EString48, m_EString49, m_EString50;
        public static string m_EString51, m_EString52, m_EString53, m_EString54, m_EString55, m_EString56, m_EString57, m_EString58, m_EString59, m_EString60;
        public static string m_EString61, m_EString62, m_EString63, m_EString64, m_EString65, m_EString66, m_EString67, m_EString68, m_EString69, m_EString70;
        public static string m_EString71, m_EString72, m_EString73, m_EString74;

        //预览与打印进度
        public static float MachinePrintProportion;
        public static int PrintFileWidth;
        public static int PrintFileHeight;
        public static int PrintRotateType;
        public static bool SetBeginLineStatus;
        public static bool SetEndLineStatus;
        public static bool ShowLineStatus;
        public static bool ShowRatioLine = true;
        public static bool blnDraw;
        //模拟打印（Ctrl+Alt+M）
        public static bool simulateTest;

        //参数文件所在目录（以分隔符结尾）与文件名
        public static string m_sFilePath = AppDomain.CurrentDomain.BaseDirectory;
        public static string m_sSystemParameterFileName = "SystemParam.xml";

        //版本信息（Version Information.txt 前6行）
        public static string m_strVersionText1, m_strVersionText2, m_strVersionText3, m_strVersionText4, m_strVersionText5, m_strVersionText6;

        //分段位图：宽度在读取参数后按纸宽计算，高度为每段最大像素高
        public static int m_width;
        public static int m_height = 1200;
        public static Bitmap m_bitmapTemp;
        public static byte[] m_byteTemp;
        public static byte[] m_byteText;

        /// <summary>
        /// 分段位图宽度：纸宽像素（打印宽度不超过纸宽）加边距; made at the start, and anew when a wider paper needs it.
        /// </summary>
        public static void FitStripBitmap()
        {
            int width = (int)(SystemParam.m_nPaperWidth * SystemParam.m_nPrintDPIX / 25.4) + 100;
            if (m_bitmapTemp == null || width > m_width)
            {
                m_width = width;
                m_bitmapTemp = new Bitmap(m_width, m_height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
        }
    }

    /// <summary>
    /// The queue lock, the two folder-source names and the progress picture of the file list.
    /// </summary>
    public static class MyCommonClass
    {
        public static object listlocker = new object();
        public static string AutoFileName;
        public static string HandFileName;

        /// <summary>
        /// Draws a progress bar for the percent (0..100) shown in the list's ratio column.
        /// </summary>
        public static Image CreatProgessImage(float percent)
        {
            Bitmap bmp = new Bitmap(100, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.LimeGreen, 0, 0, Math.Max(0f, Math.Min(100f, percent)), 16);
                g.DrawRectangle(Pens.Gray, 0, 0, 99, 15);
                g.DrawString(percent.ToString("0") + "%", SystemFonts.DefaultFont, Brushes.Black, 36, 1);
            }
            return bmp;
        }
    }
}
