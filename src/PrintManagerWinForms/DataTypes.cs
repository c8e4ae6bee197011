using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace PrintManager
{
    /// <summary>
    /// One point of a parsed HPGL drawing: plotter units after parsing, pixels once scaled for print.
    /// </summary>
    public class HPGLPoint
    {
        public int X;
        public int Y;
        public bool IsPenUp;
        public bool IsPenDown;
        public bool IsDash;
        public bool IsFilter;
        //SP笔号，决定颜色
        public int PenWidth;
        public int PenWidth_L;
        //分段序号
        public int Order;
        public string ColorString = "0,0,0";
    }

    /// <summary>
    /// One entry of the print queue, shown as one row of the file list.
    /// </summary>
    public class FileInfolClass
    {
        public string FileName;
        public string FileFrom;
        public string FileStatus;
        public string FileNumAndNumCount;
        public string Beginplace = "0mm";
        public string Endplace = "0mm";
        public string FileWidthAndHeight;
        public int FileIndex;
        public DateTime FileModifyTime;
        public Image PressImgRatio;
        public bool IsPaginate;
        public bool IsPrintNow;
        public int RotateCount;
        //打印起点与终点，占图长的百分比
        public float BeginProportion = 0;
        public float EndProportion = 100;
        public float MachinePrintProportion;
    }

    /// <summary>
    /// The job being printed.
    /// </summary>
    public class PrintDataInfo
    {
        public string PrintPath;
        public int CurrentPaintcount;
        public bool IsAutoPrint;
        public int Index;
        public FileInfolClass m_FileInfolClass;
        public int PaintCount;
        public int AddHeadSize;
    }

    /// <summary>
    /// Which part of a queue row PrintStatusChange refreshes.
    /// </summary>
    public enum FresheningType
    {
        Status,
        Ratio,
        RatioLine,
        PaintIndex
    }

    /// <summary>
    /// Preview result of HPGLReaderDemo: size in mm and the polylines to draw.
    /// </summary>
    public class ResustPLTDataShow
    {
        public int RealWidth;
        public int RealHeight;
        public List<HPGLImage.Line> OriLines;
        public List<HPGLImage.Line> SubLines;
    }

    /// <summary>
    /// Print result of HPGLReaderDemo: size in mm, points in pixels and the strip height.
    /// </summary>
    public class ResustPLTDataPrint
    {
        public int RealWidth;
        public int RealHeight;
        public List<HPGLPoint> HPGLPointList;
        public int PixelWidth;
        public int PixelHeight;
        public int BranchHeight;
    }

    /// <summary>
    /// A watcher event handed to a worker thread.
    /// </summary>
    public class FileTest
    {
        public object Sender;
        public FileSystemEventArgs E;
    }

    /// <summary>
    /// Jog commands of Print_PaperMotorMove; the value goes to the device.
    /// </summary>
    public enum PaperEnumMoveCommand
    {
        paper_up,
        paper_down,
        paper_left,
        paper_right,
        paper_stop,
        paper_reset
    }

    /// <summary>
    /// Called by the device library with the machine IP it found (Print_SetAutoIP).
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void SetIPFun(string ip);
}
