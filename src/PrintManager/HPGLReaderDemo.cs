/*
 * Turns plotter point lists read from PLT files into on-screen outlines, print bands and byte
 * rasters, and merges several files into one output file. The public readers parse the points,
 * drop moves that draw nothing, expand dashed segments with DrawDottedLine2, and rotate and scale
 * the points by paper ratios. They can then mirror the points, trim them to a begin/end
 * percentage, lay them out as side-by-side pages with GetSubHPGLPoints, and finally tag every
 * point with a band number through GetHPGLPoints2 or GetHPGLPoints. The printing routines draw one
 * band at a time into the shared GlobalVar.m_bitmapTemp, read it back through its BMP bytes into
 * mono and RGB arrays, and attach cleaning strips and text built by PrintHead and
 * PathNameToBitmap. GlobalVar.m_bitmapTemp, m_byteTemp and m_byteText are shared buffers that each
 * call replaces or overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PrintManager
{
    /// <summary>
    /// Holds only static members. Every method works on lists or arrays passed in, or on the shared
    /// GlobalVar buffers, so calls keep no state in the class itself apart from the two constants
    /// below.
    /// </summary>
    public class HPGLReaderDemo
    {
        /// <summary>
        /// Channel level at or above which a BMP pixel counts as blank in GetTextByte,
        /// GetTextByteMono, BmpToData2, BmpToDataNew and BmpToDataNewMono. All three channels must
        /// reach 190, so antialiased grey edges darker than that in any channel are kept as ink.
        /// </summary>
        static int m_nyuzhi = 190;
        /// <summary>
        /// Budget divided by the bitmap width in GetByteHeight to get a band height in rows.
        /// 20971520 is 20 × 1024 × 1024, so a band 4000 pixels wide gets 5242 rows and one 1000
        /// wide gets 20971.
        /// </summary>
        static int Memory = 20971520;
        #region *** 解析PLT数据显示

        /// <summary>
        /// PLT文件解析（显示）
        /// </summary>
        /// <param name="m_FileInfolClass"></param>
        /// <param name="isShowPaginate"></param>
        /// <returns></returns>
        public static ResustPLTDataShow PLTReaderShow(FileInfolClass m_FileInfolClass, ref List<HPGLPoint> ShowHPGLPointTemp, ref double ShowVariationRate, bool isShowPaginate = false, bool isChangeShow = false)
        {
            // Parses the file and returns one of two results. With isChangeShow false, it returns
            // only the physical size. Otherwise it returns the outline as lines and, when paging
            // is shown, the laid-out page set with the size of that layout. DateTime1 is reset
            // after each log entry, so each timing entry covers only the step since the previous
            // one, while SubDateTime keeps the start for the total. A file with no content and any
            // exception both end in null, and the exception is logged first.
            var DateTime1 = DateTime.Now;
            var SubDateTime = DateTime.Now;
            #region *** 预备工作
            //给予打印机DPI参考值
            int printerDPI = SystemParam.m_nPrintDPI;
            //旋转方向
            int rotate = m_FileInfolClass.RotateCount % 4;
            // oriLines receives the whole drawing as polylines. subLines receives the paged
            // layout, but only when paging is displayed, and stays empty otherwise.
            List<HPGLImage.Line> oriLines = new List<HPGLImage.Line>();
            List<HPGLImage.Line> subLines = new List<HPGLImage.Line>();
            // hPGLPoints ends up holding the drawing in display orientation. hPGLPointsDevideTemp
            // holds a paper-scaled copy in the other quarter turn that feeds the page layout.
            // hPGLPointSub holds the layout that GetSubHPGLPoints returns.
            List<HPGLPoint> hPGLPoints = new List<HPGLPoint>();
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();
            List<HPGLPoint> hPGLPointsDevideTemp = new List<HPGLPoint>();
            List<HPGLPoint> hPGLPointSub = new List<HPGLPoint>();
            // The default of 25 stays in effect only if the parser leaves it alone. Every physical
            // size below is a coordinate span times VariationRate / 1000.
            double VariationRate = 25;
            // The parser fills this in. A result of zero is treated as a file with nothing to
            // show, and the method returns null.
            int order = 0;
            int minX = 0;
            int maxX = 0;
            int minY = 0;
            int maxY = 0;
            #endregion
            #region *** 解析数据
            try
            {
                #region  **** 解析文件得到显示点 ***
                // One parser call fills the point list, the rate and the order count through ref
                // arguments. The list object may be replaced by the parser.
                PLTAnalysisClass.PLTAnalysisTest(m_FileInfolClass.FileName, ref HPGLPointList, ref VariationRate, ref order);
                LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "耗时A：" + (DateTime.Now - DateTime1).TotalMilliseconds);
                DateTime1 = DateTime.Now;
                // The early return must stay ahead of RemoveBlank and the Min/Max calls, because
                // those need a non-empty list and throw InvalidOperationException on an empty one.
                if (order == 0)
                {
                    return null;
                }
                // Removes pen-up moves that draw nothing and a tiny trailing stroke, so the bounds
                // taken next reflect only inked geometry and not stray travel moves.
                RemoveBlank(ref HPGLPointList);
                // Bounds are taken before dash expansion. The inserted dash points lie on existing
                // segments, so they stay inside this box, and the rotation formulas below can
                // reuse these four values.
                minX = HPGLPointList.Min(p => p.X);
                maxX = HPGLPointList.Max(p => p.X);
                minY = HPGLPointList.Min(p => p.Y);
                maxY = HPGLPointList.Max(p => p.Y);

                // The 180-degree turn reflects each point through the centre of its bounding box,
                // so minX..maxX and minY..maxY are unchanged and stay valid afterwards. For
                // example, with X from 100 to 500, X = 150 becomes 100 + 500 - 150 = 450.
                if (SystemParam.m_bRotate180Enabe)
                {
                    HPGLPointList.ForEach(p =>
                    {
                        p.X = maxX + minX - p.X;
                        p.Y = maxY + minY - p.Y;
                    });
                }

                // Snapshot for later re-rotation. The points are deep-copied before dash
                // expansion, so PLTRorateShow can expand dashes once itself without doubling them.
                // Later in-place changes to HPGLPointList in this method do not reach the cached
                // copy.
                if (isChangeShow)
                {
                    HPGLPoint[] tempHPGLPoint = new HPGLPoint[HPGLPointList.Count];

                    // Each index writes only its own slot of the pre-sized array, so the parallel
                    // copy needs no lock. The ordered loop below then appends in the original
                    // sequence, which the pen-up/pen-down logic depends on.
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        tempHPGLPoint[i] = new HPGLPoint();

                        tempHPGLPoint[i].X = HPGLPointList[i].X;
                        tempHPGLPoint[i].Y = HPGLPointList[i].Y;
                        tempHPGLPoint[i].IsPenUp = HPGLPointList[i].IsPenUp;
                        tempHPGLPoint[i].Order = HPGLPointList[i].Order;
                        tempHPGLPoint[i].IsPenDown = HPGLPointList[i].IsPenDown;
                        tempHPGLPoint[i].PenWidth_L = HPGLPointList[i].PenWidth_L;
                        tempHPGLPoint[i].ColorString = HPGLPointList[i].ColorString;
                        tempHPGLPoint[i].PenWidth = HPGLPointList[i].PenWidth;
                        tempHPGLPoint[i].IsDash = HPGLPointList[i].IsDash;
                        tempHPGLPoint[i].IsFilter = HPGLPointList[i].IsFilter;
                    });

                    // A list passed in is cleared and reused, and a new one is created otherwise.
                    // After this branch ShowHPGLPointTemp is never null, even if parsing had run
                    // before with another file.
                    if (ShowHPGLPointTemp != null)
                    {
                        ShowHPGLPointTemp.Clear();
                    }
                    else
                    {
                        ShowHPGLPointTemp = new List<HPGLPoint>();
                    }

                    // The rate goes back together with the points, because PLTRorateShow needs it
                    // to rebuild dash lengths and sizes from the cached points.
                    ShowVariationRate = VariationRate;
                    for (int i = 0; i < HPGLPointList.Count; i++)
                    {
                        ShowHPGLPointTemp.Add(tempHPGLPoint[i]);
                    }

                }

            }
            catch (Exception ex)
            {
                // Any failure while parsing or copying ends the call with null after the full
                // exception text is logged. The second handler below covers the transform steps
                // the same way.
                LogManager.LogMessage("Exception", "解析显示数据异常：" + ex.ToString());
                return null;
            }

            LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "耗时B：" + (DateTime.Now - DateTime1).TotalMilliseconds);
            DateTime1 = DateTime.Now;
            try
            {
                // Each dashed pen-down point whose next point is also pen-down gets dash points
                // inserted right after it. Count is re-read on every pass, so the loop also walks
                // over the inserted points before reaching the original end point. The inserted
                // points are created without IsDash set.
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    if (HPGLPointList[i].IsDash && HPGLPointList[i].IsPenDown && i + 1 < HPGLPointList.Count && HPGLPointList[i + 1].IsPenDown)
                    {
                        DrawDottedLine2(ref HPGLPointList, HPGLPointList[i].X, HPGLPointList[i].Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (VariationRate / 1000.0), i);//虚线显示
                    }
                }

                // The physical size is the coordinate span times VariationRate / 1000. With the
                // default rate 25, a span of 40000 units gives 1000, and DoubleToInt rounds the
                // result half up.
                int realWidth = DoubleToInt((maxX - minX) * VariationRate / 1000.0);
                int realHeight = DoubleToInt((maxY - minY) * VariationRate / 1000.0);


                #endregion
                #region *** 变换为显示UI点 ***       
                // Size-only mode. For a quarter turn (rotate 1 or 3), width and height are
                // exchanged, so the caller gets the size in the rotated orientation without any
                // point work being done.
                if (!isChangeShow)
                {
                    if (rotate == 1 || rotate == 3)
                    {
                        int a = realWidth;
                        realWidth = realHeight;
                        realHeight = a;
                    }
                    ResustPLTDataShow result = new ResustPLTDataShow() { RealWidth = realWidth, RealHeight = realHeight };
                    return result;
                }
                LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "耗时C：" + (DateTime.Now - DateTime1).TotalMilliseconds);
                DateTime1 = DateTime.Now;
                //得到变换比例
                double WidthRatio = 1.0 * DefaultParam.m_nPaperDesignWidth / DefaultParam.m_nPaperRealWidth * (1.0 * SystemParam.m_nPaperDesignWidth / SystemParam.m_nPaperRealWidth);
                // Each ratio is the product of two design-to-real ratios, one from DefaultParam
                // and one from SystemParam. When design and real values are equal in both, the
                // ratio is 1 and coordinates keep their scale. WidthRatio scales the new X and
                // LengthRatio the new Y in every branch below.
                double LengthRatio = 1.0 * DefaultParam.m_nPaperDesignLength / DefaultParam.m_nPaperRealLength * (1.0 * SystemParam.m_nPaperDesignLength / SystemParam.m_nPaperRealLength);

                int printheight = realHeight;
                // The drawing is taller than SystemParam.m_nPaperWidth. When page rotation is
                // enabled and paging is shown, a quarter turn (rotate = 1) replaces the requested
                // RotateCount, whatever it was.
                bool isOver = printheight > SystemParam.m_nPaperWidth;
                if (SystemParam.m_bRotatePagePrint && isOver)
                {
                    if (isShowPaginate)
                    {
                        rotate = 1;
                    }
                }
                //算正式的放大坐标
                HPGLPoint[] tempHPGLPoint = new HPGLPoint[HPGLPointList.Count];

                // Fresh objects are allocated for the paper-scaled copy, so the rotation branches
                // can fill it while HPGLPointList is rewritten in place, without the two sharing
                // instances.
                Parallel.For(0, HPGLPointList.Count, i =>
                {
                    tempHPGLPoint[i] = new HPGLPoint();
                });
                LogManager.LogMessage("rotate", "解析rotate = " + rotate.ToString());
                // rotate 0 leaves the display list as it is, while the paging copy gets a quarter
                // turn. printheight becomes the scaled height of that orientation.
                if (rotate == 0)
                {
                    printheight = DoubleToInt(realHeight * WidthRatio);

                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        // New Y comes from X mirrored across minX..maxX, and new X from the old Y.
                        // With minX 0, maxX 1000 and both ratios 1, the point (100, 300) becomes
                        // (300, 900).
                        tempHPGLPoint[i].Y = DoubleToInt((maxX + minX - HPGLPointList[i].X) * LengthRatio);
                        tempHPGLPoint[i].X = DoubleToInt(HPGLPointList[i].Y * WidthRatio);
                        tempHPGLPoint[i].IsPenUp = HPGLPointList[i].IsPenUp;
                        tempHPGLPoint[i].IsPenDown = HPGLPointList[i].IsPenDown;
                        tempHPGLPoint[i].PenWidth = HPGLPointList[i].PenWidth;
                        tempHPGLPoint[i].Order = HPGLPointList[i].Order;
                        tempHPGLPoint[i].IsDash = HPGLPointList[i].IsDash;
                        tempHPGLPoint[i].ColorString = HPGLPointList[i].ColorString;
                    });
                    for (int i = 0; i < HPGLPointList.Count; i++)
                    {
                        // The ordered loop keeps both lists in the original point order, which
                        // GetLines and the paging code need, because they join each pen-down point
                        // to the one before it.
                        hPGLPointsDevideTemp.Add(tempHPGLPoint[i]);
                        hPGLPoints.Add(HPGLPointList[i]);
                    }
                }
                else if (rotate == 1)
                {
                    // rotate 1 only scales the paging copy. The display list itself is turned a
                    // quarter in place: new Y = old X and new X = minY + maxY - old Y. With minY 0
                    // and maxY 200, the point (50, 30) becomes (170, 50).
                    printheight = DoubleToInt(realWidth * WidthRatio);
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        tempHPGLPoint[i].X = DoubleToInt(HPGLPointList[i].X * WidthRatio);
                        tempHPGLPoint[i].Y = DoubleToInt(HPGLPointList[i].Y * LengthRatio);
                        tempHPGLPoint[i].IsPenUp = HPGLPointList[i].IsPenUp;
                        tempHPGLPoint[i].IsPenDown = HPGLPointList[i].IsPenDown;
                        tempHPGLPoint[i].PenWidth = HPGLPointList[i].PenWidth;
                        tempHPGLPoint[i].Order = HPGLPointList[i].Order;
                        tempHPGLPoint[i].IsDash = HPGLPointList[i].IsDash;
                        tempHPGLPoint[i].ColorString = HPGLPointList[i].ColorString;
                        // The paging copy was filled from the original coordinates on the lines
                        // above, before the point is turned. temp keeps the old Y because Y is
                        // overwritten before X is computed from it.
                        int temp = HPGLPointList[i].Y;
                        HPGLPointList[i].Y = DoubleToInt(HPGLPointList[i].X);
                        HPGLPointList[i].X = DoubleToInt(maxY + minY - temp);
                    });
                    for (int i = 0; i < HPGLPointList.Count; i++)
                    {
                        hPGLPointsDevideTemp.Add(tempHPGLPoint[i]);
                        hPGLPoints.Add(HPGLPointList[i]);
                    }
                }
                else if (rotate == 2)
                {
                    // rotate 2 gives the paging copy the opposite quarter turn (Y from the old X,
                    // X mirrored across the Y range). The display list is flipped through the box
                    // centre on both axes.
                    printheight = DoubleToInt(realHeight * WidthRatio);
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        tempHPGLPoint[i].Y = DoubleToInt(HPGLPointList[i].X * LengthRatio);
                        tempHPGLPoint[i].X = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * WidthRatio);
                        tempHPGLPoint[i].IsPenUp = HPGLPointList[i].IsPenUp;
                        tempHPGLPoint[i].IsPenDown = HPGLPointList[i].IsPenDown;
                        tempHPGLPoint[i].PenWidth = HPGLPointList[i].PenWidth;
                        tempHPGLPoint[i].Order = HPGLPointList[i].Order;
                        tempHPGLPoint[i].IsDash = HPGLPointList[i].IsDash;
                        tempHPGLPoint[i].ColorString = HPGLPointList[i].ColorString;
                        // The flip reads the coordinates already copied above, so this pair must
                        // stay after the copy lines inside the lambda.
                        HPGLPointList[i].X = DoubleToInt(maxX + minX - HPGLPointList[i].X);
                        HPGLPointList[i].Y = DoubleToInt(maxY + minY - HPGLPointList[i].Y);
                    });
                    for (int i = 0; i < HPGLPointList.Count; i++)
                    {
                        hPGLPointsDevideTemp.Add(tempHPGLPoint[i]);
                        hPGLPoints.Add(HPGLPointList[i]);
                    }
                }
                else if (rotate == 3)
                {
                    // rotate 3 flips the paging copy on both axes and scales it. The display list
                    // is turned a quarter the other way: new Y = minX + maxX - old X and new X =
                    // old Y.
                    printheight = DoubleToInt(realWidth * WidthRatio);
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        tempHPGLPoint[i].X = DoubleToInt((maxX + minX - HPGLPointList[i].X) * WidthRatio);
                        tempHPGLPoint[i].Y = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * LengthRatio);
                        tempHPGLPoint[i].IsPenUp = HPGLPointList[i].IsPenUp;
                        tempHPGLPoint[i].IsPenDown = HPGLPointList[i].IsPenDown;
                        tempHPGLPoint[i].PenWidth = HPGLPointList[i].PenWidth;
                        tempHPGLPoint[i].Order = HPGLPointList[i].Order;
                        tempHPGLPoint[i].IsDash = HPGLPointList[i].IsDash;
                        tempHPGLPoint[i].ColorString = HPGLPointList[i].ColorString;
                        int temp = HPGLPointList[i].Y;
                        HPGLPointList[i].Y = DoubleToInt(maxX + minX - HPGLPointList[i].X);
                        HPGLPointList[i].X = DoubleToInt(temp);
                    });
                    for (int i = 0; i < HPGLPointList.Count; i++)
                    {
                        hPGLPointsDevideTemp.Add(tempHPGLPoint[i]);
                        hPGLPoints.Add(HPGLPointList[i]);
                    }
                }
                LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "耗时D：" + (DateTime.Now - DateTime1).TotalMilliseconds);
                DateTime1 = DateTime.Now;
                isOver = printheight > SystemParam.m_nPaperWidth;

                int dpi = printerDPI;
                double m_int1 = 1.0 * dpi / 25.4;
                double m_int2 = 1.0 * VariationRate / 1000.0;


                #endregion
                #region *** 如果显示分页点 ***
                // The page layout is built only when the caller asks for it and paging is enabled.
                // It runs on the paper-scaled copy. That copy is mirrored horizontally when mirror
                // output is set, and it is trimmed to the file's begin/end percentages before
                // being cut into pages.
                if (isShowPaginate && SystemParam.m_bDevidePage)
                {
                    if (SystemParam.m_bMirrorImage)//是否生成镜像文件
                    {
                        GetMirror(ref hPGLPointsDevideTemp, 1);
                    }

                    // The same test is repeated inside GetBeginEndHPGLPoints, so this guard only
                    // avoids the call.
                    if (m_FileInfolClass.BeginProportion != 0 || m_FileInfolClass.EndProportion != 100)//首尾分数不为0%100%
                    {
                        //预处理
                        GetBeginEndHPGLPoints(ref hPGLPointsDevideTemp, m_FileInfolClass.BeginProportion, m_FileInfolClass.EndProportion);
                    }

                    #region **** 只解析头部数据
                    // With isPrint false, GetSubHPGLPoints returns the side-by-side page layout
                    // and empties hPGLPointsDevideTemp through its ref argument. That list is not
                    // read again afterwards.
                    hPGLPointSub = GetSubHPGLPoints(ref hPGLPointsDevideTemp, SystemParam.m_nPaperWidth, rotate, VariationRate / 1000.0, false);
                    #endregion
                }
                LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "耗时E：" + (DateTime.Now - DateTime1).TotalMilliseconds);
                DateTime1 = DateTime.Now;
                #endregion
                //转成Lines
                oriLines = GetLines(hPGLPoints);
                // Quarter turns swap the reported size to match the rotated outline that oriLines
                // now holds.
                if (rotate == 1 || rotate == 3)
                {
                    int a = realWidth;
                    realWidth = realHeight;
                    realHeight = a;
                }
                // With paging shown, the reported size is replaced by the extent of the page
                // layout, scaled by the same VariationRate / 1000. An empty layout makes Min
                // throw, and the handler below turns that into null.
                if (isShowPaginate && SystemParam.m_bDevidePage)
                {
                    subLines = GetLines(hPGLPointSub);

                    int X1 = hPGLPointSub.Min(p => p.X);
                    int X2 = hPGLPointSub.Max(p => p.X);
                    int Y1 = hPGLPointSub.Min(p => p.Y);
                    int Y2 = hPGLPointSub.Max(p => p.Y);
                    realWidth = DoubleToInt((X2 - X1) * VariationRate / 1000.0);
                    realHeight = DoubleToInt((Y2 - Y1) * VariationRate / 1000.0);
                }



                // RealWidth and RealHeight describe either the whole drawing or the page layout,
                // depending on the branch above. OriLines always holds the full outline.
                ResustPLTDataShow result2 = new ResustPLTDataShow() { RealWidth = realWidth, RealHeight = realHeight, OriLines = oriLines, SubLines = subLines };
                LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "耗时F：" + (DateTime.Now - DateTime1).TotalMilliseconds);
                LogManager.LogMessage("TT2", m_FileInfolClass.FileName + "总耗时：" + (DateTime.Now - SubDateTime).TotalMilliseconds);
                return result2;

            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Exception", "计算显示数据异常：" + ex.ToString());
                return null;
            }
            #endregion
        }

        /// <summary>
        /// PLT数据（旋转）
        /// </summary>
        /// <param name="a_HPGLPointList"></param>
        /// <param name="ShowVariationRate"></param>
        /// <param name="m_FileInfolClass"></param>
        /// <returns></returns>
        public static ResustPLTDataShow PLTRorateShow(List<HPGLPoint> a_HPGLPointList, double ShowVariationRate, FileInfolClass m_FileInfolClass)
        {
            // Rebuilds display data from the points that PLTReaderShow cached. Those points are
            // already blank-trimmed and possibly turned 180 degrees. The current RotateCount and
            // IsPaginate of m_FileInfolClass are applied. A null cache yields null. There is no
            // exception handler here, so an empty cache or any other failure goes up to the
            // caller.
            if (a_HPGLPointList == null)
            {
                return null;
            }
            // The cache is deep-copied first, because dash expansion and the rotation branches
            // rewrite points in place. This way the cached list stays usable for the next rotation
            // request.
            HPGLPoint[] tempHPGLPoint = new HPGLPoint[a_HPGLPointList.Count];
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();
            Parallel.For(0, a_HPGLPointList.Count, i =>
            {
                tempHPGLPoint[i] = new HPGLPoint();

                tempHPGLPoint[i].X = a_HPGLPointList[i].X;
                tempHPGLPoint[i].Y = a_HPGLPointList[i].Y;
                tempHPGLPoint[i].IsPenUp = a_HPGLPointList[i].IsPenUp;
                tempHPGLPoint[i].Order = a_HPGLPointList[i].Order;
                tempHPGLPoint[i].IsPenDown = a_HPGLPointList[i].IsPenDown;
                tempHPGLPoint[i].PenWidth_L = a_HPGLPointList[i].PenWidth_L;
                tempHPGLPoint[i].ColorString = a_HPGLPointList[i].ColorString;
                tempHPGLPoint[i].PenWidth = a_HPGLPointList[i].PenWidth;
                tempHPGLPoint[i].IsDash = a_HPGLPointList[i].IsDash;
                tempHPGLPoint[i].IsFilter = a_HPGLPointList[i].IsFilter;
            });

            for (int i = 0; i < a_HPGLPointList.Count; i++)
            {
                HPGLPointList.Add(tempHPGLPoint[i]);
            }

            #region *** 解析数据
            // Paging visibility comes from the file's own flag here, not from a parameter as in
            // PLTReaderShow.
            bool isShowPaginate = m_FileInfolClass.IsPaginate;
            //给予打印机DPI参考值
            int printerDPI = SystemParam.m_nPrintDPI;
            //旋转方向
            int rotate = m_FileInfolClass.RotateCount % 4;
   
            // The rate saved with the cache is used unchanged, so dash lengths and sizes match
            // those of the first parse.
            double VariationRate = ShowVariationRate;
            List<HPGLImage.Line> oriLines = new List<HPGLImage.Line>();
            List<HPGLImage.Line> subLines = new List<HPGLImage.Line>();
            List<HPGLPoint> hPGLPoints = new List<HPGLPoint>();
            List<HPGLPoint> hPGLPointsDevideTemp = new List<HPGLPoint>();
            List<HPGLPoint> hPGLPointSub = new List<HPGLPoint>();
            
            #region  **** 解析文件得到显示点 ***
            // Dashes are expanded on the copy once per call. This works because the cache holds
            // points from before expansion.
            for (int i = 0; i < HPGLPointList.Count; i++)
            {
                if (HPGLPointList[i].IsDash && HPGLPointList[i].IsPenDown && i + 1 < HPGLPointList.Count && HPGLPointList[i + 1].IsPenDown)
                {
                    DrawDottedLine2(ref HPGLPointList, HPGLPointList[i].X, HPGLPointList[i].Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (VariationRate / 1000.0), i);//虚线显示
                }
            }

            // Bounds are taken after dash expansion here. They match those of PLTReaderShow
            // because dash points lie on the original segments.
            int minX = HPGLPointList.Min(p => p.X);
            int maxX = HPGLPointList.Max(p => p.X);
            int minY = HPGLPointList.Min(p => p.Y);
            int maxY = HPGLPointList.Max(p => p.Y);
            int realWidth = DoubleToInt((maxX - minX) * VariationRate / 1000.0);
            int realHeight = DoubleToInt((maxY - minY) * VariationRate / 1000.0);


            #endregion
            #region *** 变换为显示UI点 ***       

            //得到变换比例
            double WidthRatio = 1.0 * DefaultParam.m_nPaperDesignWidth / DefaultParam.m_nPaperRealWidth * (1.0 * SystemParam.m_nPaperDesignWidth / SystemParam.m_nPaperRealWidth);
            double LengthRatio = 1.0 * DefaultParam.m_nPaperDesignLength / DefaultParam.m_nPaperRealLength * (1.0 * SystemParam.m_nPaperDesignLength / SystemParam.m_nPaperRealLength);

            // Same forced quarter turn as in PLTReaderShow: tall drawing, page rotation enabled
            // and paging shown.
            int printheight = realHeight;
            bool isOver = printheight > SystemParam.m_nPaperWidth;
            if (SystemParam.m_bRotatePagePrint && isOver)
            {
                if (isShowPaginate)
                {
                    rotate = 1;
                }
            }
            //算正式的放大坐标
            HPGLPoint[] tempHPGLPoint1 = new HPGLPoint[HPGLPointList.Count];
            Parallel.For(0, HPGLPointList.Count, i =>
            {
                tempHPGLPoint1[i] = new HPGLPoint();
            });
            LogManager.LogMessage("rotate", "旋转rotate = " + rotate.ToString());
            // The four rotation branches transform the points exactly as in PLTReaderShow. Both
            // entry points therefore produce the same outline and page layout for the same file
            // and settings.
            if (rotate == 0)
            {
                printheight = DoubleToInt(realHeight * WidthRatio);

                Parallel.For(0, HPGLPointList.Count, i =>
                {
                    tempHPGLPoint1[i].Y = DoubleToInt((maxX + minX - HPGLPointList[i].X) * LengthRatio);
                    tempHPGLPoint1[i].X = DoubleToInt(HPGLPointList[i].Y * WidthRatio);
                    tempHPGLPoint1[i].IsPenUp = HPGLPointList[i].IsPenUp;
                    tempHPGLPoint1[i].IsPenDown = HPGLPointList[i].IsPenDown;
                    tempHPGLPoint1[i].PenWidth = HPGLPointList[i].PenWidth;
                    tempHPGLPoint1[i].Order = HPGLPointList[i].Order;
                    tempHPGLPoint1[i].IsDash = HPGLPointList[i].IsDash;
                    tempHPGLPoint1[i].ColorString = HPGLPointList[i].ColorString;
                });
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    hPGLPointsDevideTemp.Add(tempHPGLPoint1[i]);
                    hPGLPoints.Add(HPGLPointList[i]);
                }
            }
            else if (rotate == 1)
            {
                printheight = DoubleToInt(realWidth * WidthRatio);
                Parallel.For(0, HPGLPointList.Count, i =>
                {
                    tempHPGLPoint1[i].X = DoubleToInt(HPGLPointList[i].X * WidthRatio);
                    tempHPGLPoint1[i].Y = DoubleToInt(HPGLPointList[i].Y * LengthRatio);
                    tempHPGLPoint1[i].IsPenUp = HPGLPointList[i].IsPenUp;
                    tempHPGLPoint1[i].IsPenDown = HPGLPointList[i].IsPenDown;
                    tempHPGLPoint1[i].PenWidth = HPGLPointList[i].PenWidth;
                    tempHPGLPoint1[i].Order = HPGLPointList[i].Order;
                    tempHPGLPoint1[i].IsDash = HPGLPointList[i].IsDash;
                    tempHPGLPoint1[i].ColorString = HPGLPointList[i].ColorString;
                    int temp = HPGLPointList[i].Y;
                    // The copy above is taken first. temp keeps the old Y, because Y is
                    // overwritten before the new X is computed from it.
                    HPGLPointList[i].Y = DoubleToInt(HPGLPointList[i].X);
                    HPGLPointList[i].X = DoubleToInt(maxY + minY - temp);
                });
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    hPGLPointsDevideTemp.Add(tempHPGLPoint1[i]);
                    hPGLPoints.Add(HPGLPointList[i]);
                }
            }
            else if (rotate == 2)
            {
                printheight = DoubleToInt(realHeight * WidthRatio);
                Parallel.For(0, HPGLPointList.Count, i =>
                {
                    tempHPGLPoint1[i].Y = DoubleToInt(HPGLPointList[i].X * LengthRatio);
                    tempHPGLPoint1[i].X = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * WidthRatio);
                    tempHPGLPoint1[i].IsPenUp = HPGLPointList[i].IsPenUp;
                    tempHPGLPoint1[i].IsPenDown = HPGLPointList[i].IsPenDown;
                    tempHPGLPoint1[i].PenWidth = HPGLPointList[i].PenWidth;
                    tempHPGLPoint1[i].Order = HPGLPointList[i].Order;
                    tempHPGLPoint1[i].IsDash = HPGLPointList[i].IsDash;
                    tempHPGLPoint1[i].ColorString = HPGLPointList[i].ColorString;
                    HPGLPointList[i].X = DoubleToInt(maxX + minX - HPGLPointList[i].X);
                    HPGLPointList[i].Y = DoubleToInt(maxY + minY - HPGLPointList[i].Y);
                });
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    hPGLPointsDevideTemp.Add(tempHPGLPoint1[i]);
                    hPGLPoints.Add(HPGLPointList[i]);
                }
            }
            else if (rotate == 3)
            {
                printheight = DoubleToInt(realWidth * WidthRatio);
                Parallel.For(0, HPGLPointList.Count, i =>
                {
                    tempHPGLPoint1[i].X = DoubleToInt((maxX + minX - HPGLPointList[i].X) * WidthRatio);
                    tempHPGLPoint1[i].Y = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * LengthRatio);
                    tempHPGLPoint1[i].IsPenUp = HPGLPointList[i].IsPenUp;
                    tempHPGLPoint1[i].IsPenDown = HPGLPointList[i].IsPenDown;
                    tempHPGLPoint1[i].PenWidth = HPGLPointList[i].PenWidth;
                    tempHPGLPoint1[i].Order = HPGLPointList[i].Order;
                    tempHPGLPoint1[i].IsDash = HPGLPointList[i].IsDash;
                    tempHPGLPoint1[i].ColorString = HPGLPointList[i].ColorString;
                    int temp = HPGLPointList[i].Y;
                    HPGLPointList[i].Y = DoubleToInt(maxX + minX - HPGLPointList[i].X);
                    HPGLPointList[i].X = DoubleToInt(temp);
                });
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    hPGLPointsDevideTemp.Add(tempHPGLPoint1[i]);
                    hPGLPoints.Add(HPGLPointList[i]);
                }
            }


            isOver = printheight > SystemParam.m_nPaperWidth;

            int dpi = printerDPI;
            double m_int1 = 1.0 * dpi / 25.4;
            double m_int2 = 1.0 * VariationRate / 1000.0;


            #endregion
            #region *** 如果显示分页点 ***
            // Page layout, mirror and trimming follow the same order as in PLTReaderShow, on the
            // paper-scaled copy.
            if (isShowPaginate && SystemParam.m_bDevidePage)
            {
                if (SystemParam.m_bMirrorImage)//是否生成镜像文件
                {
                    GetMirror(ref hPGLPointsDevideTemp, 1);
                }

                if (m_FileInfolClass.BeginProportion != 0 || m_FileInfolClass.EndProportion != 100)//首尾分数不为0%100%
                {
                    //预处理
                    GetBeginEndHPGLPoints(ref hPGLPointsDevideTemp, m_FileInfolClass.BeginProportion, m_FileInfolClass.EndProportion);
                }

                #region **** 只解析头部数据
                hPGLPointSub = GetSubHPGLPoints(ref hPGLPointsDevideTemp, SystemParam.m_nPaperWidth, rotate, VariationRate / 1000.0, false);
                #endregion
            }
            #endregion
            //转成Lines
            oriLines = GetLines(hPGLPoints);
            if (rotate == 1 || rotate == 3)
            {
                int a = realWidth;
                realWidth = realHeight;
                realHeight = a;
            }

            // The reported size switches to the page layout's extent when paging is displayed. An
            // empty layout makes Min throw here, and the exception is not caught.
            if (isShowPaginate && SystemParam.m_bDevidePage)
            {
                subLines = GetLines(hPGLPointSub);
                int X1 = hPGLPointSub.Min(p => p.X);
                int X2 = hPGLPointSub.Max(p => p.X);
                int Y1 = hPGLPointSub.Min(p => p.Y);
                int Y2 = hPGLPointSub.Max(p => p.Y);
                realWidth = DoubleToInt((X2 - X1) * VariationRate / 1000.0);
                realHeight = DoubleToInt((Y2 - Y1) * VariationRate / 1000.0);
            }


            ResustPLTDataShow result = new ResustPLTDataShow() { RealWidth = realWidth, RealHeight = realHeight, OriLines = oriLines, SubLines = subLines };
            return result;

            #endregion
        }


        #endregion

        #region *** 解析PLT数据打印

        /// <summary>
        /// PLT文件解析(打印）
        /// </summary>
        /// <param name="m_FileInfolClass"></param>
        /// <returns></returns>
        public static ResustPLTDataPrint PLTReaderPrint(FileInfolClass m_FileInfolClass)
        {
            #region *** 预备工作
            //给予打印机DPI参考值
            int printerDPI = SystemParam.m_nPrintDPI;
            //旋转方向，顺时针90度次数，0,1,2,3,分别表示不动，90，180，270度
            int rotate = m_FileInfolClass.RotateCount % 4;

            // hPGLPointList receives the banded result. HPGLPointList is the working list that
            // every step below rewrites in place.
            List<HPGLPoint> hPGLPointList = new List<HPGLPoint>();
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();

            // Default rate, used only if the parser leaves it unchanged. It scales both the
            // physical size and the pixel conversion.
            double VariationRate = 25;
            int order = 0;
            #endregion
            #region *** 解析数据
            try
            {
                #region  **** 解析文件得到显示点 ***
                PLTAnalysisClass.PLTAnalysisTest(m_FileInfolClass.FileName, ref HPGLPointList, ref VariationRate, ref order);
                // Zero from the parser means nothing to print. The early return protects
                // RemoveBlank and the Min calls, which fail on an empty list.
                if (order == 0)
                {
                    return null;
                }
                RemoveBlank(ref HPGLPointList);
                int minX = HPGLPointList.Min(p => p.X);
                int maxX = HPGLPointList.Max(p => p.X);
                int minY = HPGLPointList.Min(p => p.Y);
                int maxY = HPGLPointList.Max(p => p.Y);

                // The optional 180-degree turn reflects points through the box centre, so the
                // bounds already taken stay valid.
                if (SystemParam.m_bRotate180Enabe)
                {
                    HPGLPointList.ForEach(p =>
                    {
                        p.X = maxX + minX - p.X;
                        p.Y = maxY + minY - p.Y;
                    });
                }
                // Dashed segments are expanded before any transform, so dash and gap lengths
                // follow the file's own units through VariationRate / 1000.
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    if (HPGLPointList[i].IsDash && HPGLPointList[i].IsPenDown && i + 1 < HPGLPointList.Count && HPGLPointList[i + 1].IsPenDown)
                    {
                        DrawDottedLine2(ref HPGLPointList, HPGLPointList[i].X, HPGLPointList[i].Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (VariationRate / 1000.0), i);//虚线显示
                    }
                }


                int realWidth = DoubleToInt((maxX - minX) * VariationRate / 1000.0);
                int realHeight = DoubleToInt((maxY - minY) * VariationRate / 1000.0);
                #endregion

                #region *** 得到处理后的坐标 ***       

                //得到变换比例
                double WidthRatio = 1.0 * DefaultParam.m_nPaperDesignWidth / DefaultParam.m_nPaperRealWidth * (1.0 * SystemParam.m_nPaperDesignWidth / SystemParam.m_nPaperRealWidth);
                double LengthRatio = 1.0 * DefaultParam.m_nPaperDesignLength / DefaultParam.m_nPaperRealLength * (1.0 * SystemParam.m_nPaperDesignLength / SystemParam.m_nPaperRealLength);
                #region *** 先算暴力显示的数值 ***

                int printheight = realHeight;
                bool isOver = printheight > SystemParam.m_nPaperWidth;
                // Unlike the display readers, the forced quarter turn here depends only on the
                // rotate-page setting and the size, with no paging flag involved.
                if (SystemParam.m_bRotatePagePrint)
                {
                    if (isOver)
                    {
                        rotate = 1;
                    }
                }
                // rotate 0 turns the points a quarter in place: X comes from the old Y times
                // WidthRatio, and Y from the old X mirrored across minX..maxX times LengthRatio.
                // Temp keeps the old Y, because Y is overwritten first.
                if (rotate == 0)
                {
                    printheight = DoubleToInt(realHeight * WidthRatio);

                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        int Temp = HPGLPointList[i].Y;
                        HPGLPointList[i].Y = DoubleToInt((maxX + minX - HPGLPointList[i].X) * LengthRatio);
                        HPGLPointList[i].X = DoubleToInt(Temp * WidthRatio);
                    });

                }
                else if (rotate == 1)
                {
                    // rotate 1 keeps the orientation and only scales by the paper ratios.
                    // printheight then comes from the width, because the later steps measure
                    // height along the other axis.
                    printheight = DoubleToInt(realWidth * WidthRatio);
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        HPGLPointList[i].X = DoubleToInt(HPGLPointList[i].X * WidthRatio);
                        HPGLPointList[i].Y = DoubleToInt(HPGLPointList[i].Y * LengthRatio);

                    });
                }
                else if (rotate == 2)
                {
                    // rotate 2 is the opposite quarter turn: new Y from the old X, new X from the
                    // old Y mirrored across minY..maxY. Temp again preserves the old Y.
                    printheight = DoubleToInt(realHeight * WidthRatio);
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        int Temp = HPGLPointList[i].Y;
                        HPGLPointList[i].Y = DoubleToInt(HPGLPointList[i].X * LengthRatio);
                        HPGLPointList[i].X = DoubleToInt((maxY + minY - Temp) * WidthRatio);
                    });
                }
                else if (rotate == 3)
                {
                    // rotate 3 flips the points through the box centre on both axes, then scales
                    // them.
                    printheight = DoubleToInt(realWidth * WidthRatio);
                    Parallel.For(0, HPGLPointList.Count, i =>
                    {
                        HPGLPointList[i].X = DoubleToInt((maxX + minX - HPGLPointList[i].X) * WidthRatio);
                        HPGLPointList[i].Y = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * LengthRatio);
                    });
                }

                #endregion

                // isOver is re-evaluated on the scaled height of the chosen orientation. It
                // decides below whether the drawing is split into pages.
                isOver = printheight > SystemParam.m_nPaperWidth;

                // allproportion converts drawing units to printer pixels. printerDPI / 25.4 gives
                // pixels per millimetre, because an inch is 25.4 mm, and VariationRate / 1000
                // scales the coordinates. With DPI 300 and rate 25 it is about 0.2953, so 10000
                // units become about 2953 pixels.
                double m_int1 = 1.0 * printerDPI / 25.4;
                double m_int2 = 1.0 * VariationRate / 1000.0;

                double allproportion = m_int1 * m_int2;

                // Mirroring flips X through the box centre, after orientation and before trimming,
                // so trimming works on the mirrored image.
                if (SystemParam.m_bMirrorImage)//是否生成镜像文件
                {
                    GetMirror(ref HPGLPointList, 1);
                }

                #region **** 首尾分数不为0%100%得到实际打印数据 ***
                // Called on every print. It returns at once when begin is 0 and end is 100, and
                // otherwise keeps only the requested slice of the height.
                GetBeginEndHPGLPoints(ref HPGLPointList, m_FileInfolClass.BeginProportion, m_FileInfolClass.EndProportion);
                #endregion

                #region **** 分页输出 ***
                if (SystemParam.m_bDevidePage)
                {
                    // Only a drawing higher than the paper width is paged. GetSubHPGLPoints with
                    // isPrint true rebuilds HPGLPointList as the pages laid side by side and
                    // turned back into print orientation, with their Order reset to 0.
                    if (isOver)
                    {
                        //分页
                        GetSubHPGLPoints(ref HPGLPointList, SystemParam.m_nPaperWidth, rotate, VariationRate / 1000.0, true);
                    }
                }
                #endregion
                #endregion

                //变换大小
                HPGLPointList.ForEach(a =>
                {
                    // Pixel scaling comes after paging, so page gaps and connector marks scale
                    // together with the drawing. X also gets m_nPrintDPIX / m_nPrintDPI and Y gets
                    // m_nPrintDPIY / m_nPrintDPI. For example, DPIX 600 with DPI 300 doubles X.
                    a.X = DoubleToInt(a.X * allproportion * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPI);
                    a.Y = DoubleToInt(a.Y * allproportion * SystemParam.m_nPrintDPIY / SystemParam.m_nPrintDPI);
                });

                // The pixel extents plus a 10-pixel margin give the raster size. dnHTemp caps one
                // band at GlobalVar.m_height rows. GetHPGLPoints2 then tags each point with its
                // band counted from the top (Y2), so a drawing 12000 rows high with m_height 5000
                // gives bands 0, 1 and 2.
                int X1 = HPGLPointList.Min(p => p.X);
                int X2 = HPGLPointList.Max(p => p.X);
                int Y1 = HPGLPointList.Min(p => p.Y);
                int Y2 = HPGLPointList.Max(p => p.Y);
                int dnX = DoubleToInt((X2 - X1) + 10);
                int dnH = DoubleToInt((Y2 - Y1) + 10);
                int dnHTemp = dnH > GlobalVar.m_height ? GlobalVar.m_height : dnH;
                hPGLPointList = GetHPGLPoints2(HPGLPointList, dnX, dnH, Y2, dnHTemp, 1, m_FileInfolClass.FileName);



                // PixelWidth is widened by GetPrintWidth so the cleaning strip and head text fit.
                // PixelHeight stays at the drawing's own height, and BranchHeight is the band size
                // used for tagging.
                ResustPLTDataPrint result = new ResustPLTDataPrint() { RealWidth = realWidth, RealHeight = realHeight, HPGLPointList = hPGLPointList, PixelWidth = GetPrintWidth(dnX), PixelHeight = dnH, BranchHeight = dnHTemp };
                return result;

            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Exception", "解析打印数据异常：" + ex.ToString());
                return null;
            }
            #endregion

        }

        /// <summary>
        /// Builds print data from the built-in JHPLT.JCSHtxt content instead of a file. It does the
        /// same expansion, orientation, mirroring, paging and pixel scaling as PLTReaderPrint. It
        /// skips blank removal, the 180-degree turn and begin/end trimming, and takes the band
        /// height from GetByteHeight. Content without pen-down points gives null. No exception
        /// handler is present.
        /// </summary>
        public static ResustPLTDataPrint PLTReaderJCSH()
        {
            //给予打印机DPI参考值
            int printerDPI = SystemParam.m_nPrintDPI;
            // Starts unrotated. Only the rotate-page rule below can change it to a quarter turn.
            int rotate = 0;

            List<HPGLPoint> hPGLPointList = new List<HPGLPoint>();
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();

            double VariationRate = 25;
            PLTAnalysisClass.JCSHAnalysis(JHPLT.JCSHtxt, ref HPGLPointList, ref VariationRate);
            // Emptiness is judged by counting pen-down points, because this parser reports no
            // order value.
            int PointsCount = HPGLPointList.FindAll(p => p.IsPenDown).Count;

            if (PointsCount == 0)
            {
                return null;
            }
            for (int i = 0; i < HPGLPointList.Count; i++)
            {
                if (HPGLPointList[i].IsDash && HPGLPointList[i].IsPenDown && i + 1 < HPGLPointList.Count && HPGLPointList[i + 1].IsPenDown)
                {
                    DrawDottedLine2(ref HPGLPointList, HPGLPointList[i].X, HPGLPointList[i].Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (VariationRate / 1000.0), i);//虚线显示
                }
            }
            int minX = HPGLPointList.Min(p => p.X);
            int maxX = HPGLPointList.Max(p => p.X);
            int minY = HPGLPointList.Min(p => p.Y);
            int maxY = HPGLPointList.Max(p => p.Y);


            int realWidth = DoubleToInt((maxX - minX) * VariationRate / 1000.0);
            int realHeight = DoubleToInt((maxY - minY) * VariationRate / 1000.0);
            #endregion

            #region *** 得到处理后的坐标 ***       

            //得到变换比例
            double WidthRatio = 1.0 * DefaultParam.m_nPaperDesignWidth / DefaultParam.m_nPaperRealWidth * (1.0 * SystemParam.m_nPaperDesignWidth / SystemParam.m_nPaperRealWidth);
            double LengthRatio = 1.0 * DefaultParam.m_nPaperDesignLength / DefaultParam.m_nPaperRealLength * (1.0 * SystemParam.m_nPaperDesignLength / SystemParam.m_nPaperRealLength);
            #region *** 先算暴力显示的数值 ***

            int printheight = realHeight;
            bool isOver = printheight > SystemParam.m_nPaperWidth;
            if (SystemParam.m_bRotatePagePrint)
            {
                if (isOver)
                {
                    rotate = 1;
                }
            }

            // A new list is built instead of rewriting points in place, so HPGLPointList keeps the
            // unrotated points. printheight is reassigned on every pass with the same value for
            // the chosen branch.
            for (int i = 0; i < HPGLPointList.Count; i++)
            {
                if (rotate == 0)
                {
                    hPGLPointList.Add(new HPGLPoint()
                      {
                          Y = DoubleToInt((maxX + minX - HPGLPointList[i].X) * LengthRatio),
                          X = DoubleToInt(HPGLPointList[i].Y * WidthRatio),
                          IsPenUp = HPGLPointList[i].IsPenUp,
                          IsPenDown = HPGLPointList[i].IsPenDown,
                          PenWidth = HPGLPointList[i].PenWidth,
                          Order = HPGLPointList[i].Order,
                          IsDash = HPGLPointList[i].IsDash,
                          ColorString = HPGLPointList[i].ColorString
                      });
                    printheight = DoubleToInt(realHeight * WidthRatio);
                }
                else if (rotate == 1)
                {
                    hPGLPointList.Add(new HPGLPoint()
                      {
                          X = DoubleToInt(HPGLPointList[i].X * WidthRatio),
                          Y = DoubleToInt(HPGLPointList[i].Y * LengthRatio),
                          IsPenUp = HPGLPointList[i].IsPenUp,
                          IsPenDown = HPGLPointList[i].IsPenDown,
                          PenWidth = HPGLPointList[i].PenWidth,
                          Order = HPGLPointList[i].Order,
                          IsDash = HPGLPointList[i].IsDash,
                          ColorString = HPGLPointList[i].ColorString
                      });
                    printheight = DoubleToInt(realWidth * WidthRatio);
                }
                else if (rotate == 2)
                {
                    hPGLPointList.Add(new HPGLPoint()
                      {
                          Y = DoubleToInt(HPGLPointList[i].X * LengthRatio),
                          X = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * WidthRatio),
                          IsPenUp = HPGLPointList[i].IsPenUp,
                          IsPenDown = HPGLPointList[i].IsPenDown,
                          PenWidth = HPGLPointList[i].PenWidth,
                          Order = HPGLPointList[i].Order,
                          IsDash = HPGLPointList[i].IsDash,
                          ColorString = HPGLPointList[i].ColorString
                      });
                    printheight = DoubleToInt(realHeight * WidthRatio);
                }
                else if (rotate == 3)
                {
                    hPGLPointList.Add(new HPGLPoint()
                      {
                          X = DoubleToInt((maxX + minX - HPGLPointList[i].X) * WidthRatio),
                          Y = DoubleToInt((maxY + minY - HPGLPointList[i].Y) * LengthRatio),
                          IsPenUp = HPGLPointList[i].IsPenUp,
                          IsPenDown = HPGLPointList[i].IsPenDown,
                          PenWidth = HPGLPointList[i].PenWidth,
                          Order = HPGLPointList[i].Order,
                          IsDash = HPGLPointList[i].IsDash,
                          ColorString = HPGLPointList[i].ColorString
                      });

                    printheight = DoubleToInt(realWidth * WidthRatio);
                }
            }

            #endregion

            isOver = printheight > SystemParam.m_nPaperWidth;

            // Same drawing-unit-to-pixel factor as in PLTReaderPrint: pixels per millimetre at the
            // printer DPI times VariationRate / 1000.
            double allproportion = (printerDPI / 25.4) * (VariationRate / 1000.0);//需要的放大比例

            if (SystemParam.m_bMirrorImage)//是否生成镜像文件
            {
                GetMirror(ref hPGLPointList, 1);
            }


            // Paging applies only when enabled and the scaled height exceeds the paper width. The
            // layout is then turned back into print orientation in hPGLPointList.
            if (SystemParam.m_bDevidePage)//是否分页
            {
                if (isOver)
                {
                    GetSubHPGLPoints(ref hPGLPointList, SystemParam.m_nPaperWidth, rotate, VariationRate / 1000.0, true);
                }
            }

            //变换大小
            hPGLPointList.ForEach(a =>
            {
                a.X = DoubleToInt(a.X * allproportion * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPI);
                a.Y = DoubleToInt(a.Y * allproportion * SystemParam.m_nPrintDPIY / SystemParam.m_nPrintDPI);
            });

            int X1 = hPGLPointList.Min(p => p.X);
            int X2 = hPGLPointList.Max(p => p.X);
            int Y1 = hPGLPointList.Min(p => p.Y);
            int Y2 = hPGLPointList.Max(p => p.Y);
            int dnX = DoubleToInt((X2 - X1) + 10);
            int dnH = DoubleToInt((Y2 - Y1) + 10);
            // The band height comes from the memory budget: 20971520 / dnX rows, for example 5242
            // rows for a width of 4000. dnX always includes the 10-pixel margin, so it is at least
            // 10.
            int dnHTemp = GetByteHeight(dnX);
            hPGLPointList = GetHPGLPoints2(hPGLPointList, dnX, dnH, Y2, dnHTemp, 1, "");


            // Unlike PLTReaderPrint, PixelWidth is the raw dnX without GetPrintWidth widening.
            ResustPLTDataPrint result = new ResustPLTDataPrint() { RealWidth = realWidth, RealHeight = realHeight, HPGLPointList = hPGLPointList, PixelWidth = dnX, PixelHeight = dnH, BranchHeight = dnHTemp };
            return result;
        }
        #endregion

        #region *** 合并文件 ***
        /// <summary>
        /// 合并文件
        /// </summary>
        /// <param name="fileInfolClass">文件数据列表</param>
        public static void MergePltFile(List<FileInfolClass> fileInfolClass, string Path)
        {
            // Places every file's points left to right in one list and writes that list with
            // SavePLTtoFile.WriteMergePltToTextFile. Each file is first shifted so that its lowest
            // Y is 0. Every later file is then moved right by the current X span of the merged
            // list plus 400 units. A failed write shows GlobalVar.m_EString66, while parse errors
            // are not caught.
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();
            for (int i = 0; i < fileInfolClass.Count; i++)
            {
                // Each file gets its own rate variable for the parser. Only the points are kept,
                // and the merged output carries no per-file rate.
                double VariationRate = 25;
                List<HPGLPoint> hPGLPointList = new List<HPGLPoint>();
                PLTAnalysisClass.PLTAnalysis(fileInfolClass[i].FileName, ref hPGLPointList, ref VariationRate);

                // The guard keeps Min from throwing on a file without points. Such a file adds
                // nothing, but the next file still gets the 400-unit gap.
                if (hPGLPointList.Count > 0)
                {
                    int minY = hPGLPointList.Min(p => p.Y);
                    hPGLPointList.ForEach(p => p.Y -= minY);
                }

                if (i == 0)
                {
                    HPGLPointList.AddRange(hPGLPointList);
                }
                else
                {
                    // The offset is the span (max minus min) of everything merged so far, not its
                    // largest X. With merged X from 0 to 5000, the next file's X values grow by
                    // 5400.
                    int beforeXLength = 0;
                    if (HPGLPointList.Count > 0)
                    {
                        int X1 = HPGLPointList.Min(p => p.X);
                        int X2 = HPGLPointList.Max(p => p.X);
                        int Y1 = HPGLPointList.Min(p => p.Y);
                        int Y2 = HPGLPointList.Max(p => p.Y);
                        beforeXLength = X2 - X1;
                    }

                    for (int j = 0; j < hPGLPointList.Count; j++)
                    {
                        hPGLPointList[j].X += beforeXLength + 400;
                    }
                    HPGLPointList.AddRange(hPGLPointList);
                }



            }

            try
            {
                SavePLTtoFile.WriteMergePltToTextFile(HPGLPointList, Path);
            }
            catch
            {
                MessageBox.Show(GlobalVar.m_EString66);
                return;
            }

        }

        /// <summary>
        /// 拼图合并文件
        /// </summary>
        /// <param name="fileInfolClass">文件数据列表</param>
        public static void MergePltFile2(List<FileInfolClass> fileInfolClass, string Path)
        {
            // Stacks files vertically instead. Each file is shifted so that its lowest X is 0, and
            // every later file moves up by the merged list's Y span plus 400. With merged Y from 0
            // to 3000, the next file's Y grows by 3400. The write and its error message work as in
            // MergePltFile.
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();
            for (int i = 0; i < fileInfolClass.Count; i++)
            {
                double VariationRate = 25;
                List<HPGLPoint> hPGLPointList = new List<HPGLPoint>();
                PLTAnalysisClass.PLTAnalysis(fileInfolClass[i].FileName, ref hPGLPointList, ref VariationRate);

                if (hPGLPointList.Count > 0)
                {
                    // Aligns every file to the same left edge, so the stacked files line up at X
                    // 0.
                    int minX = hPGLPointList.Min(p => p.X);
                    hPGLPointList.ForEach(p => p.X -= minX);
                }

                if (i == 0)
                {
                    HPGLPointList.AddRange(hPGLPointList);
                }
                else
                {
                    int beforeYLength = 0;
                    if (HPGLPointList.Count > 0)
                    {
                        int X1 = HPGLPointList.Min(p => p.X);
                        int X2 = HPGLPointList.Max(p => p.X);
                        int Y1 = HPGLPointList.Min(p => p.Y);
                        int Y2 = HPGLPointList.Max(p => p.Y);
                        // Only the Y span of the merged list is used here. It sets how far the
                        // next file is moved.
                        beforeYLength = Y2 - Y1;
                    }

                    for (int j = 0; j < hPGLPointList.Count; j++)
                    {
                        hPGLPointList[j].Y += beforeYLength + 400;
                    }
                    HPGLPointList.AddRange(hPGLPointList);
                }



            }

            try
            {
                SavePLTtoFile.WriteMergePltToTextFile(HPGLPointList, Path);
            }
            catch
            {
                MessageBox.Show(GlobalVar.m_EString66);
                return;
            }

        }

        /// <summary>
        /// Path-based variant of the horizontal merge. Coordinates are taken as parsed, without
        /// moving the lowest Y to 0. Each later file is shifted right by the merged X span plus
        /// 400.
        /// </summary>
        public static void MergePltFile(List<string> fileInfolClass, string Path)
        {
            List<HPGLPoint> HPGLPointList = new List<HPGLPoint>();
            for (int i = 0; i < fileInfolClass.Count; i++)
            {
                double VariationRate = 25;
                List<HPGLPoint> hPGLPointList = new List<HPGLPoint>();
                PLTAnalysisClass.PLTAnalysis(fileInfolClass[i], ref hPGLPointList, ref VariationRate);
                if (i == 0)
                {
                    HPGLPointList.AddRange(hPGLPointList);
                }
                else
                {
                    int beforeXLength = 0;
                    if (HPGLPointList.Count > 0)
                    {
                        int X1 = HPGLPointList.Min(p => p.X);
                        int X2 = HPGLPointList.Max(p => p.X);
                        int Y1 = HPGLPointList.Min(p => p.Y);
                        int Y2 = HPGLPointList.Max(p => p.Y);
                        beforeXLength = X2 - X1;
                    }

                    for (int j = 0; j < hPGLPointList.Count; j++)
                    {
                        hPGLPointList[j].X += beforeXLength + 400;
                    }
                    HPGLPointList.AddRange(hPGLPointList);
                }

            }
            try
            {
                SavePLTtoFile.WriteMergePltToTextFile(HPGLPointList, Path);
            }
            catch
            {
                MessageBox.Show(GlobalVar.m_EString66);
                return;
            }
        }
        #endregion

        #region *** 公用方法 ***




        /// <summary>
        /// 得到首尾预处理的数据
        /// </summary>
        /// <param name="HPGLPointList"></param>
        /// <param name="m_begin">百分比数值</param>
        /// <param name="m_end">百分比数值</param>
        private static void GetBeginEndHPGLPoints(ref List<HPGLPoint> HPGLPointList, float m_begin, float m_end)
        {
            // Keeps the horizontal slice between m_begin and m_end percent of the height, counted
            // down from the top (Y2). Both passes use GetHPGLPoints2 with proportion 1 as a
            // cutter: the orders are reset to 0, points are tagged by band, and the unwanted band
            // is removed. Height 1000 with begin 10 and end 90 gives H1 = 100 and H2 = 900. The
            // first pass drops the top 100 units, and the second keeps the next 800.
            if (m_begin == 0f && m_end == 100f)//如果不需要处理
            {
                return;
            }
            int X1 = HPGLPointList.Min(p => p.X);
            int X2 = HPGLPointList.Max(p => p.X);
            int Y1 = HPGLPointList.Min(p => p.Y);
            int Y2 = HPGLPointList.Max(p => p.Y);
            // Spans in drawing units. With proportion 1, GetHPGLPoints2 keeps X and Y unchanged
            // except for the boundary points it adds.
            int dnX = DoubleToInt(X2 - X1);
            int dnH = DoubleToInt(Y2 - Y1);
            int H1 = DoubleToInt(m_begin / 100f * dnH);
            int H2 = DoubleToInt(m_end / 100f * dnH);
            if (m_begin != 0f)//如果分数不为0，取其H1到H高度的数据
            {
                // The orders must be reset, because GetHPGLPoints2 returns the list with its
                // existing Order values when the whole height fits in one band. With begin at 100
                // or more, every point stays at 0 and is removed.
                HPGLPointList.ForEach(p => p.Order = 0);
                HPGLPointList = GetHPGLPoints2(HPGLPointList, dnX, dnH, Y2, H1, 1);
                // Band 0 is the top H1 units. Removing it leaves the part from H1 downwards,
                // including the boundary points that GetHPGLPoints2 inserted where segments cross
                // that line.
                HPGLPointList.RemoveAll(p => p.Order == 0);
            }
            if (m_end != 100f)//如果分数不为1，取0到H2高度低数据
            {
                HPGLPointList.ForEach(p => p.Order = 0);
                // The second pass measures from Y2 - H1, the new top, with band height H2 - H1,
                // and keeps only band 0. H1 is 0 when no begin trimming was requested, so the same
                // call serves both cases.
                HPGLPointList = GetHPGLPoints2(HPGLPointList, dnX, dnH - H1, Y2 - H1, H2 - H1, 1);
                HPGLPointList.RemoveAll(p => p.Order > 0);
            }
            // Orders are cleared on exit, so later band tagging and the page layout start from a
            // clean state.
            HPGLPointList.ForEach(p => p.Order = 0);
        }


        /// <summary>
        /// 得到分页数据
        /// </summary>
        /// <param name="HPGLPointList">原始数据</param>
        /// <param name="count">打印铺数</param>
        /// <param name="rotate">默认顺时针旋转0次</param>
        /// <param name="isPrint"></param>
        private static List<HPGLPoint> GetSubHPGLPoints(ref List<HPGLPoint> HPGLPointList, int count, int rotate, double VariationRate, bool isPrint)
        {
            // hPGLPoints1 is the turned copy, subHPGLPoints the same points tagged by page, and
            // towHPGLPoints the pages placed side by side together with their marks.
            List<HPGLPoint> hPGLPoints1 = new List<HPGLPoint>();
            List<HPGLPoint> subHPGLPoints = new List<HPGLPoint>();
            List<HPGLPoint> towHPGLPoints = new List<HPGLPoint>();
            // The drawing is first turned a quarter (new Y = old X, new X = minY1 + maxY1 - old
            // Y), so paging cuts along the new Y axis. Order is reset to 0 on every copied point.
            int minY1 = HPGLPointList.Min(p => p.Y);
            int maxY1 = HPGLPointList.Max(p => p.Y);
            for (int i = 0; i < HPGLPointList.Count; i++)
            {
                hPGLPoints1.Add(new HPGLPoint()
                  {
                      Y = HPGLPointList[i].X,
                      X = minY1 + maxY1 - HPGLPointList[i].Y,
                      IsPenUp = HPGLPointList[i].IsPenUp,
                      IsPenDown = HPGLPointList[i].IsPenDown,
                      PenWidth = HPGLPointList[i].PenWidth,
                      Order = 0,
                      IsDash = HPGLPointList[i].IsDash,
                      ColorString = HPGLPointList[i].ColorString
                  });
            }
            int minX = hPGLPoints1.Min(p => p.X);
            int maxX = hPGLPoints1.Max(p => p.X);
            int minY = hPGLPoints1.Min(p => p.Y);
            int maxY = hPGLPoints1.Max(p => p.Y);
            int rangeX = maxX - minX;
            int rangeY = maxY - minY;
            // c is the page length in drawing units: count divided by the per-unit scale. For
            // count 1600 and VariationRate 0.025 it is 64000. GetHPGLPoints then tags every point
            // with the page it falls in, measured up from minY.
            int c = DoubleToInt(count / VariationRate);
            subHPGLPoints = GetHPGLPoints(hPGLPoints1, rangeX, rangeY, minY, c, 1);
            int maxOrder = subHPGLPoints.Max(p => p.Order);
            // The caller's list is emptied here. It is refilled only in print mode, so display
            // callers get back an empty list through ref.
            HPGLPointList.Clear();
            // The gap and mark sizes are fixed values divided by the same per-unit scale, so they
            // keep their size on paper whatever the file's rate. With 0.025, 10 becomes 400 units
            // and 120 becomes 4800.
            int space = DoubleToInt(SystemParam.m_nPageDistance / VariationRate);
            int Big_Width = DoubleToInt(10 / VariationRate);
            int Small_Width = DoubleToInt(2 / VariationRate);
            int space_Width = DoubleToInt(5 / VariationRate);
            int time_Heigth = DoubleToInt(20 / VariationRate);
            int time_Heigth2 = DoubleToInt(40 / VariationRate);
            int Head_H = DoubleToInt(120 / VariationRate);

            // Page i is moved right by i × (rangeX + space) and down by i × c, so all pages start
            // at the same Y and sit side by side with a gap of space between them.
            for (int i = 0; i <= maxOrder; i++)
            {
                List<HPGLPoint> towHPGLPointsTemp = new List<HPGLPoint>();

                towHPGLPointsTemp.AddRange(subHPGLPoints.FindAll(p => p.Order == i));
                if (towHPGLPointsTemp.Count > 0)
                {
                    int minX2 = towHPGLPointsTemp.Min(p => p.X);
                    int maxX2 = towHPGLPointsTemp.Max(p => p.X);
                    int minY2 = towHPGLPointsTemp.Min(p => p.Y);
                    int maxY2 = towHPGLPointsTemp.Max(p => p.Y);
                    for (int j = 0; j < towHPGLPointsTemp.Count; j++)
                    {
                        // For example, on page 2 with rangeX 3000, space 400 and c 64000, X grows
                        // by 6800 and Y drops by 128000.
                        towHPGLPoints.Add(new HPGLPoint()
                          {
                              X = towHPGLPointsTemp[j].X + i * (rangeX + space),
                              Y = towHPGLPointsTemp[j].Y - i * (c),
                              IsPenUp = towHPGLPointsTemp[j].IsPenUp,
                              IsPenDown = towHPGLPointsTemp[j].IsPenDown,
                              PenWidth = towHPGLPointsTemp[j].PenWidth,
                              Order = towHPGLPointsTemp[j].Order,
                              IsDash = towHPGLPointsTemp[j].IsDash,
                              ColorString = towHPGLPointsTemp[j].ColorString
                          });
                    }
                    int minX3 = towHPGLPoints.Min(p => p.X);
                    int maxX3 = towHPGLPoints.Max(p => p.X);
                    int minY3 = towHPGLPoints.Min(p => p.Y);
                    int maxY3 = towHPGLPoints.Max(p => p.Y);

                    // Connector marks. Every page except the last gets a mark row along its top
                    // edge (minY + c) with triangles toward smaller Y. Every page except the first
                    // gets one along its bottom edge (minY) with triangles toward larger Y. Both
                    // rows span that page's X range.
                    if (SystemParam.m_bShowConnecter)
                    {
                        // The mark row spans page i exactly. With minX 0, rangeX 3000 and space
                        // 400, page 1 runs from px1 3400 to px2 6400.
                        int px1 = minX + (rangeX + space) * i;
                        int px2 = minX + (rangeX) * (i + 1) + space * i;
                        if (i < maxOrder)
                        {
                            DrawDottedLine(ref towHPGLPoints, px1, px2, minY + c, VariationRate, 1, Big_Width, Small_Width, space_Width, time_Heigth, time_Heigth2, Head_H);
                        }
                        if (i > 0)
                        {
                            DrawDottedLine(ref towHPGLPoints, px1, px2, minY, VariationRate, 2, Big_Width, Small_Width, space_Width, time_Heigth, time_Heigth2, Head_H);

                        }
                    }

                }

            }

            // A zero-length line at the bottom-right corner of the last page is appended, so the
            // layout's bounds reach that corner even when the last page's drawing ends short of
            // it.
            int lastX = minX + (rangeX + space) * maxOrder + rangeX;
            int lastY1 = minY;
            GetLinePoints(ref towHPGLPoints, lastX, lastY1, lastX, lastY1);
            // Print mode turns the layout back a quarter (new Y = minTows + maxTows - X, new X =
            // Y) into the caller's list. Every Order is set to 0, ready for later band tagging.
            if (isPrint)
            {
                int minTows = towHPGLPoints.Min(p => p.X);
                int maxTows = towHPGLPoints.Max(p => p.X);
                int minTowss = towHPGLPoints.Min(p => p.Y);
                int maxTowss = towHPGLPoints.Max(p => p.Y);
                for (int i = 0; i < towHPGLPoints.Count; i++)
                {
                    HPGLPointList.Add(new HPGLPoint()
                      {
                          Y = minTows + maxTows - towHPGLPoints[i].X,
                          X = towHPGLPoints[i].Y,
                          IsPenUp = towHPGLPoints[i].IsPenUp,
                          IsPenDown = towHPGLPoints[i].IsPenDown,
                          PenWidth = towHPGLPoints[i].PenWidth,
                          Order = 0,
                          IsDash = towHPGLPoints[i].IsDash,
                          ColorString = towHPGLPoints[i].ColorString
                      });
                }
            }
            // The returned list stays in the turned, side-by-side frame, which the display callers
            // convert to lines.
            return towHPGLPoints;
        }


        /// <summary>
        /// 保存为单色bmp到指定文件夹
        /// </summary>
        /// <param name="hPGLPointSortList">数据</param>
        /// <param name="width">单色位图的宽度</param>
        /// <param name="height">单色位图的高度</param>
        /// <param name="order">目前保存的是单色位图的给数数据，目前最大保存的只有4列</param>
        /// <param name="BranchHeight">当前加载的数据bmp高度,即是ByteHeight</param>
        public static void PrintingNew(string strname, string date, List<HPGLPoint> hPGLPointSortList, int width, int height, int order, int BranchHeight, int m_rotate, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB, ref byte[,] data)//保存为单色bmp到指定文件夹
        {
            // Draws band `order` of a banded list into the shared GlobalVar.m_bitmapTemp and reads
            // its top-left width × height pixels back into data (1 = ink) and dataR/G/B. For some
            // print types it then clears small steps next to long runs. The first band gets the
            // header strip and the last band the name/time line. The ref arrays are reallocated
            // here and may be replaced by taller merged arrays.
            bool IsPenUp = false;
            HPGLPoint oldPoint = new HPGLPoint();
            HPGLPoint hPGLPoint = new HPGLPoint();
            InitDataNew(ref data, width, height);
            InitDataNewRGB(ref dataR, width, height);
            InitDataNewRGB(ref dataG, width, height);
            InitDataNewRGB(ref dataB, width, height);
            // The extents cover all bands. X2 (the smallest X) becomes the left edge and Y1 (the
            // largest Y) the top, so a point lands at (X - X2, Y1 - Y - BranchHeight × order).
            // With Y1 12000, BranchHeight 5000 and order 1, Y 6500 goes to row 500.
            int X1 = hPGLPointSortList.Max(p => p.X);
            int X2 = hPGLPointSortList.Min(p => p.X);
            int Y1 = hPGLPointSortList.Max(p => p.Y);
            int Y2 = hPGLPointSortList.Min(p => p.Y);
            int O1 = hPGLPointSortList.Max(p => p.Order);
            // Drawing goes to the shared m_bitmapTemp, cleared to white. With antialiasing, edge
            // pixels can come out grey, and the m_nyuzhi threshold later decides which of them
            // count as ink.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(GlobalVar.m_bitmapTemp);

            g.Clear(System.Drawing.Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), 1);
            // Only points tagged with the requested band are drawn. The boundary points added by
            // GetHPGLPoints2 close each band's segments at its edges.
            List<HPGLPoint> hPGLPointSortListItem1 = hPGLPointSortList.FindAll(p => p.Order == order);

            if (hPGLPointSortListItem1.Count > 0)
            {
                for (int j = 0; j < hPGLPointSortListItem1.Count; j++)
                {

                    // The flag here means that the previous point was pen-down. A segment is drawn
                    // only between two consecutive pen-down points, and a pen-up point just clears
                    // the flag; its own coordinates are never drawn from.
                    if (hPGLPointSortListItem1[j].IsPenUp)
                    {
                        IsPenUp = false;
                    }
                    else if (hPGLPointSortListItem1[j].IsPenDown)
                    {
                        if (IsPenUp)
                        {
                            // getPoint turns negative offsets into 0, so points outside the band
                            // are pinned to its top or left edge instead of going off the bitmap.
                            int x1 = getPoint(oldPoint.X - X2);
                            int y1 = getPoint(Y1 - oldPoint.Y - BranchHeight * order);
                            int x2 = getPoint(hPGLPointSortListItem1[j].X - X2);
                            int y2 = getPoint(Y1 - hPGLPointSortListItem1[j].Y - BranchHeight * order);
                            HPGLPoint point1 = new HPGLPoint() { X = x1, Y = y1 };
                            HPGLPoint point2 = new HPGLPoint() { X = x2, Y = y2 };
                            // ColorString is read as three comma-separated integers for red, green
                            // and blue, and the pen takes the colour of the segment's start point.
                            // A string with fewer than three integers makes the split or
                            // Int32.Parse throw.
                            List<string> temp = oldPoint.ColorString.Split(',').ToList();
                            pen1.Color = System.Drawing.Color.FromArgb(Int32.Parse(temp[0]), Int32.Parse(temp[1]), Int32.Parse(temp[2]));
                            g.DrawLine(pen1, point1.X, point1.Y, point2.X, point2.Y);
                            oldPoint.X = hPGLPointSortListItem1[j].X;
                            oldPoint.Y = hPGLPointSortListItem1[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem1[j].ColorString;
                        }
                        else
                        {
                            oldPoint.X = hPGLPointSortListItem1[j].X;
                            oldPoint.Y = hPGLPointSortListItem1[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem1[j].ColorString;
                        }
                        IsPenUp = true;
                    }
                }
            }
            // Only the top-left width × height area of m_bitmapTemp is read back. That is why band
            // coordinates were shifted to start at row 0.
            BmpToDataNew(width, height, ref data, ref dataR, ref dataG, ref dataB);

            #region 处理掉的孔洞
            // Post-pass for print types other than 0 and 3. On each line it finds runs of at least
            // 3 ink cells, then inspects the neighbouring line. An ink stretch starting at either
            // end of the run and shorter than the run is cleared. A lone cell is cleared only when
            // the lines two ahead and one behind have no ink at that position.
            if (MachineParam.m_nPrintType != 0 && MachineParam.m_nPrintType != 3)
            {
                int minY1 = 0;
                int maxY1 = 0;
                // Upper limit on how many neighbouring cells a single step may clear. Longer
                // stretches are left alone.
                int MAXPIXCOUNT = 10000;
                bool yespen = false;
                int countY = data.GetLength(0);
                int countX = data.GetLength(1);


                // The first pass walks the second index and scans runs along the first index. Its
                // neighbour is the same cells at second index j + 1.
                for (int j = 0; j < countX; j++)
                {
                    #region *** 横线处理 ***
                    yespen = false;
                    minY1 = 0;
                    maxY1 = 0;
                    for (int i = 0; i < countY; i++)
                    {
                        // A run grows while the cells are ink. The last index goes through the
                        // other branch, so a run that touches the end is still extended there and
                        // then examined.
                        if (data[i, j] == 1 && i != countY - 1)
                        {
                            if (!yespen)
                            {
                                minY1 = i;
                                maxY1 = i;
                                yespen = true;
                            }
                            else
                            {
                                maxY1 = i;
                                yespen = true;
                            }
                        }
                        else
                        {
                            if (data[i, j] == 1 && i == countY - 1)
                            {
                                if (!yespen)
                                {
                                    minY1 = i;
                                    maxY1 = i;
                                    yespen = true;
                                }
                                else
                                {
                                    maxY1 = i;
                                    yespen = true;
                                }
                            }
                            if (yespen)
                            {
                                yespen = false;
                                int cout = maxY1 - minY1 + 1;//x坐标数量
                                // Runs shorter than 3 cells and runs on the last line are skipped,
                                // because there is no next line to compare.
                                if (cout >= 3 && j + 1 < countX)
                                {
                                    if (data[minY1, j + 1] == 1)
                                    {
                                        int countTemp = 0;
                                        // Counts how far ink in the next line continues from the
                                        // run's start. Example: a run over 10..19 (cout 10) and
                                        // next-line ink over 10..13 gives countTemp 4, so cells
                                        // 10..13 of the next line are cleared. Ink over 10..19
                                        // gives 10, which equals cout, so it stays.
                                        for (int mm = minY1; mm <= maxY1; mm++)
                                        {
                                            if (data[mm, j + 1] == 1)
                                            {
                                                countTemp++;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        if (countTemp > 0)
                                        {
                                            if (countTemp == 1)
                                            {
                                                // A lone neighbour cell is kept if the line after it
                                                // or the line before the run also has ink there, so
                                                // it belongs to a longer vertical stroke.
                                                if (j + 2 < countX && data[minY1, j + 2] == 1)
                                                {
                                                    //跳过
                                                }
                                                else if (j - 1 >= 0 && data[minY1, j - 1] == 1)
                                                {
                                                    //跳过
                                                }
                                                else
                                                {
                                                    data[minY1, j + 1] = 0;
                                                }
                                            }
                                            else if (countTemp != cout && countTemp <= MAXPIXCOUNT)
                                            {

                                                for (int mm = minY1; mm < minY1 + countTemp; mm++)
                                                {
                                                    data[mm, j + 1] = 0;
                                                }
                                            }
                                        }

                                    }
                                    // The same check from the other end of the run, walking
                                    // backwards from maxY1.
                                    if (data[maxY1, j + 1] == 1)
                                    {
                                        int countTemp = 0;
                                        for (int mm = maxY1; mm >= minY1; mm--)
                                        {
                                            if (data[mm, j + 1] == 1)
                                            {
                                                countTemp++;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        if (countTemp > 0)
                                        {
                                            if (countTemp == 1)
                                            {
                                                if (j + 2 < countX && data[maxY1, j + 2] == 1)
                                                {
                                                    //跳过
                                                }
                                                else if (j - 1 >= 0 && data[maxY1, j - 1] == 1)
                                                {
                                                    //跳过
                                                }
                                                else
                                                {
                                                    data[maxY1, j + 1] = 0;
                                                }
                                            }
                                            else if (countTemp != cout && countTemp <= MAXPIXCOUNT)
                                            {
                                                for (int mm = maxY1; mm > maxY1 - countTemp; mm--)
                                                {
                                                    data[mm, j + 1] = 0;
                                                }
                                            }
                                        }

                                    }

                                }

                            }
                            else
                            {
                                yespen = false;
                            }
                        }
                    }
                    #endregion
                }

                // The second pass repeats the rule with the axes exchanged. It runs on the array
                // already changed by the first pass, so cells cleared there are no longer counted.
                for (int j = 0; j < countY; j++)
                {
                    #region *** 竖线处理 ***
                    yespen = false;
                    minY1 = 0;
                    maxY1 = 0;
                    for (int i = 0; i < countX; i++)
                    {
                        if (data[j, i] == 1 && i != countX - 1)
                        {
                            if (!yespen)
                            {
                                minY1 = i;
                                maxY1 = i;
                                yespen = true;
                            }
                            else
                            {
                                maxY1 = i;
                                yespen = true;
                            }
                        }
                        else
                        {
                            if (data[j, i] == 1 && i == countX - 1)
                            {
                                if (!yespen)
                                {
                                    minY1 = i;
                                    maxY1 = i;
                                    yespen = true;
                                }
                                else
                                {
                                    maxY1 = i;
                                    yespen = true;
                                }
                            }
                            if (yespen)
                            {
                                yespen = false;
                                int cout = maxY1 - minY1 + 1;//x坐标数量
                                if (cout >= 3 && j + 1 < countY)
                                {
                                    if (data[j + 1, minY1] == 1)
                                    {
                                        int countTemp = 0;
                                        for (int mm = minY1; mm <= maxY1; mm++)
                                        {
                                            if (data[j + 1, mm] == 1)
                                            {
                                                countTemp++;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        if (countTemp > 0)
                                        {
                                            if (countTemp == 1)
                                            {
                                                if (j + 2 < countY && data[j + 2, minY1] == 1)
                                                {
                                                    //跳过
                                                }
                                                else if (j - 1 >= 0 && data[j - 1, minY1] == 1)
                                                {
                                                    //跳过
                                                }
                                                else
                                                {
                                                    data[j + 1, minY1] = 0;
                                                }
                                            }
                                            else if (countTemp != cout && countTemp <= MAXPIXCOUNT)
                                            {

                                                for (int mm = minY1; mm < minY1 + countTemp; mm++)
                                                {
                                                    data[j + 1, mm] = 0;
                                                }
                                            }
                                        }

                                    }
                                    if (data[j + 1, maxY1] == 1)
                                    {
                                        int countTemp = 0;
                                        for (int mm = maxY1; mm >= minY1; mm--)
                                        {
                                            if (data[j + 1, mm] == 1)
                                            {
                                                countTemp++;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        if (countTemp > 0)
                                        {
                                            if (countTemp == 1)
                                            {
                                                if (j + 2 < countY && data[j + 2, maxY1] == 1)
                                                {
                                                    //跳过
                                                }
                                                else if (j - 1 >= 0 && data[j - 1, maxY1] == 1)
                                                {
                                                    //跳过
                                                }
                                                else
                                                {
                                                    data[j + 1, maxY1] = 0;
                                                }
                                            }
                                            else if (countTemp != cout && countTemp <= MAXPIXCOUNT)
                                            {
                                                for (int mm = maxY1; mm > maxY1 - countTemp; mm--)
                                                {
                                                    data[j + 1, mm] = 0;
                                                }
                                            }
                                        }

                                    }

                                }

                            }
                            else
                            {
                                yespen = false;
                            }
                        }
                    }
                    #endregion
                }
            }

            #endregion
            {
                #region 添加文件名与系统时间
                string printText = "";
                // Text for the last band: the date and name when both options are on, one of them
                // when only one is, and an empty string when neither is, in which case it is never
                // drawn.
                if (SystemParam.m_bPrintFileName && SystemParam.m_bPrintSystemTime)
                {
                    printText = date + " " + strname;
                }
                else
                {
                    if (!SystemParam.m_bPrintFileName && SystemParam.m_bPrintSystemTime)
                    {
                        printText = date;
                    }
                    else if (SystemParam.m_bPrintFileName && !SystemParam.m_bPrintSystemTime)
                    {
                        printText = strname;
                    }
                }
                #endregion
                // The first band gets a 10-row blank strip above it. When enabled, that strip is
                // extended with the cleaning strip and/or the head text, and the prefix is merged
                // in front of every channel.
                if (order == 0)
                {
                    #region 处理第一行的数据0-40像素
                    byte[,] data_Clean = null;
                    byte[,] data_CleanR = null;
                    byte[,] data_CleanG = null;
                    byte[,] data_CleanB = null;
                    byte[,] data2 = PrintNull(width, 10);
                    byte[,] data2R = PrintNullRGB(width, 10);
                    byte[,] data2G = PrintNullRGB(width, 10);
                    byte[,] data2B = PrintNullRGB(width, 10);
                    if (SystemParam.m_bPrintOfferClean)
                    {
                        data_Clean = PrintHead(width, ref data_CleanR, ref data_CleanG, ref data_CleanB);
                        if (SystemParam.m_bIsUseFileHead)
                        {
                            // The head text sits to the right of the cleaning bars. Its X offset
                            // is 100 × cleaning count + 200, stretched by DPIX / DPIY, so 3 strips
                            // with equal DPI give 500. Its rows are 10 to 109 of the block.
                            int headHeight = 100 * SystemParam.m_nBeforeDrawCleanCount + 200;
                            headHeight = DoubleToInt(headHeight * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));
                            PathNameToBitmap(SystemParam.m_strFileHeadText, width, headHeight, 10, 100, System.Drawing.FontStyle.Bold, ref data_Clean, ref data_CleanR, ref data_CleanG, ref data_CleanB);

                        }
                    }
                    else if (SystemParam.m_bIsUseFileHead)
                    {
                        // Without the cleaning strip, the head text alone goes into a 180-row
                        // blank block, at X offset 100 and row 10, with glyphs 100 pixels high.
                        data_Clean = PrintNull(width, 180);
                        data_CleanR = PrintNullRGB(width, 180);
                        data_CleanG = PrintNullRGB(width, 180);
                        data_CleanB = PrintNullRGB(width, 180);
                        PathNameToBitmap(SystemParam.m_strFileHeadText, width, 100, 10, 100, System.Drawing.FontStyle.Bold, ref data_Clean, ref data_CleanR, ref data_CleanG, ref data_CleanB);

                    }

                    if (data_Clean != null)
                    {

                        // MargeData stacks along the second index with the prefix first, so the
                        // drawing of this band starts after the prefix rows.
                        data2R = MargeData(data2R, data_CleanR);
                        data2G = MargeData(data2G, data_CleanG);
                        data2B = MargeData(data2B, data_CleanB);
                        data2 = MargeData(data2, data_Clean);
                    }

                    // A single-band drawing gets both the prefix and the suffix. The suffix is
                    // appended before the prefix is merged in front.
                    if (order == O1)
                    {
                        if (SystemParam.m_bPrintFileName || SystemParam.m_bPrintSystemTime)
                        {
                            //加载时间与文件名
                            byte[,] data_File = PrintNull(width, 100);
                            byte[,] data_FileR = PrintNullRGB(width, 100);
                            byte[,] data_FileG = PrintNullRGB(width, 100);
                            byte[,] data_FileB = PrintNullRGB(width, 100);
                            // The name/time line is a 100-row block. The text starts 100 pixels
                            // in, with glyphs 80 high from row 20, so rows 20 to 99 are written
                            // and nothing runs past the block.
                            PathNameToBitmap(printText, width, 100, 20, 80, System.Drawing.FontStyle.Regular, ref data_File, ref data_FileR, ref data_FileG, ref data_FileB);

                            dataR = MargeData(dataR, data_FileR);
                            dataG = MargeData(dataG, data_FileG);
                            dataB = MargeData(dataB, data_FileB);
                            data = MargeData(data, data_File);
                        }
                    }
                    dataR = MargeData(data2R, dataR);
                    dataG = MargeData(data2G, dataG);
                    dataB = MargeData(data2B, dataB);
                    data = MargeData(data2, data);
                    #endregion
                }

                // The last band of a multi-band drawing gets the name/time line appended after it.
                if (order == O1 && order != 0)
                {
                    if (SystemParam.m_bPrintFileName || SystemParam.m_bPrintSystemTime)
                    {
                        //加载时间与文件名
                        byte[,] data_File = PrintNull(width, 100);
                        byte[,] data_FileR = PrintNullRGB(width, 100);
                        byte[,] data_FileG = PrintNullRGB(width, 100);
                        byte[,] data_FileB = PrintNullRGB(width, 100);
                        PathNameToBitmap(printText, width, 100, 20, 80, System.Drawing.FontStyle.Regular, ref data_File, ref data_FileR, ref data_FileG, ref data_FileB);

                        dataR = MargeData(dataR, data_FileR);
                        dataG = MargeData(dataG, data_FileG);
                        dataB = MargeData(dataB, data_FileB);
                        data = MargeData(data, data_File);
                    }
                }
                // Only the Graphics is disposed. m_bitmapTemp stays alive as the shared target for
                // the next band.
                g.Dispose();
                GC.Collect();

            }
        }

        /// <summary>
        /// Mono-only counterpart of PrintingNew. It draws the band the same way, reads it back
        /// through BmpToDataNewMono and applies the same prefix and suffix rules. It keeps no RGB
        /// channels and skips the print-type clean-up pass.
        /// </summary>
        public static void PrintingNewMono(string strname, string date, List<HPGLPoint> hPGLPointSortList, int width, int height, int order, int BranchHeight, int m_rotate, ref byte[,] data)//保存为单色bmp到指定文件夹
        {
            bool IsPenUp = false;
            HPGLPoint oldPoint = new HPGLPoint();
            HPGLPoint hPGLPoint = new HPGLPoint();
            InitDataNew(ref data, width, height);
            int X1 = hPGLPointSortList.Max(p => p.X);
            int X2 = hPGLPointSortList.Min(p => p.X);
            int Y1 = hPGLPointSortList.Max(p => p.Y);
            int Y2 = hPGLPointSortList.Min(p => p.Y);
            int O1 = hPGLPointSortList.Max(p => p.Order);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(GlobalVar.m_bitmapTemp);

            g.Clear(System.Drawing.Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), 1);
            List<HPGLPoint> hPGLPointSortListItem1 = hPGLPointSortList.FindAll(p => p.Order == order);

            if (hPGLPointSortListItem1.Count > 0)
            {
                for (int j = 0; j < hPGLPointSortListItem1.Count; j++)
                {

                    if (hPGLPointSortListItem1[j].IsPenUp)
                    {
                        IsPenUp = false;
                    }
                    else if (hPGLPointSortListItem1[j].IsPenDown)
                    {
                        if (IsPenUp)
                        {
                            // Same placement as in PrintingNew: the left edge is at the smallest
                            // X, and the top is the largest Y less BranchHeight × order, with
                            // negatives pinned to 0.
                            int x1 = getPoint(oldPoint.X - X2);
                            int y1 = getPoint(Y1 - oldPoint.Y - BranchHeight * order);
                            int x2 = getPoint(hPGLPointSortListItem1[j].X - X2);
                            int y2 = getPoint(Y1 - hPGLPointSortListItem1[j].Y - BranchHeight * order);
                            HPGLPoint point1 = new HPGLPoint() { X = x1, Y = y1 };
                            HPGLPoint point2 = new HPGLPoint() { X = x2, Y = y2 };
                            List<string> temp = oldPoint.ColorString.Split(',').ToList();
                            pen1.Color = System.Drawing.Color.FromArgb(Int32.Parse(temp[0]), Int32.Parse(temp[1]), Int32.Parse(temp[2]));
                            g.DrawLine(pen1, point1.X, point1.Y, point2.X, point2.Y);
                            oldPoint.X = hPGLPointSortListItem1[j].X;
                            oldPoint.Y = hPGLPointSortListItem1[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem1[j].ColorString;
                        }
                        else
                        {
                            oldPoint.X = hPGLPointSortListItem1[j].X;
                            oldPoint.Y = hPGLPointSortListItem1[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem1[j].ColorString;
                        }
                        IsPenUp = true;
                    }
                }
            }
            BmpToDataNewMono(width, height, ref data);

            {
                #region 添加文件名与系统时间
                string printText = "";
                if (SystemParam.m_bPrintFileName && SystemParam.m_bPrintSystemTime)
                {
                    printText = date + " " + strname;
                }
                else
                {
                    if (!SystemParam.m_bPrintFileName && SystemParam.m_bPrintSystemTime)
                    {
                        printText = date;
                    }
                    else if (SystemParam.m_bPrintFileName && !SystemParam.m_bPrintSystemTime)
                    {
                        printText = strname;
                    }
                }
                #endregion
                if (order == 0)
                {
                    #region 处理第一行的数据0-40像素
                    byte[,] data_Clean = null;

                    byte[,] data2 = PrintNull(width, 10);


                    // The cleaning strip comes from PrintHeadMono. The head text is written into
                    // the same mono array, to the right of the bars.
                    if (SystemParam.m_bPrintOfferClean)//清洗需要打印第一个条带
                    {
                        data_Clean = PrintHeadMono(width);
                        if (SystemParam.m_bIsUseFileHead)
                        {
                            int headHeight = 100 * SystemParam.m_nBeforeDrawCleanCount + 200;
                            headHeight = DoubleToInt(headHeight * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));
                            PathNameToBitmapMono(SystemParam.m_strFileHeadText, width, headHeight, 10, 100, System.Drawing.FontStyle.Bold, ref data_Clean);

                        }
                    }
                    else if (SystemParam.m_bIsUseFileHead)
                    {
                        data_Clean = PrintNull(width, 180);
                        PathNameToBitmapMono(SystemParam.m_strFileHeadText, width, 100, 10, 100, System.Drawing.FontStyle.Bold, ref data_Clean);

                    }

                    if (data_Clean != null)
                    {

                        data2 = MargeData(data2, data_Clean);
                    }

                    if (order == O1)
                    {
                        if (SystemParam.m_bPrintFileName || SystemParam.m_bPrintSystemTime)
                        {
                            //加载时间与文件名
                            byte[,] data_File = PrintNull(width, 100);

                            PathNameToBitmapMono(printText, width, 100, 20, 80, System.Drawing.FontStyle.Regular, ref data_File);

                            data = MargeData(data, data_File);
                        }
                    }

                    data = MargeData(data2, data);
                    #endregion
                }

                if (order == O1 && order != 0)
                {
                    if (SystemParam.m_bPrintFileName || SystemParam.m_bPrintSystemTime)
                    {
                        //加载时间与文件名
                        byte[,] data_File = PrintNull(width, 100);

                        PathNameToBitmapMono(printText, width, 100, 20, 80, System.Drawing.FontStyle.Regular, ref data_File);


                        data = MargeData(data, data_File);
                    }
                }
                g.Dispose();
                GC.Collect();

            }
        }

        /// <summary>
        /// Flattens a [width, height] mono array into an 8-bit grey row-major buffer. Ink (1)
        /// becomes 0, black, and every other value becomes 255, white. Rows carry no padding, which
        /// is the layout ToGrayBitmap expects for rawValues.
        /// </summary>
        public static byte[] ToByte(byte[,] bytes, int width, int height)
        {
            byte[] returnBytes = new byte[width * height];
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    if (bytes[i, j] == 1)
                    {
                        returnBytes[j * width + i] = 0;
                    }
                    else
                    {
                        returnBytes[j * width + i] = 255;
                    }
                }
            }
            return returnBytes;
        }

        /// <summary>
        /// Interleaves three channel arrays into 3-byte-per-pixel rows padded to a multiple of 4
        /// bytes. yu is the padding: for width 5, 15 bytes per row need yu = 1, giving 16. Each
        /// pixel is written r, g, b at 3 × (j × width + i) + j × yu, and the padding bytes are
        /// zeroed.
        /// </summary>
        public static byte[] ToByte2(byte[,] r, byte[,] g, byte[,] b, int width, int height)
        {
            int zhengshu = width * 3 / 4;
            int yu = zhengshu * 4 == (width * 3) ? 0 : (zhengshu + 1) * 4 - width * 3;
            byte[] returnBytes = new byte[(3 * width + yu) * height];
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    int index = 3 * (j * width + i) + j * yu;
                    returnBytes[index] = r[i, j];
                    returnBytes[index + 1] = g[i, j];
                    returnBytes[index + 2] = b[i, j];
                }
                for (int i = 3 * width; i < 3 * width + yu; i++)
                {
                    int index = 3 * j * width + i + j * yu;
                    returnBytes[index] = 0;
                }
            }
            return returnBytes;
        }

        /// <summary>
        /// 单色数据转成单色图片
        /// </summary>
        /// <param name="rawValues"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap ToGrayBitmap(byte[] rawValues, int width, int height)
        {
            //PixelFormat.Format8bppIndexed,每个Byte是八位，即256色，正好是灰色图的数据范围
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            // The locked 8-bit buffer has Stride bytes per row, which can be more than width.
            // offset skips those padding bytes, so width 5 with stride 8 copies 5 bytes and skips
            // 3 per row.
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            int stride = data.Stride;
            int offset = stride - width;//计算列差
            IntPtr iptr = data.Scan0;
            int scanBytes = stride * height;//图片数组长
            int posScan = 0, posReal = 0;//行列数据位置
            byte[] pixelValues = new byte[scanBytes];//为目标数组分配内存

            for (int x = 0; x < height; x++)//计算目标图片数组值
            {
                for (int y = 0; y < width; y++)
                {
                    pixelValues[posScan++] = rawValues[posReal++];
                }
                posScan += offset;//跳过列差
            }
            System.Runtime.InteropServices.Marshal.Copy(pixelValues, 0, iptr, scanBytes);
            bmp.UnlockBits(data);
            ColorPalette palette;
            // ColorPalette has no public constructor, so the palette is taken from a 1×1 indexed
            // bitmap. Its 256 entries are rewritten as an equal-channel grey ramp, so byte value v
            // shows as grey level v.
            using (Bitmap bmp1 = new Bitmap(1, 1, PixelFormat.Format8bppIndexed))//为图片创建灰度色板
            {
                palette = bmp1.Palette;
            }
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            bmp.Palette = palette;
            return bmp;
        }
        #endregion

        #region *** 数据处理方法 ***

        /// <summary>
        /// Draws band `order` into a new 24-bit bitmap of width × height and converts it with
        /// BmpToData2 into a returned mono array plus RGB channels. Unlike PrintingNew, it uses no
        /// shared bitmap and adds no header or text.
        /// </summary>
        public static byte[,] PrintingJCSH(List<HPGLPoint> hPGLPointSortList, int width, int height, int order, int BranchHeight, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB)//保存为单色bmp到指定文件夹
        {
            bool IsPenUp = false;
            HPGLPoint oldPoint = new HPGLPoint();
            byte[,] data = InitData(width, height);
            dataR = InitDataRGB(width, height);
            dataG = InitDataRGB(width, height);
            dataB = InitDataRGB(width, height);
            int X1 = hPGLPointSortList.Max(p => p.X);
            int X2 = hPGLPointSortList.Min(p => p.X);
            int Y1 = hPGLPointSortList.Max(p => p.Y);
            int Y2 = hPGLPointSortList.Min(p => p.Y);
            int O1 = hPGLPointSortList.Max(p => p.Order);

            // A private bitmap is used, sized to the band, so BmpToData2 can read it whole with
            // its own width for row padding.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.Clear(System.Drawing.Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), 1);
            List<HPGLPoint> hPGLPointSortListItem1 = hPGLPointSortList.FindAll(p => p.Order == order);

            if (hPGLPointSortListItem1.Count > 0)
            {
                for (int j = 0; j < hPGLPointSortListItem1.Count; j++)
                {

                    if (hPGLPointSortListItem1[j].IsPenUp)
                    {
                        IsPenUp = false;
                    }
                    else if (hPGLPointSortListItem1[j].IsPenDown)
                    {
                        if (IsPenUp)
                        {
                            int x1 = getPoint(oldPoint.X - X2);
                            int y1 = getPoint(Y1 - oldPoint.Y - BranchHeight * order);
                            int x2 = getPoint(hPGLPointSortListItem1[j].X - X2);
                            int y2 = getPoint(Y1 - hPGLPointSortListItem1[j].Y - BranchHeight * order);
                            HPGLPoint point1 = new HPGLPoint() { X = x1, Y = y1 };
                            HPGLPoint point2 = new HPGLPoint() { X = x2, Y = y2 };
                            List<string> temp = oldPoint.ColorString.Split(',').ToList();
                            pen1.Color = System.Drawing.Color.FromArgb(Int32.Parse(temp[0]), Int32.Parse(temp[1]), Int32.Parse(temp[2]));
                            g.DrawLine(pen1, point1.X, point1.Y, point2.X, point2.Y);
                            oldPoint.X = hPGLPointSortListItem1[j].X;
                            oldPoint.Y = hPGLPointSortListItem1[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem1[j].ColorString;
                        }
                        else
                        {
                            oldPoint.X = hPGLPointSortListItem1[j].X;
                            oldPoint.Y = hPGLPointSortListItem1[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem1[j].ColorString;
                        }
                        IsPenUp = true;
                    }


                }
            }




            BmpToData2(bmp, ref data, ref dataR, ref dataG, ref dataB);
            bmp.Dispose();
            GC.Collect();
            return data;
        }

        /// <summary>
        /// Builds the cleaning strip block: a mono array of width × (dpi × heads + 50) holding
        /// m_nBeforeDrawCleanCount vertical bars, RGB copies of it, and a label beside the bars for
        /// each head. dpi is fixed per print type (150, 180, 128 or 308) and otherwise taken from
        /// SystemParam.m_nPrintDPI. It sets both the bar height and the spacing of the labels.
        /// </summary>
        public static byte[,] PrintHead(int width, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB)
        {
            int dpi = SystemParam.m_nPrintDPI;
            if (MachineParam.m_nPrintType == 0)
            {
                dpi = 150;
            }
            else if (MachineParam.m_nPrintType == 1)
            {
                dpi = 180;
            }
            else if (MachineParam.m_nPrintType == 2)
            {
                dpi = 128;
            }
            else if (MachineParam.m_nPrintType == 3)
            {
                dpi = 308;
            }
            // Label glyph height, 20 pixels less than the per-head height, so the labels stacked
            // dpi rows apart do not overlap.
            int n_h = dpi - 20;
            bool IsPenUp = false;
            int n = MachineParam.m_nHeadNum;
            // Print types 1 and 2 always use one head, whatever m_nHeadNum says.
            if (MachineParam.m_nPrintType == 1 || MachineParam.m_nPrintType == 2)
            {
                n = 1;
            }
            HPGLPoint oldPoint = new HPGLPoint();
            int pixsTemp = dpi * n + 50;
            byte[,] data = InitData(width, pixsTemp);
            List<HPGLPoint> hPGLPointSortListItem1 = new List<HPGLPoint>();

            // zhi is the bar width in pixels, 20 stretched by DPIX / DPIY. Bars repeat every 5 ×
            // zhi, so with equal DPI they cover X 0..19, 100..119 and 200..219. Columns that would
            // pass the array width are skipped one by one.
            int zhi = DoubleToInt(20.0 * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));

            for (int i = 0; i < SystemParam.m_nBeforeDrawCleanCount; i++)//画小条带
            {
                int zhi5 = zhi * 5;
                for (int j = 0; j < zhi; j++)
                {
                    if (zhi5 * i + j < width)
                    {
                        // Each column is a pen-up followed by two pen-down points from Y 0 to dpi
                        // × n, so each column becomes one vertical line.
                        hPGLPointSortListItem1.Add(new HPGLPoint() { IsPenUp = true, IsPenDown = false, PenWidth_L = 1, X = zhi5 * i + j, Y = 0 });
                        hPGLPointSortListItem1.Add(new HPGLPoint() { IsPenUp = false, IsPenDown = true, PenWidth_L = 1, X = zhi5 * i + j, Y = 0 });
                        hPGLPointSortListItem1.Add(new HPGLPoint() { IsPenUp = false, IsPenDown = true, PenWidth_L = 1, X = zhi5 * i + j, Y = dpi * n });
                    }

                }

            }
            // The same pen-state walk as in PrintingNew, but lines go through AddLine into the
            // byte array. Y is flipped against the highest point, dpi × n, and PenWidth_L 1 gives
            // single-pixel lines.
            int X2 = hPGLPointSortListItem1.Min(p => p.X);
            int Y1 = hPGLPointSortListItem1.Max(p => p.Y);
            for (int j = 0; j < hPGLPointSortListItem1.Count; j++)
            {
                if (hPGLPointSortListItem1[j].IsPenUp)
                {
                    IsPenUp = false;
                }
                else if (hPGLPointSortListItem1[j].IsPenDown)
                {
                    if (IsPenUp)
                    {
                        int x1 = getPoint(oldPoint.X - X2);
                        int y1 = getPoint(Y1 - oldPoint.Y);
                        int x2 = getPoint(hPGLPointSortListItem1[j].X - X2);
                        int y2 = getPoint(Y1 - hPGLPointSortListItem1[j].Y);
                        int m_p_s1 = oldPoint.PenWidth_L;
                        int m_p_s2 = hPGLPointSortListItem1[j].PenWidth_L;
                        HPGLPoint point1 = new HPGLPoint() { X = x1, Y = y1, PenWidth_L = m_p_s1 };
                        HPGLPoint point2 = new HPGLPoint() { X = x2, Y = y2, PenWidth_L = m_p_s2 };
                        AddLine(point1, point2, ref data);
                        oldPoint.X = hPGLPointSortListItem1[j].X;
                        oldPoint.Y = hPGLPointSortListItem1[j].Y;
                        oldPoint.PenWidth_L = hPGLPointSortListItem1[j].PenWidth_L;
                    }
                    else
                    {
                        oldPoint.X = hPGLPointSortListItem1[j].X;
                        oldPoint.Y = hPGLPointSortListItem1[j].Y;
                        oldPoint.PenWidth_L = hPGLPointSortListItem1[j].PenWidth_L;
                    }
                    IsPenUp = true;
                }


            }

            // The RGB copies are made from the bars alone. PathNameToBitmap then writes the labels
            // into all four arrays together.
            GetHeadDataRGB(data, ref dataR, ref dataG, ref dataB);

            // Labels start 2 × zhi after the end of the last bar. With 3 bars and zhi 20, the last
            // bar ends at X 219 and tiaodai_h is 260.
            int tiaodai_h = SystemParam.m_nBeforeDrawCleanCount * zhi * 5 - 2 * zhi;
            #region 添加数字
            // Print types 0 and 3 label each head with its number from GetbHeadNumber, stacked dpi
            // rows apart from row 10. Other types draw a single "1". GetbHeadNumber throws when
            // fewer heads are enabled than n.
            if (MachineParam.m_nPrintType == 0 || MachineParam.m_nPrintType == 3)
            {
                int c1 = 0;
                int c2 = 0;
                int c3 = 0;
                int c4 = 0;
                GetbHeadNumber(ref c1, ref c2, ref c3, ref c4);
                if (n >= 1)
                {
                    PathNameToBitmap(c1.ToString(), width, tiaodai_h, 10, n_h, System.Drawing.FontStyle.Regular, ref data, ref dataR, ref dataG, ref dataB);
                }
                if (n >= 2)
                {
                    PathNameToBitmap(c2.ToString(), width, tiaodai_h, dpi + 10, n_h, System.Drawing.FontStyle.Regular, ref data, ref dataR, ref dataG, ref dataB);
                }
                if (n >= 3)
                {
                    PathNameToBitmap(c3.ToString(), width, tiaodai_h, dpi * 2 + 10, n_h, System.Drawing.FontStyle.Regular, ref data, ref dataR, ref dataG, ref dataB);
                }
                if (n >= 4)
                {
                    PathNameToBitmap(c4.ToString(), width, tiaodai_h, dpi * 3 + 10, n_h, System.Drawing.FontStyle.Regular, ref data, ref dataR, ref dataG, ref dataB);
                }
            }
            else
            {
                PathNameToBitmap("1", width, tiaodai_h, 10, n_h, System.Drawing.FontStyle.Regular, ref data, ref dataR, ref dataG, ref dataB);
            }
            return data;
            #endregion
        }


        /// <summary>
        /// Mono counterpart of PrintHead with the same bar geometry and labels, written into one
        /// mono array without RGB copies.
        /// </summary>
        public static byte[,] PrintHeadMono(int width)
        {
            int dpi = SystemParam.m_nPrintDPI;
            if (MachineParam.m_nPrintType == 0)
            {
                dpi = 150;
            }
            else if (MachineParam.m_nPrintType == 1)
            {
                dpi = 180;
            }
            else if (MachineParam.m_nPrintType == 2)
            {
                dpi = 128;
            }
            else if (MachineParam.m_nPrintType == 3)
            {
                dpi = 308;
            }
            int n_h = dpi - 20;
            bool IsPenUp = false;
            int n = MachineParam.m_nHeadNum;
            if (MachineParam.m_nPrintType == 1 || MachineParam.m_nPrintType == 2)
            {
                n = 1;
            }
            HPGLPoint oldPoint = new HPGLPoint();
            int pixsTemp = dpi * n + 50;
            byte[,] data = InitData(width, pixsTemp);
            List<HPGLPoint> hPGLPointSortListItem1 = new List<HPGLPoint>();

            int zhi = DoubleToInt(20.0 * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));
            for (int i = 0; i < SystemParam.m_nBeforeDrawCleanCount; i++)//画小条带
            {
                int zhi5 = zhi * 5;
                for (int j = 0; j < zhi; j++)
                {
                    if (zhi5 * i + j < width)
                    {
                        hPGLPointSortListItem1.Add(new HPGLPoint() { IsPenUp = true, IsPenDown = false, PenWidth_L = 1, X = zhi5 * i + j, Y = 0 });
                        hPGLPointSortListItem1.Add(new HPGLPoint() { IsPenUp = false, IsPenDown = true, PenWidth_L = 1, X = zhi5 * i + j, Y = 0 });
                        hPGLPointSortListItem1.Add(new HPGLPoint() { IsPenUp = false, IsPenDown = true, PenWidth_L = 1, X = zhi5 * i + j, Y = dpi * n });
                    }

                }

            }
            int X2 = hPGLPointSortListItem1.Min(p => p.X);
            int Y1 = hPGLPointSortListItem1.Max(p => p.Y);
            for (int j = 0; j < hPGLPointSortListItem1.Count; j++)
            {
                if (hPGLPointSortListItem1[j].IsPenUp)
                {
                    IsPenUp = false;
                }
                else if (hPGLPointSortListItem1[j].IsPenDown)
                {
                    if (IsPenUp)
                    {
                        int x1 = getPoint(oldPoint.X - X2);
                        int y1 = getPoint(Y1 - oldPoint.Y);
                        int x2 = getPoint(hPGLPointSortListItem1[j].X - X2);
                        int y2 = getPoint(Y1 - hPGLPointSortListItem1[j].Y);
                        int m_p_s1 = oldPoint.PenWidth_L;
                        int m_p_s2 = hPGLPointSortListItem1[j].PenWidth_L;
                        HPGLPoint point1 = new HPGLPoint() { X = x1, Y = y1, PenWidth_L = m_p_s1 };
                        HPGLPoint point2 = new HPGLPoint() { X = x2, Y = y2, PenWidth_L = m_p_s2 };
                        AddLine(point1, point2, ref data);
                        oldPoint.X = hPGLPointSortListItem1[j].X;
                        oldPoint.Y = hPGLPointSortListItem1[j].Y;
                        oldPoint.PenWidth_L = hPGLPointSortListItem1[j].PenWidth_L;
                    }
                    else
                    {
                        oldPoint.X = hPGLPointSortListItem1[j].X;
                        oldPoint.Y = hPGLPointSortListItem1[j].Y;
                        oldPoint.PenWidth_L = hPGLPointSortListItem1[j].PenWidth_L;
                    }
                    IsPenUp = true;
                }


            }


            int tiaodai_h = SystemParam.m_nBeforeDrawCleanCount * zhi * 5 - 2 * zhi;
            #region 添加数字
            if (MachineParam.m_nPrintType == 0 || MachineParam.m_nPrintType == 3)
            {
                int c1 = 0;
                int c2 = 0;
                int c3 = 0;
                int c4 = 0;
                GetbHeadNumber(ref c1, ref c2, ref c3, ref c4);
                if (n >= 1)
                {
                    PathNameToBitmapMono(c1.ToString(), width, tiaodai_h, 10, n_h, System.Drawing.FontStyle.Regular, ref data);
                }
                if (n >= 2)
                {
                    PathNameToBitmapMono(c2.ToString(), width, tiaodai_h, dpi + 10, n_h, System.Drawing.FontStyle.Regular, ref data);
                }
                if (n >= 3)
                {
                    PathNameToBitmapMono(c3.ToString(), width, tiaodai_h, dpi * 2 + 10, n_h, System.Drawing.FontStyle.Regular, ref data);
                }
                if (n >= 4)
                {
                    PathNameToBitmapMono(c4.ToString(), width, tiaodai_h, dpi * 3 + 10, n_h, System.Drawing.FontStyle.Regular, ref data);
                }
            }
            else
            {
                PathNameToBitmapMono("1", width, tiaodai_h, 10, n_h, System.Drawing.FontStyle.Regular, ref data);
            }
            return data;
            #endregion
        }
        /// <summary>
        /// Expands a mono array into three channel arrays of the same size: 0 becomes white (255)
        /// and any other value black (0). The channel arrays are replaced through ref.
        /// </summary>
        private static void GetHeadDataRGB(byte[,] h_data, ref byte[,] h_dataR, ref byte[,] h_dataG, ref byte[,] h_dataB)
        {
            int width = h_data.GetLength(0);
            int height = h_data.GetLength(1);
            h_dataR = new byte[width, height];
            h_dataG = new byte[width, height];
            h_dataB = new byte[width, height];
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    if (h_data[i, j] == 0)
                    {
                        h_dataR[i, j] = 255;
                        h_dataG[i, j] = 255;
                        h_dataB[i, j] = 255;
                    }
                    else
                    {
                        h_dataR[i, j] = 0;
                        h_dataG[i, j] = 0;
                        h_dataB[i, j] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 空行
        /// </summary>
        /// <returns></returns>
        private static byte[,] PrintNull(int width, int height)
        {
            // Blank mono block where every cell is 0, meaning no ink. It is used as the spacer and
            // as the canvas for text blocks.
            byte[,] data2 = InitData(width, height);
            return data2;
        }

        private static byte[,] PrintNullRGB(int width, int height)
        {
            // Blank colour block where every channel is 255, white, matching PrintNull in size.
            byte[,] data2 = InitDataRGB(width, height);
            return data2;
        }

        /// <summary>
        /// 合并位图数据
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        private static byte[,] MargeData(byte[,] data1, byte[,] data2)
        {
            // Joins two arrays along the second index, data1 first. The width comes from data1, so
            // data2 must be at least as wide or indexing throws. A [w,10] and a [w,180] give
            // [w,190].
            int width = data1.GetLength(0);
            int height = data1.GetLength(1) + data2.GetLength(1);
            byte[,] data = new byte[width, height];
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    if (j < data1.GetLength(1))
                    {
                        data[i, j] = data1[i, j];
                    }
                    else
                    {
                        int c = j - data1.GetLength(1);
                        data[i, j] = data2[i, c];
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 实际数据转线条数据显示
        /// </summary>
        /// <param name="HPGLPointList">数据</param>
        private static List<HPGLImage.Line> GetLines(List<HPGLPoint> HPGLPointList)
        {
            // Splits the point sequence at each pen-up point. A pen-up closes the current line,
            // which is kept only if BeValid accepts it, and starts a new one with that point's pen
            // width and colour. Each pen-down point adds a vertex. Points that are neither are
            // skipped.
            List<HPGLImage.Line> lines = new List<HPGLImage.Line>();
            if (HPGLPointList.Count == 0)
            {
                return lines;
            }
            HPGLImage.Line line = new HPGLImage.Line();
            for (int i = 0; i < HPGLPointList.Count; i++)
            {
                if (HPGLPointList[i].IsPenUp)
                {
                    if (line.BeValid())
                    {
                        lines.Add(line);
                    }
                    line = new HPGLImage.Line() { PenWidth = HPGLPointList[i].PenWidth, ColorPen = HPGLPointList[i].ColorString };
                }
                else if (HPGLPointList[i].IsPenDown)
                {
                    line.AddPoint(new PointF(HPGLPointList[i].X, HPGLPointList[i].Y));
                }
            }
            // The last open line is added after the loop, because no pen-up follows it.
            if (line.BeValid())
            {
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// 取直线与特定Y值的交点X坐标值（向上取整）
        /// </summary>
        /// <param name="x1">直线上一个点的x</param>
        /// <param name="y1">直线上一个点的y</param>
        /// <param name="x2">直线上另一个点的x</param>
        /// <param name="y2">直线上另一个点的y</param>
        /// <param name="tempY">已知y</param>
        /// <returns></returns>
        private static int GetIntersectX(int x1, int y1, int x2, int y2, double tempY, int minY, double proportion)
        {
            // Returns the scaled X where the segment (x1,y1)-(x2,y2) crosses the scaled height
            // tempY, measured up from minY. tempY / proportion converts back to drawing units, and
            // k = dx/dy is the inverse slope. Example: (0,0)-(100,200) with minY 0, proportion 1
            // and tempY 100 gives k 0.5 and x 50.
            double k = ((x2 - x1) * 1.0) / (y2 - y1);//Y=kX+b,k为斜率，斜率为0时直线平行于Y轴，排除这种可能，k=(x2-x1)/(y2-y1)
            double x = k * (tempY / proportion - y1 + minY) + x1;
            return DoubleToInt(x * proportion);
        }
        /// <summary>
        /// 取直线与特定Y值的交点X坐标值（向上取整）
        /// </summary>
        /// <param name="x1">直线上一个点的x</param>
        /// <param name="y1">直线上一个点的y</param>
        /// <param name="x2">直线上另一个点的x</param>
        /// <param name="y2">直线上另一个点的y</param>
        /// <param name="tempY">已知y</param>
        /// <returns></returns>
        private static int GetIntersectX2(int x1, int y1, int x2, int y2, double tempY, int maxY, double proportion)
        {
            // Same for heights measured down from maxY: tempY / proportion + y1 - maxY is the drop
            // from the first point. Example: (0,200)-(100,0) with maxY 200, proportion 1 and tempY
            // 100 gives k = 100 / 200 = 0.5 and x = 0.5 × 100 = 50.
            double k = ((x2 - x1) * 1.0) / (y1 - y2);//Y=kX+b,k为斜率，斜率为0时直线平行于Y轴，排除这种可能，k=(x2-x1)/(y2-y1)
            double x = k * (tempY / proportion + y1 - maxY) + x1;
            return DoubleToInt(x * proportion);
        }

        /// <param name="x">坐标x</param>
        /// <param name="y">坐标y</param>
        /// <param name="penWidth">打印宽度</param>
        /// <param name="isPenUp">是否抬笔</param>
        /// <param name="order">数据分配</param>
        /// <returns></returns>
        private static HPGLPoint GetHPGLPoint(int x, int y, int penWidth, bool isPenUp, int order, bool isDash, string colorString)
        {
            // Builds a banded point in which pen-down is always the opposite of pen-up, so every
            // generated point has exactly one pen state.
            HPGLPoint hPGLPoint = new HPGLPoint()
            {
                X = x,
                Y = y,
                IsPenUp = isPenUp,
                IsPenDown = !isPenUp,
                PenWidth = penWidth,
                Order = order,
                IsDash = isDash,
                ColorString = colorString,
            };
            return hPGLPoint;
        }
        /// <summary>
        /// 取数据
        /// </summary>
        /// <param name="intput"></param>
        /// <param name="xishu"></param>
        /// <returns></returns>
        private static HPGLPoint GetOriHPGLPoint(HPGLPoint intput, double xishu)
        {
            // Scales the given point in place, truncating toward zero, and returns the same
            // instance. 7 × 0.5 gives 3.
            intput.X = (int)(intput.X * xishu);
            intput.Y = (int)(intput.Y * xishu);
            return intput;
        }
        /// <summary>
        /// proportion
        /// </summary>
        /// <param name="value"></param>
        /// <param name="proportion"></param>
        /// <returns></returns>
        private static int GetPixelValue(int value, double proportion)
        {
            // Rounds value × proportion with DoubleToInt. With proportion 1, the value comes back
            // unchanged.
            return DoubleToInt(value * proportion);
        }

        /// <summary>
        /// 根据bmp宽度获得每个bmp占用的像素数（最大图片为20M）
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        private static int GetByteHeight(int width)
        {
            // Zero width returns 0 instead of dividing. Otherwise it gives the number of rows
            // whose width fits the Memory budget.
            if (width == 0)
            {
                return 0;
            }
            return Memory / width;
        }

        /// <summary>
        /// Rounds halves up for non-negative input: 2.5 gives 3 and 2.4 gives 2. For negative input
        /// the fraction d - (int)d is negative, which is below 0.5, so the value is truncated
        /// toward zero: -1.7 gives -1.
        /// </summary>
        private static int DoubleToInt(double d)
        {
            if (d - (int)d < 0.5)
            {
                return (int)d;
            }
            return (int)d + 1;
        }
        /// <summary>
        /// 确保坐标不出位图边界
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private static int getPoint(int point)
        {
            // Clamps only the lower side. Negative values become 0, and large values pass through
            // unchanged.
            return (point < 0 ? 0 : point);
        }

        /// <summary>
        /// 判断字符串是否是数值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static bool IsNumeric(string str)
        {
            // Accepts only the characters '0' to '9'. A sign, a space or a decimal point makes the
            // result false.
            char[] ch = new char[str.Length];
            ch = str.ToCharArray();
            for (int j = 0; j < ch.Length; j++)
            {
                if (ch[j] > '9' || ch[j] < '0')
                    return false;
            }
            return true;
        }


        /// <summary>
        /// 取字符串中的数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static int GetStringToInt(string str)
        {
            // Returns the parsed integer, or 1 for null, empty or unparsable text, including
            // values outside the int range.
            if (string.IsNullOrEmpty(str))
            {
                return 1;
            }
            int resultNumber = 1;
            if (int.TryParse(str, out resultNumber))
            {
                return resultNumber;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Same as GetStringToInt, but with 0 as the fallback.
        /// </summary>
        private static int GetStringToInt2(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            int resultNumber = 0;
            if (int.TryParse(str, out resultNumber))
            {
                return resultNumber;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 初始化页面数据
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private static byte[,] InitData(int width, int height)
        {
            // Mono arrays use [x, y] indexing, with 0 meaning no ink and 1 meaning ink.
            byte[,] data = new byte[width, height];
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    data[i, j] = 0;
                }
            }
            return data;
        }

        /// <summary>
        /// Channel arrays start white, with every cell at 255.
        /// </summary>
        private static byte[,] InitDataRGB(int width, int height)
        {
            byte[,] data = new byte[width, height];
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    data[i, j] = 255;
                }
            }
            return data;
        }
        /// <summary>
        /// Replaces the caller's array through ref with a fresh zeroed one of the given size.
        /// Nothing of the old contents is kept.
        /// </summary>
        public static void InitDataNew(ref byte[,] data, int width, int height)
        {
            data = new byte[width, height];
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    data[i, j] = 0;
                }
            }
        }

        /// <summary>
        /// Replaces the caller's channel array with a fresh white one of the given size.
        /// </summary>
        public static void InitDataNewRGB(ref byte[,] data, int width, int height)
        {
            data = new byte[width, height];
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    data[i, j] = 255;
                }
            }
        }
        /// <summary>
        /// 2.3 画位图数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        public static bool AddLine(HPGLPoint startPoint, HPGLPoint endPoint, ref byte[,] data)
        {
            // Draws one segment into a [x, y] mono array by setting cells to 1. Coordinates past
            // the upper bound are clamped to the last index, and negative ones are left as they
            // are; the callers shown pass getPoint results. Only the start point's PenWidth_L sets
            // the thickness. After clamping the bounds test always holds, so the call returns
            // true.
            if (startPoint.X >= data.GetLength(0))
            {
                startPoint.X = data.GetLength(0) - 1;
            }
            if (startPoint.Y >= data.GetLength(1))
            {
                startPoint.Y = data.GetLength(1) - 1;
            }
            if (endPoint.X >= data.GetLength(0))
            {
                endPoint.X = data.GetLength(0) - 1;
            }
            if (endPoint.Y >= data.GetLength(1))
            {
                endPoint.Y = data.GetLength(1) - 1;
            }
            if (startPoint.X < data.GetLength(0) && startPoint.Y < data.GetLength(1) && endPoint.X < data.GetLength(0) && endPoint.Y < data.GetLength(1))
            {
                // Vertical segment: every row from the smaller to the larger Y is set in one
                // column or a band of columns.
                if (endPoint.X == startPoint.X)
                {
                    //横坐标相等，直线和Y轴平行
                    int sY = startPoint.Y > endPoint.Y ? endPoint.Y : startPoint.Y;
                    int eY = startPoint.Y > endPoint.Y ? startPoint.Y : endPoint.Y;
                    if (startPoint.PenWidth_L <= 1)
                    {
                        for (int y = sY; y <= eY; y++)
                        {
                            data[startPoint.X, y] = 1;
                        }
                    }
                    else if (startPoint.PenWidth_L > 1 && startPoint.PenWidth_L <= 2)
                    {
                        // Width 2 also sets the column to the right, or the one to the left when
                        // the line is on the last column.
                        for (int y = sY; y <= eY; y++)
                        {
                            data[startPoint.X, y] = 1;
                            if (startPoint.X + 1 < data.GetLength(0))
                            {
                                data[startPoint.X + 1, y] = 1;
                            }
                            else if (startPoint.X - 1 >= 0)
                            {
                                data[startPoint.X - 1, y] = 1;
                            }
                        }
                    }
                    else
                    {
                        // Wider pens use a half width of PenWidth_L / 2, reduced by one when even,
                        // and fill from X - PenWid to X + PenWid. Widths 4 and 5 give 3 columns, 6
                        // and 7 give 7, and 8 also gives 7. Columns outside the array are skipped.
                        int PenWid = startPoint.PenWidth_L / 2;
                        if (PenWid % 2 == 0)
                        {
                            PenWid--;
                        }
                        for (int y = sY; y <= eY; y++)
                        {
                            for (int x = startPoint.X - PenWid; x < startPoint.X + PenWid + 1; x++)
                            {
                                if (x >= 0 && x < data.GetLength(0))
                                {
                                    data[x, y] = 1;
                                }
                            }

                        }
                    }
                }
                else if (endPoint.Y == startPoint.Y)
                {
                    //纵坐标相等，直线和X轴平行
                    int sX = startPoint.X > endPoint.X ? endPoint.X : startPoint.X;
                    // Horizontal segments mirror the vertical case with rows in place of columns,
                    // including the width rules.
                    int eX = startPoint.X > endPoint.X ? startPoint.X : endPoint.X;
                    if (startPoint.PenWidth_L <= 1)
                    {
                        for (int x = sX; x <= eX; x++)
                        {
                            data[x, startPoint.Y] = 1;
                        }
                    }
                    else if (startPoint.PenWidth_L > 1 && startPoint.PenWidth_L <= 2)
                    {
                        for (int x = sX; x <= eX; x++)
                        {
                            data[x, startPoint.Y] = 1;
                            if (startPoint.Y + 1 < data.GetLength(1))
                            {
                                data[x, startPoint.Y + 1] = 1;
                            }
                            else if (startPoint.Y - 1 >= 0)
                            {
                                data[x, startPoint.Y - 1] = 1;
                            }
                        }
                    }
                    else
                    {
                        int PenWid = startPoint.PenWidth_L / 2;
                        if (PenWid % 2 == 0)
                        {
                            PenWid--;
                        }
                        for (int x = sX; x <= eX; x++)
                        {
                            for (int y = startPoint.Y - PenWid; y < startPoint.Y + PenWid + 1; y++)
                            {
                                if (y >= 0 && y < data.GetLength(1))
                                {
                                    data[x, y] = 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Other segments step through every X from the smaller to the larger end and
                    // set the row round(k × x + b). Math.Round uses banker's rounding by default,
                    // so 2.5 becomes 2.
                    double k = (endPoint.Y - startPoint.Y) * 1.0 / (endPoint.X - startPoint.X);
                    double b = startPoint.Y - k * startPoint.X;
                    data[startPoint.X, startPoint.Y] = 1;
                    data[endPoint.X, endPoint.Y] = 1;
                    int sX = startPoint.X > endPoint.X ? endPoint.X : startPoint.X;
                    int eX = startPoint.X > endPoint.X ? startPoint.X : endPoint.X;
                    int old_y = 0;
                    bool isAutoFit = false;
                    for (int x = sX; x < eX + 1; x++)
                    {
                        int y = (int)Math.Round(k * x + b, 0);
                        if (x == sX)
                        {
                            old_y = y;
                        }
                        // For slopes steeper than 0.6 in magnitude, consecutive X steps can skip
                        // rows, so the rows between the previous y and this y are filled in the
                        // same column. With k = 2, going from x = 0 (y = 0) to x = 1 (y = 2) fills
                        // rows 0 and 1 at x = 1.
                        if (Math.Abs(k) > 0.6)
                        {
                            isAutoFit = true;
                        }
                        else
                        {
                            isAutoFit = false;
                        }

                        if (startPoint.PenWidth_L <= 1)
                        {
                            data[x, y] = 1;
                            if (isAutoFit)
                            {
                                if (old_y < y)
                                {
                                    for (int Y = old_y; Y < y; Y++)
                                    {
                                        data[x, Y] = 1;
                                    }
                                }
                                else
                                {
                                    for (int Y = y; Y < old_y; Y++)
                                    {
                                        data[x, Y] = 1;
                                    }
                                }
                                old_y = y;
                            }
                        }
                        else if (startPoint.PenWidth_L > 1 && startPoint.PenWidth_L <= 2)
                        {
                            data[x, y] = 1;
                            if (isAutoFit)
                            {
                                if (old_y < y)
                                {
                                    for (int Y = old_y; Y < y; Y++)
                                    {
                                        data[x, Y] = 1;
                                    }
                                }
                                else
                                {
                                    for (int Y = y; Y < old_y; Y++)
                                    {
                                        data[x, Y] = 1;
                                    }
                                }
                                old_y = y;
                            }
                            // Width 2 also sets the cell to the right, or to the left on the last
                            // column. The gap fill still goes into column x.
                            if (x + 1 < data.GetLength(0))
                            {
                                data[x + 1, y] = 1;
                                if (isAutoFit)
                                {
                                    if (old_y < y)
                                    {
                                        for (int Y = old_y; Y < y; Y++)
                                        {
                                            data[x, Y] = 1;
                                        }
                                    }
                                    else
                                    {
                                        for (int Y = y; Y < old_y; Y++)
                                        {
                                            data[x, Y] = 1;
                                        }
                                    }
                                    old_y = y;
                                }
                            }
                            else if (x - 1 >= 0)
                            {
                                data[x - 1, y] = 1;
                                if (isAutoFit)
                                {
                                    if (old_y < y)
                                    {
                                        for (int Y = old_y; Y < y; Y++)
                                        {
                                            data[x, Y] = 1;
                                        }
                                    }
                                    else
                                    {
                                        for (int Y = y; Y < old_y; Y++)
                                        {
                                            data[x, Y] = 1;
                                        }
                                    }
                                    old_y = y;
                                }
                            }
                        }
                        else
                        {
                            // Wider pens set the same odd run of columns around x on row y. Gaps
                            // are filled in column x only.
                            int PenWid = startPoint.PenWidth_L / 2;
                            if (PenWid % 2 == 0)
                            {
                                PenWid--;
                            }
                            for (int XX = x - PenWid; XX < x + PenWid + 1; XX++)
                            {
                                if (XX >= 0 && XX < data.GetLength(0))
                                {
                                    data[XX, y] = 1;
                                    if (isAutoFit)
                                    {
                                        if (old_y < y)
                                        {
                                            for (int Y = old_y; Y < y; Y++)
                                            {
                                                data[x, Y] = 1;
                                            }
                                        }
                                        else
                                        {
                                            for (int Y = y; Y < old_y; Y++)
                                            {
                                                data[x, Y] = 1;
                                            }
                                        }
                                        old_y = y;
                                    }
                                }
                            }
                        }


                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 3.1 创建需要的HPGL数据
        /// </summary>
        /// <param name="HPGLPointList">原始数据，必须含实线和虚线的补线</param>
        /// <param name="b_Width">分界点为位图宽度</param>
        /// <param name="b_Height">分界点为位图高度</param>
        /// <param name="maxY">最大Y</param>
        /// <param name="ByteHeight">图片分界位置</param>
        /// <param name="proportion">根据需要设置的比例</param>
        /// <returns></returns>
        private static List<HPGLPoint> GetHPGLPoints2(List<HPGLPoint> HPGLPointList, int b_Width, int b_Height, int maxY, int ByteHeight, double proportion, string name = "")
        {
            // Gives each point a band number, Order, from its scaled distance below maxY, with
            // ByteHeight pixels per band. It inserts points where a pen-down segment crosses a
            // band boundary, so each band can be drawn alone. When the whole height fits in one
            // band, the input list is scaled in place and returned with its existing Order values.
            List<HPGLPoint> newHPGLPointList = new List<HPGLPoint>();
            if (b_Height <= ByteHeight)//小于多个ByteHeight的值
            {
                HPGLPointList.ForEach(p => { p.X = GetPixelValue(p.X, proportion); p.Y = GetPixelValue(p.Y, proportion); });
                return HPGLPointList;
            }
            // A list of one point produces an empty result.
            if (HPGLPointList.Count > 1)
            {

                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    HPGLPoint ThePoint = HPGLPointList[i];
                    // NowPixel is the scaled drop from the top and the band is NowPixel /
                    // ByteHeight. With ByteHeight 1000, a drop of 2500 falls in band 2.
                    int NowPixel = GetPixelValue(maxY - ThePoint.Y, proportion);//当前坐标
                    int NowOrder = NowPixel / ByteHeight;//当前画图的次序
                    if (i < HPGLPointList.Count - 1)
                    {
                        int NextPixel = GetPixelValue(maxY - HPGLPointList[i + 1].Y, proportion);//下一个坐标
                        // A point exactly on a band boundary can belong to either adjacent band
                        // depending on its neighbours, and the branches below decide which. A
                        // point put in the band above gets Y + 1, which moves it one unit inside
                        // that band.
                        if (NowPixel == NowOrder * ByteHeight)
                        {
                            // The top boundary always goes to band 0.
                            if (NowOrder == 0)
                            {
                                newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, 0, ThePoint.IsDash, ThePoint.ColorString));
                            }
                            else if (NowPixel == b_Height)
                            {
                                // A point at the full height b_Height stays in the band that this
                                // boundary starts.
                                newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                            }
                            else if (NextPixel == NowOrder * ByteHeight)
                            {
                                // A run of consecutive points on the same boundary line. The
                                // previous point decides the band, which is the one above if it
                                // came from above. The run is emitted there while i advances
                                // through it, and the loop stops early two points before the end
                                // of the list.
                                int newOrder = NowOrder;
                                if (i > 1 && GetPixelValue(maxY - HPGLPointList[i - 1].Y, proportion) < NowOrder * ByteHeight)
                                {
                                    newOrder = NowOrder - 1;
                                }
                                while (NextPixel == NowOrder * ByteHeight)
                                {
                                    //此段相等
                                    if (newOrder == NowOrder - 1)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    i++;
                                    if (i == HPGLPointList.Count - 2)
                                    {
                                        if (newOrder == NowOrder - 1)
                                        {
                                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        }
                                        else
                                        {
                                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        ThePoint = HPGLPointList[i];
                                        NextPixel = GetPixelValue(maxY - HPGLPointList[i + 1].Y, proportion);
                                    }
                                }
                                // After the run, if the next point continues in the band already
                                // chosen, the run's last point is emitted once more in that band.
                                if ((NextPixel < NowOrder * ByteHeight && newOrder == NowOrder - 1) || (NextPixel > NowOrder * ByteHeight && newOrder == NowOrder))
                                {
                                    //修复上下两个头
                                    if (newOrder == NowOrder - 1)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    NowOrder = newOrder;
                                }
                                else if (NextPixel < NowOrder * ByteHeight && newOrder == NowOrder)
                                {
                                    // The run was placed in the lower band, but the next pen-down
                                    // point is above. The last point is emitted, then a
                                    // pen-up/pen-down pair at Y + 1 restarts the segment in the
                                    // band above.
                                    if (HPGLPointList[i + 1].IsPenDown)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, true, newOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, false, newOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        NowOrder = newOrder - 1;
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                }
                                else
                                {
                                    // The remaining cases emit the last point with PenWidth + 1
                                    // and, before a pen-down point, restart the segment in the
                                    // band below.
                                    if (HPGLPointList[i + 1].IsPenDown)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth + 1, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, true, newOrder + 1, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, false, newOrder + 1, ThePoint.IsDash, ThePoint.ColorString));
                                        NowOrder = newOrder + 1;
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                }
                            }
                            else if (i > 1)
                            {
                                // A single boundary point, reached only from the third point on.
                                // isBig1 is true when the previous point is in a smaller band,
                                // isBig2 when the next one is.
                                int oldPixel = GetPixelValue(maxY - HPGLPointList[i - 1].Y, proportion);//前一个坐标
                                bool isBig1 = oldPixel < NowOrder * ByteHeight;
                                bool isBig2 = NextPixel < NowOrder * ByteHeight;
                                //处理当前数的唯一性
                                if (isBig1 == true && isBig2 == true)
                                {
                                    // With both neighbours above, the point joins the band above
                                    // at Y + 1 and becomes the current band.
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                    NowOrder = NowOrder - 1;
                                }
                                else if (isBig1 == false && isBig2 == false)
                                {
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                }
                                else if (isBig1 == true && isBig2 == false)
                                {
                                    // Coming from above and continuing below: the point ends the
                                    // upper part at Y + 1, then a pen-up/pen-down pair starts the
                                    // lower part at the point itself.
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, true, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, false, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                }
                                else if (isBig1 == false && isBig2 == true)
                                {
                                    if (true == isBig2)
                                    {
                                        // Coming from below and continuing above: the point ends
                                        // the lower part and restarts in the band above, which
                                        // becomes the current band.
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, true, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, false, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        NowOrder = NowOrder - 1;
                                    }
                                }
                            }


                        }
                        else
                        {
                            // A point inside a band is tagged with that band.
                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                        }
                        // When the segment continues to a pen-down point, every boundary strictly
                        // between this band and the next point's band gets an end point in the
                        // current band and a pen-up/pen-down start in the adjacent band, at the
                        // crossing X from GetIntersectX2.
                        if (HPGLPointList[i + 1].IsPenDown)//前后点均为落笔，需要补线
                        {
                            // Example: ByteHeight 1000, maxY 5000, proportion 1, this point at Y
                            // 2500 (band 2) and the next at Y 500 (drop 4500). Boundaries 3000 and
                            // 4000 are crossed, at Y 2000 and 1000. Each crossing gets an end
                            // point at Y + 1 and a restart at Y. The loop stops at 5000.
                            for (int n = NowOrder; ; n++)//补齐大于当前值的情况 
                            {
                                if (NextPixel > (n + 1) * ByteHeight)
                                {
                                    int x1 = GetIntersectX2(ThePoint.X, ThePoint.Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (n + 1) * ByteHeight, maxY, proportion);
                                    int y1 = DoubleToInt((maxY * proportion) - (n + 1) * ByteHeight);
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1 + 1, HPGLPointList[i + 1].PenWidth, false, n, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1, HPGLPointList[i + 1].PenWidth, true, n + 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1, HPGLPointList[i + 1].PenWidth, false, n + 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // Same for a segment rising into smaller bands. The end point sits in
                            // band n on the boundary, and the restart at Y + 1 in band n - 1.
                            for (int n = NowOrder; ; n--)//补齐小于当前值的情况
                            {
                                if (NextPixel < n * ByteHeight)
                                {
                                    int x1 = GetIntersectX2(ThePoint.X, ThePoint.Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (n) * ByteHeight, maxY, proportion);
                                    int y1 = DoubleToInt((maxY * proportion) - n * ByteHeight);
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1, HPGLPointList[i + 1].PenWidth, false, n, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1 + 1, HPGLPointList[i + 1].PenWidth, true, n - 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1 + 1, HPGLPointList[i + 1].PenWidth, false, n - 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    //第一个数
                    else if (NowPixel == 0)
                    {
                        // The final point is placed in band 0 when its drop is 0.
                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, 0, ThePoint.IsDash, ThePoint.ColorString));
                    }
                    //最后一个数
                    else
                    {
                        // Otherwise a final point on a boundary inherits the band of the last
                        // emitted point, and any other final point keeps its own band.
                        HPGLPoint temp = newHPGLPointList.Last();
                        if (NowPixel == NowOrder * ByteHeight)
                        {
                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, temp.Order, ThePoint.IsDash, ThePoint.ColorString));
                        }
                        else
                        {
                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                        }
                    }
                }
            }
            return newHPGLPointList;
        }


        /// <summary>
        /// 3.1 创建需要的HPGL数据
        /// </summary>
        /// <param name="HPGLPointList">原始数据，必须含实线和虚线的补线</param>
        /// <param name="b_Width">分界点为位图宽度</param>
        /// <param name="b_Height">分界点为位图高度</param>
        /// <param name="minY">最小Y</param>
        /// <param name="ByteHeight">图片分界位置</param>
        /// <param name="proportion">根据需要设置的比例</param>
        /// <returns></returns>
        private static List<HPGLPoint> GetHPGLPoints(List<HPGLPoint> HPGLPointList, int b_Width, int b_Height, int minY, int ByteHeight, double proportion)
        {
            // Same band tagging as GetHPGLPoints2, but distance is measured up from minY, so Order
            // grows with Y, and crossings use GetIntersectX. GetSubHPGLPoints uses it to cut a
            // turned drawing into pages.
            List<HPGLPoint> newHPGLPointList;
            if (b_Height <= ByteHeight)//小于多个ByteHeight的值
            {
                HPGLPointList.ForEach(p => { p.X = GetPixelValue(p.X, proportion); p.Y = GetPixelValue(p.Y, proportion); });
                return HPGLPointList;
            }
            newHPGLPointList = new List<HPGLPoint>();
            if (HPGLPointList.Count > 1)
            {
                for (int i = 0; i < HPGLPointList.Count; i++)
                {
                    HPGLPoint ThePoint = HPGLPointList[i];
                    int NowPixel = GetPixelValue(ThePoint.Y - minY, proportion);//当前坐标
                    // c1 is the band count rounded up. A point on the boundary of band c1 stays in
                    // that band. For b_Height 2500 and ByteHeight 1000, c1 is 3.
                    int c1 = b_Height % ByteHeight == 0 ? b_Height / ByteHeight : b_Height / ByteHeight + 1;
                    int NowOrder = NowPixel / ByteHeight;//当前画图的次序
                    if (i < HPGLPointList.Count - 1)
                    {
                        int NextPixel = GetPixelValue(HPGLPointList[i + 1].Y - minY, proportion);//下一个坐标
                        if (NowPixel == NowOrder * ByteHeight)
                        {
                            if (NowOrder == 0)
                            {
                                newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, 0, ThePoint.IsDash, ThePoint.ColorString));
                            }
                            else if (NowOrder == c1)
                            {
                                newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                            }
                            else if (NextPixel == NowOrder * ByteHeight)
                            {
                                int newOrder = NowOrder;
                                // The boundary and run handling follow GetHPGLPoints2 branch for
                                // branch. Because Order grows with Y here, a previous point in a
                                // smaller band lies below this one.
                                if (i > 1 && GetPixelValue(HPGLPointList[i - 1].Y - minY, proportion) < NowOrder * ByteHeight)
                                {
                                    newOrder = NowOrder - 1;
                                }
                                while (NextPixel == NowOrder * ByteHeight)
                                {
                                    if (newOrder == NowOrder - 1)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    i++;
                                    if (i == HPGLPointList.Count - 2)
                                    {
                                        if (newOrder == NowOrder - 1)
                                        {
                                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        }
                                        else
                                        {
                                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        ThePoint = HPGLPointList[i];
                                        NextPixel = GetPixelValue(HPGLPointList[i + 1].Y - minY, proportion);
                                    }
                                }
                                if ((NextPixel < NowOrder * ByteHeight && newOrder == NowOrder - 1) || (NextPixel > NowOrder * ByteHeight && newOrder == NowOrder))
                                {
                                    //修复上下两个头
                                    if (newOrder == NowOrder - 1)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    NowOrder = newOrder;
                                }
                                else if (NextPixel < NowOrder * ByteHeight && newOrder == NowOrder)
                                {
                                    if (HPGLPointList[i + 1].IsPenDown)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, true, newOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, false, newOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                }
                                else
                                {
                                    if (HPGLPointList[i + 1].IsPenDown)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, true, newOrder + 1, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, false, newOrder + 1, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                    else
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, newOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    }
                                }
                            }
                            else if (i > 1)
                            {
                                // Neighbour tests as in GetHPGLPoints2, with pixel distances
                                // measured up from minY.
                                int oldPixel = GetPixelValue(HPGLPointList[i - 1].Y - minY, proportion);//前一个坐标
                                bool isBig1 = oldPixel < NowOrder * ByteHeight;
                                bool isBig2 = NextPixel < NowOrder * ByteHeight;
                                if (isBig1 == true && isBig2 == true)
                                {
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                    NowOrder = NowOrder - 1;
                                }
                                else if (isBig1 == false && isBig2 == false)
                                {
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                }
                                else if (isBig1 == true && isBig2 == false)
                                {
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, true, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, false, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                }
                                else if (isBig1 == false && isBig2 == true)
                                {
                                    if (true == isBig2)
                                    {
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, true, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y) + 1, ThePoint.PenWidth, false, NowOrder - 1, ThePoint.IsDash, ThePoint.ColorString));
                                        NowOrder = NowOrder - 1;
                                    }
                                }
                            }


                        }
                        else
                        {
                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                        }
                        if (HPGLPointList[i + 1].IsPenDown)//前后点均为落笔，需要补线
                        {
                            // Upward crossings: the boundary (n + 1) × ByteHeight lies at scaled Y
                            // (n + 1) × ByteHeight + minY × proportion. An end point at Y + 1 is
                            // tagged band n, and the restart at Y is tagged band n + 1.
                            for (int n = NowOrder; ; n++)//补齐大于当前值的情况 
                            {
                                if (NextPixel > (n + 1) * ByteHeight)
                                {
                                    int x1 = GetIntersectX(ThePoint.X, ThePoint.Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (n + 1) * ByteHeight, minY, proportion);
                                    int y1 = DoubleToInt(((n + 1) * ByteHeight) + minY * proportion);
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1 + 1, HPGLPointList[i + 1].PenWidth, false, n, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1, HPGLPointList[i + 1].PenWidth, true, n + 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1, HPGLPointList[i + 1].PenWidth, false, n + 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // Downward crossings: the end point is on boundary n, tagged band n,
                            // and the restart at Y + 1 is tagged band n - 1.
                            for (int n = NowOrder; ; n--)//补齐小于当前值的情况
                            {
                                if (NextPixel < n * ByteHeight)
                                {
                                    int x1 = GetIntersectX(ThePoint.X, ThePoint.Y, HPGLPointList[i + 1].X, HPGLPointList[i + 1].Y, (n) * ByteHeight, minY, proportion);
                                    int y1 = DoubleToInt(n * ByteHeight + minY * proportion);
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1, HPGLPointList[i + 1].PenWidth, false, n, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1 + 1, HPGLPointList[i + 1].PenWidth, true, n - 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                    newHPGLPointList.Add(GetHPGLPoint(x1, y1 + 1, HPGLPointList[i + 1].PenWidth, false, n - 1, HPGLPointList[i + 1].IsDash, HPGLPointList[i + 1].ColorString));
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    //第一个数
                    else if (NowPixel == 0)
                    {
                        newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, 0, ThePoint.IsDash, ThePoint.ColorString));
                    }
                    //最后一个数
                    else
                    {
                        // The final point takes the last emitted band when it sits on a boundary,
                        // and its own band otherwise.
                        HPGLPoint temp = newHPGLPointList.Last();
                        if (NowPixel == NowOrder * ByteHeight)
                        {
                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, temp.Order, ThePoint.IsDash, ThePoint.ColorString));
                        }
                        else
                        {
                            newHPGLPointList.Add(GetHPGLPoint(DoubleToInt(proportion * ThePoint.X), DoubleToInt(proportion * ThePoint.Y), ThePoint.PenWidth, ThePoint.IsPenUp, NowOrder, ThePoint.IsDash, ThePoint.ColorString));
                        }
                    }
                }
            }
            return newHPGLPointList;
        }



        #region *** 位图数据与PLT数据的转换 ***

        #region PLTtoBitmap

        /// <summary>
        /// 3.3 将字符串转换成图片数据
        /// </summary>
        /// <param name="name"></param>
        /// <param name="width"></param>
        /// <param name="n_width"></param>
        /// <param name="n_height"></param>
        /// <param name="height2"></param>
        /// <param name="style"></param>
        /// <param name="h_data"></param>
        private static void PathNameToBitmap(string name, int width, int n_width, int n_height, int height2, System.Drawing.FontStyle style, ref byte[,] h_data, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB)
        {
            // Renders text into a twidth × height2 block and copies it into the target arrays with
            // its top-left at (n_width, n_height). Columns past width are skipped, but rows are
            // not checked, so the target needs at least n_height + height2 rows. An X offset at or
            // beyond width draws nothing.
            int twidth = width - n_width;
            if (twidth <= 0)
            {
                return;
            }
            // The font size is in pixels, so height2 is both the block height and the font's em
            // height.
            System.Drawing.Font font = new System.Drawing.Font("Arial", height2, style, System.Drawing.GraphicsUnit.Pixel);
            byte[,] pic_data = new byte[twidth, height2];
            byte[,] r_data = new byte[twidth, height2];
            byte[,] g_data = new byte[twidth, height2];
            byte[,] b_data = new byte[twidth, height2];
            GetTextByte(name, font, twidth, height2, ref pic_data, ref r_data, ref g_data, ref b_data);
            // GetTextByte sets pic_data to null when rendering fails, and then nothing is copied.
            if (pic_data != null)
            {
                for (int j = 0; j < height2; j++)
                {
                    for (int i = 0; i < twidth; i++)
                    {
                        int tempH = j + n_height;
                        int tempW = i + n_width;
                        if (tempW < width)
                        {
                            h_data[tempW, tempH] = pic_data[i, j];
                            dataR[tempW, tempH] = r_data[i, j];
                            dataG[tempW, tempH] = g_data[i, j];
                            dataB[tempW, tempH] = b_data[i, j];
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Mono counterpart: the same placement and row rule, writing only the ink array.
        /// </summary>
        private static void PathNameToBitmapMono(string name, int width, int n_width, int n_height, int height2, System.Drawing.FontStyle style, ref byte[,] h_data)
        {
            int twidth = width - n_width;
            if (twidth <= 0)
            {
                return;
            }
            System.Drawing.Font font = new System.Drawing.Font("Arial", height2, style, System.Drawing.GraphicsUnit.Pixel);
            byte[,] pic_data = new byte[twidth, height2];
            GetTextByteMono(name, font, twidth, height2, ref pic_data);
            if (pic_data != null)
            {
                for (int j = 0; j < height2; j++)
                {
                    for (int i = 0; i < twidth; i++)
                    {
                        int tempH = j + n_height;
                        int tempW = i + n_width;
                        if (tempW < width)
                        {
                            h_data[tempW, tempH] = pic_data[i, j];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 文本转位图
        /// </summary>
        /// <param name="name">文本</param>
        /// <param name="font">字体</param>
        /// <param name="width">图片宽度</param>
        /// <param name="height">图片高度</param>
        /// <param name="bytes">返回数据</param>
        private static void GetTextByte(string name, System.Drawing.Font font, int width, int height, ref byte[,] bytes, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB)
        {
            // Draws the text black on white and stretches it horizontally by DPIX / DPIY when they
            // differ. It saves the image as a BMP into GlobalVar.m_byteText and reads the pixels
            // back. Pixels with every channel at or above m_nyuzhi become 0 and white, and the
            // others become 1 with their colours kept. Any exception leaves bytes null.
            try
            {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, width, height);
                System.Drawing.StringFormat sFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoClip);
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255)), rect);
                g.DrawString(name, font, new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), rect, sFormat);
                // The previous text buffer is dropped before the new one is made, so only one
                // rendered text is held in GlobalVar at a time.
                if (GlobalVar.m_byteText != null)
                {
                    GlobalVar.m_byteText = null;
                    GC.Collect();
                }
                // When DPIX differs from DPIY, the image and the output arrays are widened to
                // width × DPIX / DPIY; a width of 1000 becomes 2000 for 600/300. The caller copies
                // only its original twidth columns.
                if (SystemParam.m_nPrintDPIX != SystemParam.m_nPrintDPIY)
                {
                    width = DoubleToInt(1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY * bmp.Width);
                    bmp = KiResizeImage(bmp, width, bmp.Height);
                    bytes = new byte[width, height];
                    dataR = new byte[width, height];
                    dataG = new byte[width, height];
                    dataB = new byte[width, height];
                }

                MemoryStream stream2 = new MemoryStream();
                bmp.Save(stream2, System.Drawing.Imaging.ImageFormat.Bmp);
                GlobalVar.m_byteText = stream2.ToArray();
                stream2.Dispose();
                GC.Collect();

                // Rows of 3 × width bytes in the BMP are padded to a multiple of 4, and yu holds
                // the extra bytes per row.
                int zhengshu = width * 3 / 4;
                int yu = zhengshu * 4 == (width * 3) ? 0 : (zhengshu + 1) * 4 - width * 3;
                for (int j = 0; j < height; j++)
                {
                    for (int i = 0; i < width; i++)
                    {
                        // 3 × 18 = 54 bytes skip the 14-byte BMP file header and the 40-byte info
                        // header of a 24-bit BMP. Stored rows run bottom-up, so stored row j is
                        // written to row height - 1 - j.
                        int index2 = 3 * (width * j + i + 18) + j * yu;
                        dataR[i, height - 1 - j] = GlobalVar.m_byteText[index2];
                        dataG[i, height - 1 - j] = GlobalVar.m_byteText[index2 + 1];
                        dataB[i, height - 1 - j] = GlobalVar.m_byteText[index2 + 2];
                        if (GlobalVar.m_byteText[index2] >= m_nyuzhi && GlobalVar.m_byteText[index2 + 1] >= m_nyuzhi && GlobalVar.m_byteText[index2 + 2] >= m_nyuzhi)
                        {
                            bytes[i, height - 1 - j] = 0;
                            dataR[i, height - 1 - j] = 255;
                            dataG[i, height - 1 - j] = 255;
                            dataB[i, height - 1 - j] = 255;
                        }
                        else
                        {
                            bytes[i, height - 1 - j] = 1;
                        }
                    }
                }


            }
            catch
            {
                bytes = null;
            }
        }

        /// <summary>
        /// Mono counterpart of GetTextByte with the same threshold, widening and layout math,
        /// filling only the ink array.
        /// </summary>
        private static void GetTextByteMono(string name, System.Drawing.Font font, int width, int height, ref byte[,] bytes)
        {
            try
            {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, width, height);
                System.Drawing.StringFormat sFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoClip);
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255)), rect);
                g.DrawString(name, font, new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), rect, sFormat);
                if (GlobalVar.m_byteText != null)
                {
                    GlobalVar.m_byteText = null;
                    System.GC.Collect();
                }
                if (SystemParam.m_nPrintDPIX != SystemParam.m_nPrintDPIY)
                {
                    width = DoubleToInt(1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY * bmp.Width);
                    bmp = KiResizeImage(bmp, width, bmp.Height);
                    bytes = new byte[width, height];
                }
                System.IO.MemoryStream stream2 = new System.IO.MemoryStream();
                bmp.Save(stream2, System.Drawing.Imaging.ImageFormat.Bmp);
                GlobalVar.m_byteText = stream2.ToArray();
                stream2.Dispose();
                GC.Collect();

                int zhengshu = width * 3 / 4;
                int yu = zhengshu * 4 == (width * 3) ? 0 : (zhengshu + 1) * 4 - width * 3;
                for (int j = 0; j < height; j++)
                {
                    for (int i = 0; i < width; i++)
                    {
                        int index2 = 3 * (width * j + i + 18) + j * yu;
                        if (GlobalVar.m_byteText[index2] >= m_nyuzhi && GlobalVar.m_byteText[index2 + 1] >= m_nyuzhi && GlobalVar.m_byteText[index2 + 2] >= m_nyuzhi)
                        {
                            bytes[i, height - 1 - j] = 0;
                        }
                        else
                        {
                            bytes[i, height - 1 - j] = 1;
                        }
                    }
                }


            }
            catch
            {
                bytes = null;
            }
        }

        /// <summary>
        /// 图片转文本（指定的位图宽度或高度与128比是余3的自然数，如3,7等）
        /// </summary>
        /// <param name="bmp">图片</param>
        /// <param name="bytes">返回数据矩阵</param>
        private static void BmpToData2(System.Drawing.Bitmap bmp, ref byte[,] bytes, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB)
        {
            // Reads a whole bitmap through its BMP bytes into caller-allocated arrays of the same
            // size, using the same padding, 54-byte offset, bottom-up rows and threshold as
            // GetTextByte.
            int width = bmp.Width;
            int height = bmp.Height;
            int zhengshu = width * 3 / 4;
            int yu = zhengshu * 4 == (width * 3) ? 0 : (zhengshu + 1) * 4 - width * 3;
            MemoryStream stream2 = new MemoryStream();
            bmp.Save(stream2, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] imgBytes = stream2.ToArray();
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    int index = 3 * (width * j + i + 18) + j * yu;
                    dataR[i, height - 1 - j] = imgBytes[index];
                    dataG[i, height - 1 - j] = imgBytes[index + 1];
                    dataB[i, height - 1 - j] = imgBytes[index + 2];
                    if (imgBytes[index] >= m_nyuzhi && imgBytes[index + 1] >= m_nyuzhi && imgBytes[index + 2] >= m_nyuzhi)
                    {
                        bytes[i, height - 1 - j] = 0;
                    }
                    else
                    {
                        bytes[i, height - 1 - j] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the top-left width × height area of the shared GlobalVar.m_bitmapTemp into the
        /// given arrays, through a BMP copy kept in GlobalVar.m_byteTemp.
        /// </summary>
        private static void BmpToDataNew(int width, int height, ref byte[,] bytes, ref byte[,] dataR, ref byte[,] dataG, ref byte[,] dataB)
        {
            // The row size uses GlobalVar.m_width, because the BMP written is the full shared
            // bitmap and not the band.
            int zhengshu = GlobalVar.m_width * 3 / 4;
            int yu = zhengshu * 4 == (GlobalVar.m_width * 3) ? 0 : (zhengshu + 1) * 4 - GlobalVar.m_width * 3;
            if (GlobalVar.m_byteTemp != null)
            {
                GlobalVar.m_byteTemp = null;
                System.GC.Collect();
            }

            MemoryStream stream2 = new MemoryStream();

            GlobalVar.m_bitmapTemp.Save(stream2, System.Drawing.Imaging.ImageFormat.Bmp);
            GlobalVar.m_byteTemp = stream2.ToArray();
            stream2.Dispose();
            System.GC.Collect();
            #region 加载数据
            // Stored rows from tempH upward are the top `height` image rows, because BMP rows are
            // bottom-up. Each one lands in data[i, height - 1 - j], which is its own image row. If
            // the bitmap is shorter than height, tempH is 0.
            int tempH = GlobalVar.m_height - height < 0 ? 0 : GlobalVar.m_height - height;
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    int index = 3 * (GlobalVar.m_width * (j + tempH) + i + 18) + (j + tempH) * yu;
                    // Reading stops within a row when the index would pass the end of the buffer.
                    // break leaves only the inner loop, so the next row is still tried.
                    if (GlobalVar.m_byteTemp.Length - 1 < index + 2)
                    {
                        break;
                    }
                    dataR[i, (height - 1 - j)] = GlobalVar.m_byteTemp[index];
                    dataG[i, (height - 1 - j)] = GlobalVar.m_byteTemp[index + 1];
                    dataB[i, (height - 1 - j)] = GlobalVar.m_byteTemp[index + 2];
                    if (GlobalVar.m_byteTemp[index] >= m_nyuzhi && GlobalVar.m_byteTemp[index + 1] >= m_nyuzhi && GlobalVar.m_byteTemp[index + 2] >= m_nyuzhi)
                    {
                        bytes[i, (height - 1 - j)] = 0;
                    }
                    else
                    {
                        bytes[i, (height - 1 - j)] = 1;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Mono counterpart of BmpToDataNew, with the same row selection and threshold, writing
        /// only the ink array.
        /// </summary>
        private static void BmpToDataNewMono(int width, int height, ref byte[,] bytes)
        {
            int zhengshu = GlobalVar.m_width * 3 / 4;
            int yu = zhengshu * 4 == (GlobalVar.m_width * 3) ? 0 : (zhengshu + 1) * 4 - GlobalVar.m_width * 3;
            if (GlobalVar.m_byteTemp != null)
            {
                GlobalVar.m_byteTemp = null;
                System.GC.Collect();
            }

            MemoryStream stream2 = new MemoryStream();

            GlobalVar.m_bitmapTemp.Save(stream2, System.Drawing.Imaging.ImageFormat.Bmp);
            GlobalVar.m_byteTemp = stream2.ToArray();
            stream2.Dispose();
            System.GC.Collect();
            #region 加载数据
            int tempH = GlobalVar.m_height - height < 0 ? 0 : GlobalVar.m_height - height;
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    int index = 3 * (GlobalVar.m_width * (j + tempH) + i + 18) + (j + tempH) * yu;
                    if (GlobalVar.m_byteTemp.Length - 1 < index + 2)
                    {
                        break;
                    }
                    if (GlobalVar.m_byteTemp[index] >= m_nyuzhi && GlobalVar.m_byteTemp[index + 1] >= m_nyuzhi && GlobalVar.m_byteTemp[index + 2] >= m_nyuzhi)
                    {
                        bytes[i, (height - 1 - j)] = 0;
                    }
                    else
                    {
                        bytes[i, (height - 1 - j)] = 1;
                    }
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 将图片转换成3位byte的byte数组
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static byte[] bitmap2BGR24(System.Drawing.Bitmap img)
        {
            // Copies Width × Height × 3 bytes from the start of the locked buffer, then copies
            // them byte for byte into the result. A null bitmap gives an empty array.
            byte[] result = new byte[] { };
            System.Drawing.Bitmap bitmap = img;
            if (bitmap != null)
            {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
                System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmap.PixelFormat);
                int byteLength = bitmap.Width * bitmap.Height * 3;
                byte[] rgbdata = new byte[byteLength];
                result = new byte[byteLength];
                IntPtr ptr = bitmapData.Scan0;
                System.Runtime.InteropServices.Marshal.Copy(ptr, rgbdata, 0, byteLength);
                bitmap.UnlockBits(bitmapData);
                for (int i = 0; i < rgbdata.Length; i += 3)
                {
                    result[i] = rgbdata[i];
                    result[i + 1] = rgbdata[i + 1];
                    result[i + 2] = rgbdata[i + 2];
                }

            }
            return result;
        }

        /// <summary>
        /// Draws a dashed row at height Y from startX to endX in a repeating four-step pattern:
        /// long dash, gap, short dash, gap. The last dash may run past endX. It then adds a
        /// triangular mark every s_width units: a vertical stroke of m_height and a diagonal back
        /// to Y m_width further on, toward smaller Y for count 1 and larger Y for count 2.
        /// </summary>
        private static void DrawDottedLine(ref List<HPGLPoint> hPGLPoints, int startX, int endX, int Y, double VariationRate, int count, int bigLine, int smallLine, int blank, int m_width, int m_height, int s_width)
        {
            int i = 0;
            for (int j = startX; j < endX; )
            {
                if (i == 0)
                {
                    GetLinePoints(ref hPGLPoints, j, Y, j + bigLine, Y);
                    j += bigLine;
                }
                else if (i == 2)
                {
                    GetLinePoints(ref hPGLPoints, j, Y, j + smallLine, Y);
                    j += smallLine;
                }
                else
                {
                    j += blank;
                }
                i++;
                if (i == 4)
                {
                    i = 0;
                }

            }
            // The number of marks keeps the last triangle inside the row. A length of 1000 with
            // s_width 300 and m_width 50 gives 3, with a remainder of 100 that is not below 50, so
            // marks start at 0, 300, 600 and 900.
            int additionNum = (endX - startX) / s_width;
            if ((endX - startX) - additionNum * s_width < m_width)
            {
                additionNum = additionNum - 1;
            }
            for (int i1 = 0; i1 <= additionNum; i1++)
            {
                int m_StartX = startX + i1 * s_width;
                if (count == 1)
                {
                    GetLinePoints(ref hPGLPoints, m_StartX, Y, m_StartX, Y - m_height);
                    GetLinePoints(ref hPGLPoints, m_StartX, Y - m_height, m_StartX + m_width, Y);
                }
                if (count == 2)
                {
                    GetLinePoints(ref hPGLPoints, m_StartX, Y, m_StartX, Y + m_height);
                    GetLinePoints(ref hPGLPoints, m_StartX, Y + m_height, m_StartX + m_width, Y);
                }
            }
        }
        /// <summary>
        /// Inserts dash points along the segment from (startX, startY) to (endX, endY), right after
        /// index i. Dashes are round(3 / VariationRate) long and gaps round(2 / VariationRate).
        /// With 0.025 those are 120 and 80, so a 500-long segment gets dash ends at 120, 320 and
        /// 500. A zero-length segment inserts nothing.
        /// </summary>
        private static void DrawDottedLine2(ref List<HPGLPoint> hPGLPoints, int startX, int startY, int endX, int endY, double VariationRate, int i)
        {
            int smallLine = DoubleToInt(3 / VariationRate);
            int blank = DoubleToInt(2 / VariationRate);
            double totalLength = Math.Sqrt((endX - startX) * (endX - startX) + (endY - startY) * (endY - startY));
            double currentLength = 0;
            bool isSmall = true;
            List<HPGLPoint> addPoints = new List<HPGLPoint>();
            while (currentLength < totalLength)
            {
                if (isSmall)
                {
                    currentLength += smallLine;
                    if (currentLength > totalLength)
                    {
                        currentLength = totalLength;
                    }
                    int x = (int)(startX + currentLength / totalLength * (endX - startX));
                    int y = (int)(startY + currentLength / totalLength * (endY - startY));
                    addPoints.Add(new HPGLPoint() { X = x, Y = y, IsPenDown = true, IsPenUp = false, PenWidth = 1 });
                }
                else
                {
                    currentLength += blank;
                    // A gap adds a pen-up and a pen-down at the same spot, so the next dash starts
                    // there and the gap is not drawn.
                    if (currentLength >= totalLength)
                    {
                        currentLength = totalLength;
                    }
                    int x = (int)(startX + currentLength / totalLength * (endX - startX));
                    int y = (int)(startY + currentLength / totalLength * (endY - startY));
                    addPoints.Add(new HPGLPoint() { X = x, Y = y, IsPenDown = false, IsPenUp = true, PenWidth = 1 });
                    addPoints.Add(new HPGLPoint() { X = x, Y = y, IsPenDown = true, IsPenUp = false, PenWidth = 1 });
                }
                isSmall = !isSmall;
            }
            if (addPoints.Count > 0)
            {
                // The points go right after the start point, so they sit between it and the
                // original end point, which closes the last dash.
                hPGLPoints.InsertRange(i + 1, addPoints);
            }
        }
        /// <summary>
        /// Appends a self-contained segment: a pen-up at the start, then pen-down points at start
        /// and end, so the drawing loops draw exactly this one line.
        /// </summary>
        private static void GetLinePoints(ref List<HPGLPoint> hPGLPoints, int startX, int startY, int endX, int endY)
        {
            hPGLPoints.Add(new HPGLPoint() { PenWidth = 1, IsPenUp = true, IsPenDown = false, X = startX, Y = startY });
            hPGLPoints.Add(new HPGLPoint() { PenWidth = 1, IsPenUp = false, IsPenDown = true, X = startX, Y = startY });
            hPGLPoints.Add(new HPGLPoint() { PenWidth = 1, IsPenUp = false, IsPenDown = true, X = endX, Y = endY });
        }
        /// <summary>
        /// Fills three existing points with the same pen-up, pen-down, pen-down pattern instead of
        /// appending new ones.
        /// </summary>
        private static void GetLinePoints(ref HPGLPoint hPGLPoints1, ref HPGLPoint hPGLPoints2, ref HPGLPoint hPGLPoints3, int startX, int startY, int endX, int endY)
        {
            hPGLPoints1.PenWidth = 1;
            hPGLPoints1.IsPenUp = true;
            hPGLPoints1.IsPenDown = false;
            hPGLPoints1.X = startX;
            hPGLPoints1.Y = startY;
            hPGLPoints2.PenWidth = 1;
            hPGLPoints2.IsPenUp = false;
            hPGLPoints2.IsPenDown = true;
            hPGLPoints2.X = startX;
            hPGLPoints2.Y = startY;
            hPGLPoints3.PenWidth = 1;
            hPGLPoints3.IsPenUp = false;
            hPGLPoints3.IsPenDown = true;
            hPGLPoints3.X = endX;
            hPGLPoints3.Y = endY;
        }
        /// <summary>
        /// 去掉原点到第一个点的空数据、结尾的无落笔数据
        /// </summary>
        /// <param name="hPGLPoints"></param>
        private static void RemoveBlank(ref List<HPGLPoint> hPGLPoints)
        {

            #region **** 去掉PenDown为空值的数据***

            // Trims a parsed point list in place. It drops a trailing pen-up, moves that draw
            // nothing, and a final stroke of two points no more than 2 units apart. It needs a
            // non-empty list, and at least three points after filtering.
            bool IsPenUp = false;
            int x = 0;
            int y = 0;
            List<int> removeList = new List<int>();
            List<int> endList = new List<int>();
            int minX = hPGLPoints.Min(p => p.X);
            int maxX = hPGLPoints.Max(p => p.X);
            int minY = hPGLPoints.Min(p => p.Y);
            int maxY = hPGLPoints.Max(p => p.Y);
            if (hPGLPoints[hPGLPoints.Count - 1].IsPenUp == true)
            {
                hPGLPoints.Remove(hPGLPoints[hPGLPoints.Count - 1]);
            }
            // endList collects a pen-up index plus any pen-down points that follow at the same
            // spot, and a pen-down elsewhere clears it. When the next pen-up arrives with endList
            // still filled, that group drew nothing and is queued for removal. The group still
            // open at the end of the list is not queued.
            for (int j = 0; j < hPGLPoints.Count; j++)
            {
                if (hPGLPoints[j].IsPenUp)
                {
                    if (endList.Count > 0)
                    {
                        removeList.AddRange(endList);
                    }
                    endList.Clear();
                    x = hPGLPoints[j].X;
                    y = hPGLPoints[j].Y;
                    IsPenUp = true;
                    endList.Add(j);
                }

                if (hPGLPoints[j].IsPenDown)
                {
                    if (IsPenUp)
                    {

                        if (hPGLPoints[j].X != x || hPGLPoints[j].Y != y)
                        {
                            IsPenUp = false;
                            endList.Clear();
                        }
                        else
                        {
                            endList.Add(j);
                        }
                    }

                }
            }
            for (int i = 0; i < removeList.Count; i++)
            {
                hPGLPoints[removeList[i]].IsFilter = true;
            }
            // Points that already carry IsFilter from elsewhere are removed as well.
            hPGLPoints.RemoveAll(p => p.IsFilter == true);
            int count = hPGLPoints.Count;
            // A final stroke of one pen-up and two pen-down points at most 2 units apart is
            // dropped. For example, ends at (10,10) and (11,11) are about 1.41 apart.
            if (hPGLPoints[count - 3].IsPenUp)
            {
                int m = hPGLPoints[count - 2].X - hPGLPoints[count - 1].X;
                int n = hPGLPoints[count - 2].Y - hPGLPoints[count - 1].Y;
                double c = Math.Sqrt(m * m + n * n);
                if (c <= 2)
                {
                    hPGLPoints.Remove(hPGLPoints[count - 1]);
                    hPGLPoints.Remove(hPGLPoints[count - 2]);
                    hPGLPoints.Remove(hPGLPoints[count - 3]);
                }

            }


            #endregion
        }
        /// <summary>
        /// Mirrors the points in place through the box centre: mode 0 flips Y and mode 1 flips X.
        /// With minX 100 and maxX 500, X 150 becomes 450. Other modes change nothing.
        /// </summary>
        private static void GetMirror(ref List<HPGLPoint> hPGLPoints, int sent = 0)
        {
            int minX = hPGLPoints.Min(p => p.X);
            int maxX = hPGLPoints.Max(p => p.X);
            int minY = hPGLPoints.Min(p => p.Y);
            int maxY = hPGLPoints.Max(p => p.Y);
            if (sent == 0)
            {
                hPGLPoints.ForEach(p => p.Y = minY + maxY - p.Y);
            }
            else if (sent == 1)
            {
                hPGLPoints.ForEach(p => p.X = minX + maxX - p.X);

            }
        }

        /// <summary>
        /// Fills n1..n4 with the numbers of the enabled heads, highest first. With heads 1 and 3
        /// enabled and n = 2, the list is [3, 1], so n1 = 3 and n2 = 1.
        /// </summary>
        private static void GetbHeadNumber(ref int n1, ref int n2, ref int n3, ref int n4)
        {
            int n1_h = 0;
            int n2_h = 0;
            int n3_h = 0;
            int n4_h = 0;
            if (MachineParam.m_bHead1Enabled)
            {
                n1_h = 1;
            }
            if (MachineParam.m_bHead2Enabled)
            {
                n2_h = 2;
            }
            if (MachineParam.m_bHead3Enabled)
            {
                n3_h = 3;
            }
            if (MachineParam.m_bHead4Enabled)
            {
                n4_h = 4;
            }
            // The order 4, 3, 2, 1 puts the highest enabled head first, and disabled heads drop
            // out as zeros.
            List<int> hNums = new List<int>();
            hNums.Add(n4_h);
            hNums.Add(n3_h);
            hNums.Add(n2_h);
            hNums.Add(n1_h);
            hNums.RemoveAll(p => p == 0);
            int n = MachineParam.m_nHeadNum;
            if (MachineParam.m_nPrintType == 1 || MachineParam.m_nPrintType == 2)
            {
                n = 1;
            }
            // A head count of n fills the first n outputs. Counts outside 1..4 assign nothing, and
            // fewer enabled heads than n makes hNums indexing throw.
            switch (n)
            {
                case 1:
                    {
                        n1 = hNums[0];
                    }
                    break;
                case 2:
                    {
                        n1 = hNums[0];
                        n2 = hNums[1];
                    }
                    break;
                case 3:
                    {
                        n1 = hNums[0];
                        n2 = hNums[1];
                        n3 = hNums[2];
                    }
                    break;
                case 4:
                    {
                        n1 = hNums[0];
                        n2 = hNums[1];
                        n3 = hNums[2];
                        n4 = hNums[3];
                    }
                    break;
                default: break;
            }

        }
        /// <summary>
        /// 数据转成彩色图片
        /// </summary>
        /// <param name="rawValues"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap ToColorBitmap(byte[] rawValues, int width, int height)
        {
            // Copies width × height × 3 bytes from rawValues to Scan0 in one block. Any exception,
            // such as an array that is too short, yields null.
            try
            {
                Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                Rectangle rect = new Rectangle(0, 0, width, height);
                System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
                IntPtr scan0 = bmpData.Scan0;
                System.Runtime.InteropServices.Marshal.Copy(rawValues, 0, (IntPtr)(scan0), width * height * 3);
                bmp.UnlockBits(bmpData);
                return bmp;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// btye数据转成位图算法
        /// </summary>
        /// <param name="imgBGR"></param>
        /// <param name="vW"></param>
        /// <param name="vH"></param>
        /// <returns></returns>
        public static Bitmap BGR24ToBitmap(byte[] imgBGR, int vW, int vH)
        {
            // Swaps the first and third byte of every 3-byte group, then copies the whole array
            // into the bitmap's buffer. A null array gives a blank bitmap of the requested size.
            Bitmap img = new Bitmap(vW, vH, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            if (imgBGR != null)
            {
                byte[] imgRGBchg = new byte[imgBGR.Length];
                for (int i = 0; i < imgRGBchg.Length - 2; i += 3)
                {
                    imgRGBchg[i] = imgBGR[i + 2];
                    imgRGBchg[i + 1] = imgBGR[i + 1];
                    imgRGBchg[i + 2] = imgBGR[i];
                }

                Rectangle rect = new Rectangle(0, 0, img.Width, img.Height);
                System.Drawing.Imaging.BitmapData rectData = img.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, img.PixelFormat);
                IntPtr imgPointer = rectData.Scan0;
                System.Runtime.InteropServices.Marshal.Copy(imgRGBchg, 0, imgPointer, imgBGR.Length);

                img.UnlockBits(rectData);
            }
            return img;
        }

        /// <summary>
        /// 图形修正尺寸
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="newW"></param>
        /// <param name="newH"></param>
        /// <returns></returns>
        public static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH)
        {
            // Draws the source stretched over a new 24-bit bitmap cleared to white. The whole
            // source rectangle maps onto the whole target, so only the width changes when newH
            // equals the source height. Failures return null.
            try
            {
                Bitmap b = new Bitmap(newW, newH, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(b);
                Rectangle rect1 = new Rectangle(0, 0, bmp.Width, bmp.Height);
                Rectangle rect = new Rectangle(0, 0, b.Width, b.Height);
                g.Clear(Color.White);
                g.DrawImage(bmp, rect, rect1, GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 数据转图片
        /// </summary>
        /// <param name="hPGLPointSortListItem1"></param>
        /// <returns></returns>
        private static Bitmap PLTPointToImage(List<HPGLPoint> hPGLPointSortListItem1)
        {
            // Copies the points, sizes a bitmap to their bounding box and draws every
            // pen-down-to-pen-down segment in its colour. Y is flipped so the highest point is at
            // row 0. A zero span in X or Y makes the Bitmap constructor throw.
            List<HPGLPoint> hPGLPointSortListItem = new List<HPGLPoint>();
            for (int i = 0; i < hPGLPointSortListItem1.Count; i++)
            {
                hPGLPointSortListItem.Add(new HPGLPoint() { X = hPGLPointSortListItem1[i].X, Y = hPGLPointSortListItem1[i].Y, IsPenUp = hPGLPointSortListItem1[i].IsPenUp, IsPenDown = hPGLPointSortListItem1[i].IsPenDown, PenWidth = hPGLPointSortListItem1[i].PenWidth, Order = hPGLPointSortListItem1[i].Order, IsDash = hPGLPointSortListItem1[i].IsDash, ColorString = hPGLPointSortListItem1[i].ColorString });
            }
            hPGLPointSortListItem.ForEach(a =>
            {
                a.X = a.X / 1;
                a.Y = a.Y / 1;
            });
            bool isPenUp = false;
            HPGLPoint oldPoint = new HPGLPoint();
            int x1 = hPGLPointSortListItem.Max(p => p.X);
            int X2 = hPGLPointSortListItem.Min(p => p.X);
            int Y1 = hPGLPointSortListItem.Max(p => p.Y);
            int Y2 = hPGLPointSortListItem.Min(p => p.Y);
            int imageWidth = x1 - X2;
            int imageHeight = Y1 - Y2;
            // The box size is max minus min, so a point at the maximum X or Y lands one pixel
            // outside the image and is clipped by GDI+.
            Bitmap bmp = new Bitmap(imageWidth, imageHeight);//创建width x height大小的位图 
            Graphics g = Graphics.FromImage(bmp);//创建画图对象 
            g.Clear(Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            Pen pen1 = new Pen(new SolidBrush(Color.Blue), 1);
            if (hPGLPointSortListItem.Count > 0)
            {
                for (int j = 0; j < hPGLPointSortListItem.Count; j++)
                {
                    if (hPGLPointSortListItem[j].IsPenUp)
                    {
                        isPenUp = false;
                    }
                    else if (hPGLPointSortListItem[j].IsPenDown)
                    {
                        if (isPenUp)
                        {
                            int x_1 = getPoint(oldPoint.X - X2);
                            int y_1 = getPoint(Y1 - oldPoint.Y);
                            int x_2 = getPoint(hPGLPointSortListItem[j].X - X2);
                            int y_2 = getPoint(Y1 - hPGLPointSortListItem[j].Y);
                            HPGLPoint point1 = new HPGLPoint() { X = x_1, Y = y_1 };
                            HPGLPoint point2 = new HPGLPoint() { X = x_2, Y = y_2 };
                            List<string> temp = oldPoint.ColorString.Split(',').ToList();
                            pen1.Color = System.Drawing.Color.FromArgb(Int32.Parse(temp[0]), Int32.Parse(temp[1]), Int32.Parse(temp[2]));
                            g.DrawLine(pen1, point1.X, point1.Y, point2.X, point2.Y);
                            oldPoint.X = hPGLPointSortListItem[j].X;
                            oldPoint.Y = hPGLPointSortListItem[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem[j].ColorString;
                        }
                        else
                        {
                            oldPoint.X = hPGLPointSortListItem[j].X;
                            oldPoint.Y = hPGLPointSortListItem[j].Y;
                            oldPoint.ColorString = hPGLPointSortListItem[j].ColorString;
                        }
                        isPenUp = true;
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// Returns the larger of the drawing width and the room needed for the cleaning strip and
        /// head text, capped at the paper width in pixels. With equal DPI and 3 strips: pixs 20,
        /// tiaodai_h 260, h1 1300 and h2 100, so cleaning plus head text needs 260 + 100 + 1300 +
        /// 100 = 1760.
        /// </summary>
        private static int GetPrintWidth(int width)
        {
            int y1 = 1300;
            int x1 = 100;
            int pixs = DoubleToInt(20.0 * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));
            int h1 = DoubleToInt(y1 * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));
            int h2 = DoubleToInt(x1 * (1.0 * SystemParam.m_nPrintDPIX / SystemParam.m_nPrintDPIY));
            int tiaodai_h = SystemParam.m_nBeforeDrawCleanCount * pixs * 5 - 2 * pixs;
            // Paper width in pixels at DPIX, taking m_nPaperWidth as millimetres with 25.4 per
            // inch. The extra room is never larger than this.
            int maxlength = DoubleToInt(SystemParam.m_nPaperWidth * SystemParam.m_nPrintDPIX / 25.4);
            int width_max = 0;
            if (SystemParam.m_bPrintOfferClean)
            {
                if (SystemParam.m_bIsUseFileHead)
                {
                    width_max = tiaodai_h + h2 + h1 + 100;
                }
                else
                {
                    width_max = tiaodai_h + h2;
                }
            }
            else
            {
                if (SystemParam.m_bIsUseFileHead)
                {
                    width_max = h1 + 100;
                }
                else
                {
                    width_max = 0;
                }
            }
            // The cap applies only to the extra room. A drawing wider than the paper still returns
            // its own width.
            width_max = width_max < maxlength ? width_max : maxlength;
            if (width <= width_max)
            {
                return width_max;
            }
            return width;
        }

        #endregion
        #endregion
    }
}
