/*
 * Turns HP-GL style plotter text, read from a file or passed as a string, into a flat list of
 * HPGLPoint records carrying position, pen-up or pen-down state, dash flag, pen number and a
 * colour string. Each parser first cuts the text into tokens: command letters, numbers, and whole
 * LB label strings. It then walks the tokens with a small state machine whose locals hold the pen
 * position, whether the pen is up, the active pen and colour, the label size and direction, and a
 * horizontal page offset that PG raises. Label text becomes strokes through Shx_to_PolyLine, which
 * reads glyph data via LoadDll. The file-based entry points first wait for the file to appear, and
 * further helpers probe whether a file is locked or still growing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Globalization;

namespace PrintManager
{
    /// <summary>
    /// Static helpers only. Each parse keeps its state in locals, so separate calls share nothing
    /// beyond the list and the values their callers pass by ref.
    /// </summary>
    class PLTAnalysisClass
    {
        /// <summary>
        /// The handle value _lopen returns when it cannot open the file. IsOccupied and
        /// IsOccupiedNew compare the probe's result against it.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        public const Int32 m_nMaxBytes = 20000000;
        //OpenFileFlag
        public const Int32 OF_READWRITE = 0x00000002;
        public const Int32 OF_SHARE_DENY_NONE = 0x00000040;
        /// <summary>
        /// Win32 _lopen returns a raw file handle. The probes hand it back to CloseHandle on both
        /// their success and failure paths.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// Parses the plot file at path and appends its points to HPGLPointList. The list is
        /// appended to, not cleared, so points from earlier calls stay in it. VariationRate is
        /// written only when an IP parameter equals 1016; otherwise it keeps the caller's value. If
        /// the file does not appear within ReadFile's wait, the method returns with nothing added.
        /// </summary>
        public static void PLTAnalysis(string path, ref List<HPGLPoint> HPGLPointList, ref double VariationRate)
        {
            // ReadFile only waits for the file to exist. A file that exists but is still being
            // written is read as it stands at that moment.
            if (!ReadFile(path))
            {//1分钟读不到文件的话就不执行了
                return;
            }
            // dt times each stage for the TT2 log. Its value has no effect on parsing.
            DateTime dt = DateTime.Now;
            // Colour strings indexed by pen number in the SP branch. Pens 0 and 1 both map to
            // element 0, and pen n maps to element n-1. With 18 entries, pens 0 to 18 are covered.
            string[] color = new string[] { "0,0,0", "255,0,0", "0,0,255", "0,255,0", "0,0,125", "125,0,0", "255,0,255", "0,125,0", "0,125,125", "125,0,125", "125,125,0", "0,255,255", "125,125,125", "255,255,0", "255,0,125", "125,0,255", "0,125,255", "0,255,125" };

            int count = color.Length;

            // Encoding.Default is used, so how the bytes are decoded depends on the platform's
            // default encoding.
            StreamReader streamReader = new StreamReader(path, Encoding.Default);

            // Current pen position in plotter units, without the page offset. PU and pen-up PA set
            // it. LB labels start here, and PD and pen-down PA use it as the first point of a new
            // stroke.
            int tempx1 = 0;//plt坐标
            int tempy1 = 0;

            // True while the pen is up. PU sets it, PD clears it, and PA emits pen-up or pen-down
            // points according to it.
            bool type = true;//加点还是划线
            bool dash = false;//虚线显示  

            // Pen number from the last SP. It is stored as PenWidth on every parsed point and also
            // selects colorString.
            int penwidth = 1;//笔触宽度
            // Label cell size from SI, times 400. Shx_to_PolyLine divides it by the glyph metrics
            // to get its two scale factors.
            int m_width = 100;//文字宽高
            int m_height = 100;

            // Label direction from DI, times 400. Only the ratio matters, because Shx_to_PolyLine
            // takes Atan2 of the pair, so the default 0,0 gives angle 0.
            double m_xdir = 0;//文字坐标
            double m_ydir = 0;

            string colorString = "0,0,0";//颜色加点
            string total = null;
            // Set by pen-up points. The next pen-down PA uses it to add one pen-down point at the
            // last pen-up position, so the stroke begins there, and then clears it.
            bool bb = false;
            total = streamReader.ReadToEnd();
            // Horizontal offset added to the X of every parsed point. It starts at 0 and each PG
            // raises it to the largest X so far, which lays pages side by side. It is also shared
            // by ref with the MergeImage reader.
            int tempmergex =0;
            LogManager.LogMessage("TT2", path+"耗时111：" + (DateTime.Now - dt).TotalMilliseconds);

            dt = DateTime.Now;
            if (!string.IsNullOrEmpty(total))
            {
                // Text containing "MergeImage Type" is not tokenized as HP-GL. Each non-empty line
                // goes to SavePLTtoFile.ReadMergePltFromTextFile, which receives the same
                // tempmergex by ref on every call.
                if (total.Contains("MergeImage Type"))//是复合图形
                {
                    string[] arrstrs = total.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int ii = 0; ii < arrstrs.Length; ii++)
                    {
                        SavePLTtoFile.ReadMergePltFromTextFile(ref HPGLPointList, arrstrs[ii],ref tempmergex);
                    }
                }
                else
                {
                    // Upper-cases the whole text, then splits it at the 0x03 and 0x04 control
                    // characters, and tokenizes each piece separately. Because upper-casing
                    // happens before the LB search, label text ends up upper case as well.
                    string[] strs = total.ToUpper().Split(new char[] { (char)0x0003, (char)0x0004 }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> newStrs = new List<string>();
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string temp = strs[i];
                        int pointLB = -1;
                        string strSplit = "";
                        string strLB = "";
                        // Everything from the last LB in the piece onward is kept as one raw
                        // token, so label text with spaces, commas or semicolons stays whole. Any
                        // earlier LB in the same piece goes through the normal tokenizer instead.
                        if (temp.Contains("LB"))
                        {
                            pointLB = temp.LastIndexOf("LB");
                            strSplit = temp.Substring(0, pointLB);
                            strLB = temp.Substring(pointLB, temp.Length - pointLB);
                        }
                        else
                        {
                            strSplit = temp;
                        }
                        if (!string.IsNullOrEmpty(strSplit))
                        {
                            // strSplit is a prefix of strs[i], so every test here looks at the
                            // same first character. When that character is ESC, V, Z or #, the
                            // text up to the first semicolon, space or newline is dropped. A
                            // separator at index 0, or none at all, leaves the text unchanged.
                            if (strSplit[0] == (char)0x1B || strs[i][0] == 'V' || strs[i][0] == 'Z' || strs[i][0] == '#')
                            {
                                int index = strSplit.IndexOfAny(new char[] { ';', ' ', '\n' });
                                if (index > 0)
                                {
                                    strSplit = strSplit.Remove(0, index);
                                }
                            }
                            // Splits again at ESC, V, Z and #. Since the text is already upper
                            // case, any V or Z letter splits here too. For every piece after the
                            // first, the text before its first semicolon, space, newline or colon
                            // is dropped.
                            string[] ss = strSplit.Split(new char[] { (char)0x1B, 'V', 'Z', '#' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int uu = 0; uu < ss.Length; uu++)
                            {
                                string s = ss[uu];
                                if (uu > 0)
                                {
                                    int ll = s.IndexOfAny(new char[] { ';', ' ', '\n', ':' });
                                    if (ll > 0)
                                    {
                                        s = s.Remove(0, ll);
                                    }
                                }
                                // Final split at semicolon, space, newline and comma. The regex
                                // then takes runs of letters and runs of digits, minus signs and
                                // dots as separate tokens. Example: "PD100,-200" gives "PD",
                                // "100", "-200", and "TYSP2" gives "TYSP", "2".
                                foreach (string rr in s.Split(new char[] { ';', ' ', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    if (rr.Length > 0)
                                    {
                                        foreach (Match z in Regex.Matches(rr, @"[a-zA-Z]+|[-^0-9^.]+"))
                                        {
                                            newStrs.Add(z.Value.Trim());
                                        }
                                    }
                                }
                            }
                        }
                        // The label token is added after the piece's other tokens, so it keeps its
                        // position in the command order.
                        if (!string.IsNullOrEmpty(strLB))
                        {
                            newStrs.Add(strLB);
                        }
                    }
                    // countLength is the fixed token count that every branch below checks i
                    // against before indexing newStrs.
                    int countLength = newStrs.Count;


                    LogManager.LogMessage("TT2", path + "耗时222：" + (DateTime.Now - dt).TotalMilliseconds);
                    dt = DateTime.Now;
                    // Interprets the tokens in order. Each command branch moves i past its numeric
                    // parameters, meaning tokens with no letters, then steps back once with i-- so
                    // the loop's i++ lands on the next command. Branches test with Contains, so
                    // the first match in this order wins: a merged run such as "PAPD" is handled
                    // as PD, and unknown runs are skipped.
                    for (int i = 0; i < newStrs.Count; i++)
                    {
                        string item = newStrs[i];
                        // A token counts as a label only if it starts with LB and has text after
                        // it. The label is drawn at the current pen position with the current
                        // size, direction and page offset, after its spaces are removed.
                        if (item.Trim().Length > 2 && item.Substring(0, 2).Equals("LB"))
                        {
                            string laber = item.Substring(2, item.Length - 2);
                            laber = laber.Replace(" ", "");
                            Shx_to_PolyLine(ref HPGLPointList, laber, tempx1, tempy1, m_width, m_height, m_xdir, m_ydir, colorString, tempmergex);
                        }
                        else if (item.Contains("IP"))
                        {//指定绘图区域的左下坐标和右上坐标、IP命令后 两个坐标值
                            // IP parameters are skipped, not stored. Their only effect is that a
                            // parameter equal to "1016" sets VariationRate to 25.4. Reaching the
                            // last token ends the whole parse.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {
                                if (newStrs[i].Equals("1016"))
                                {
                                    VariationRate = 25.4;
                                }

                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            // Steps back onto the letter token that stopped the scan, so the
                            // loop's i++ visits it next.
                            i--;
                        }//移动绘笔
                        else if (item.Contains("PU"))
                        {
                            // PU skips an optional following token containing PA, then reads
                            // coordinates as x,y pairs, and each complete pair adds a pen-up
                            // point. Example: PU10,20,30 adds one point at (10 plus offset, 20),
                            // then leaves tempx1 at 30 and tempy1 at 20. Afterwards the pen counts
                            // as up even when no coordinates followed.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                // When PU is the last token, the pen is marked up and the whole
                                // parse ends.
                                type = true;
                                break;
                            }
                            if (newStrs[i].Contains("PA"))
                            {
                                i++;
                            }
                            if (i >= countLength)//解决防止越界
                            {
                                type = true;
                                break;
                            }
                            int nex = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    // GetStringToInt truncates decimals, so 10.9 is stored as 10.
                                    tempx1 = GetStringToInt(newStrs[i]);

                                }
                                else if (nex % 2 == 1)
                                {
                                    tempy1 = GetStringToInt(newStrs[i]);
                                    // X is stored with the page offset added, while tempx1 itself
                                    // stays unshifted.
                                    HPGLPointList.Add(new HPGLPoint() { X = tempx1 + tempmergex, Y = tempy1, IsDash = dash, IsPenDown = false, IsPenUp = true, PenWidth = penwidth, ColorString = colorString });
                                    bb = true;
                                }
                                i++;
                                nex++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            type = true;
                            i--;
                        }//移动绘笔后画线
                        else if (item.Contains("PD"))
                        {
                            // PD reads x,y pairs as pen-down points. On the first pair after a
                            // pen-up, it first adds a pen-down point at the last pen-up position,
                            // unless that equals the pair. Example: PU0,0 followed by PD100,0
                            // yields pen-up (0,0), pen-down (0,0), pen-down (100,0). PD never
                            // moves tempx1 or tempy1.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                type = false;
                                break;
                            }
                            if (newStrs[i].Contains("PA"))
                            {
                                i++;
                            }
                            if (i >= countLength)//解决防止越界
                            {
                                type = false;
                                break;
                            }
                            int nex = 0;                         
                            int ttttx =0;
                            int tttty = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    ttttx = GetStringToInt(newStrs[i]);
                                }
                                else if (nex % 2 == 1)
                                {
                                    tttty = GetStringToInt(newStrs[i]);
                                    if (type)
                                    {
                                        if (tempx1 != ttttx||tempy1!= tttty)
                                        {
                                            HPGLPointList.Add(new HPGLPoint() { X = tempx1 + tempmergex, Y = tempy1, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                        }                                      
                                        // Clearing bb stops a following pen-down PA from adding
                                        // that start point a second time.
                                        bb = false;
                                        type = false;
                                    }
                                    HPGLPointList.Add(new HPGLPoint() { X = ttttx + tempmergex, Y = tttty, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });

                                }
                                nex++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            // After PD, the pen counts as down even when PD had no coordinates.
                            type = false;
                            i--;
                        }//移动绘笔
                        else if (item.Contains("PA"))
                        {
                            // With the pen up, PA turns each pair into a pen-up point and makes it
                            // the new current position. With the pen down, each pair becomes a
                            // pen-down point, preceded once by a pen-down point at the last pen-up
                            // position while bb is set. In this method that start point is added
                            // even when it equals the first pair.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int nex = 0;
                            int tempxxx = 0;
                            int ttx = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    tempxxx = GetStringToInt(newStrs[i]);
                                }
                                else if (nex % 2 == 1)
                                {
                                    ttx = GetStringToInt(newStrs[i]);
                                    if (type)
                                    {
                                        tempx1 = tempxxx;
                                        tempy1 = ttx;
                                        HPGLPointList.Add(new HPGLPoint() { X = tempxxx + tempmergex, Y = ttx, IsPenDown = false, IsPenUp = true, IsDash = dash, PenWidth = penwidth, ColorString = colorString });

                                        bb = true;
                                    }
                                    else
                                    {
                                        if (bb)
                                        {
                                            HPGLPointList.Add(new HPGLPoint() { X = tempx1 + tempmergex, Y = tempy1, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                            bb = false;
                                        }
                                        HPGLPointList.Add(new HPGLPoint() { X = tempxxx + tempmergex, Y = ttx, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                    }
                                }
                                nex++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (item.Contains("DI"))
                        {
                            // DI puts the first parameter in m_xdir and the second in m_ydir, each
                            // times 400. Extra parameters keep alternating over the same two
                            // fields, so the last ones win. double.Parse with the invariant
                            // culture expects a dot as decimal separator.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int page = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (page % 2 == 0)
                                {
                                    m_xdir = (double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                else if (page % 2 == 1)
                                {
                                    m_ydir = (double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                page++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (item.Contains("SI"))
                        {
                            // SI sets width then height, each times 400 and truncated. Example:
                            // SI0.25,0.5 gives m_width 100 and m_height 200.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int page = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (page % 2 == 0)
                                {
                                    m_width = (int)(double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                else if (page % 2 == 1)
                                {
                                    m_height = (int)(double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                page++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (item.Contains("SP"))
                        {
                            // A numeric token right after SP becomes the pen number through
                            // int.Parse, so it has to be a whole number. Without one, the pen
                            // stays as it was and i-- returns to the next command. The colour is
                            // recomputed either way.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            if (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {
                                penwidth = int.Parse(newStrs[i]);
                            }
                            else
                            {
                                i--;
                            }
                            // Pens 0 to 18 pick from the table, with 0 and 1 both giving element
                            // 0. Anything outside, such as 25 or -1, falls back to "0,0,0".
                            // Example: SP3 gives color[2].
                            if (penwidth >= 0 && penwidth - 1 < count)
                            {
                                if (penwidth == 0)
                                {
                                    colorString = color[0];
                                }
                                else
                                {
                                    colorString = color[penwidth - 1];
                                }
                            }
                            else
                            {
                                colorString = "0,0,0";
                            }
                        }
                        else if (item.Contains("LT"))
                        {
                            // LT followed by a number turns dash on for later points, though the
                            // number itself is not kept. A bare LT turns dash off and steps back
                            // so the next command is not skipped.
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            if (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {
                                dash = true;
                            }
                            else
                            {
                                dash = false;
                                i--;
                            }
                        }
                        else if (item.Contains("PG") && HPGLPointList.Count > 0)
                        {
                            // PG shifts later points right by the largest X in the list, which
                            // already includes earlier offsets and any points from before this
                            // call. Example: if page one reaches X 5000, a point at X 0 on page
                            // two is stored as 5000. PG does nothing while the list is empty.
                            int maxx = HPGLPointList.Max(p => p.X);
                            tempmergex = maxx;
                        }
                    }
                    LogManager.LogMessage("TT2", path + "耗时333：" + (DateTime.Now - dt).TotalMilliseconds);
                    dt= DateTime.Now;
                }
            }

            streamReader.Close();
        }
        /// <summary>
        /// Does the same job as PLTAnalysis, with a faster hand-written tokenizer, preallocated
        /// points and a stricter wait. downcount is the offset handed to the MergeImage reader, and
        /// the parser also raises it for every pen-down point produced by PD or PA. The method
        /// waits up to 60 rounds for the file to exist and not be locked, and returns with nothing
        /// added if that never happens.
        /// </summary>
        public static void PLTAnalysisTest(string path, ref List<HPGLPoint> HPGLPointList, ref double VariationRate,ref int downcount)
        {
            LogManager.LogMessage("TT2", "开始解析文件：" + path);
            int cout2 = 0;
            bool isred = false;
            // Each round sleeps one second while the file is missing or locked, so the wait lasts
            // about 60 seconds plus probe time.
            for (; cout2 < 60; cout2++)
            {
                if (!File.Exists(path))
                {
                    System.Threading.Thread.Sleep(1000);

                }
                else
                {
                    // IsOccupied attempts a read-write open. A failed open counts as occupied and
                    // triggers another round.
                    if (IsOccupied(path))
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    else
                    {
                        isred = true;
                        break;
                    }
                }


            }
            if (!isred)
            {
                return;
            }
            DateTime dt = DateTime.Now;
            // Same pen colour table and indexing as PLTAnalysis.
            string[] color = new string[] { "0,0,0", "255,0,0", "0,0,255", "0,255,0", "0,0,125", "125,0,0", "255,0,255", "0,125,0", "0,125,125", "125,0,125", "125,125,0", "0,255,255", "125,125,125", "255,255,0", "255,0,125", "125,0,255", "0,125,255", "0,255,125" };

            int count = color.Length;

            StreamReader streamReader = new StreamReader(path, Encoding.Default);


            int tempx1 = 0;//plt坐标
            int tempy1 = 0;

            bool type = true;//加点还是划线
            bool dash = false;//虚线显示  

            int penwidth = 1;//笔触宽度
            int m_width = 100;//文字宽高
            int m_height = 100;

            double m_xdir = 0;//文字坐标
            double m_ydir = 0;

            string colorString = "0,0,0";//颜色加点
            string total = null;
            // Page offset raised by PG and added to every parsed X, as in PLTAnalysis. Here it is
            // not shared with the MergeImage reader, which gets downcount instead.
            int tempmergex = 0;
            bool bb = false;
            total = streamReader.ReadToEnd();
            LogManager.LogMessage("TT2", path + "耗时111：" + (DateTime.Now - dt).TotalMilliseconds);
            dt = DateTime.Now;
            // Separator sets reused by the tokenizer. oooo2 also splits at carriage return and
            // newline, so here every line is tokenized on its own.
            char[] oooo = new char[] { '\n' };
            char[] oooo2 = new char[] { (char)0x0003, (char)0x0004,'\r','\n' };
            char[] oooo3 = new char[] { ';', ' ', '\n' };
            char[] oooo4 = new char[] { (char)0x1B, 'V', 'Z', '#' };
            if (!string.IsNullOrEmpty(total))
            {
                if (total.Contains("MergeImage Type"))//是复合图形
                {
                    string[] arrstrs = total.Split(oooo, StringSplitOptions.RemoveEmptyEntries);
                    for (int ii = 0; ii < arrstrs.Length; ii++)
                    {
                        // In merge mode, downcount is what the reader receives by ref, not the
                        // page offset.
                        SavePLTtoFile.ReadMergePltFromTextFile(ref HPGLPointList, arrstrs[ii],ref downcount);
                    }
                }
                else
                {
                    string[] strs = total.ToUpper().Split(oooo2, StringSplitOptions.RemoveEmptyEntries);
                    // Token buffer sized to the text's character count. Each token is built from
                    // distinct characters of the text and each LB tail is its own span, so the
                    // count cannot exceed the length. countNewStrs is the next free slot and ends
                    // up as the token count.
                    string[] newStrs =new string[total.Length];
                    int countNewStrs = 0;
                    // Timing values for the log only. mmm holds the time for the last piece
                    // processed and mmm2 the time for the last segment.
                    double mmm = 0;
                    double mmm2 = 0;
                    for (int i = 0; i < strs.Length; i++)
                    {//LBAAZA03410 LBA AZA03410  //ZPA2409,6005,2417,5843,2395,5890,2420,5890;TYZ;PA....
                        //OiPD;PA15123,16762,23952,16840;SP5;LBRGI275MODULO PRINCIPALE B* ;LBCP-0,2.1;TYSP2;OiPA1653,5393;LBRGI-394,1.33;LBMOD;SP10;LBMODULO PRINCIPALE B*;TYSP5;OiPD59802,16202,16139,16117,16060,16070;Zd2;LBAAZA03410<LF>
                        string temp = strs[i];
                        string strSplit = "";
                        string strLB = "";
                        if (temp.Contains("LB"))
                        {
                            int pointLB = temp.LastIndexOf("LB");
                            strSplit = temp.Substring(0, pointLB);
                            strLB = temp.Substring(pointLB, temp.Length - pointLB);
                        }
                        else
                        {
                            strSplit = temp;
                        }
                        if (!string.IsNullOrEmpty(strSplit))
                        {
                            // Same leading-command strip as in PLTAnalysis. Pieces after the first
                            // ESC, V, Z or # split get no prefix removal here.
                            if (strSplit[0] == (char)0x1B || strs[i][0] == 'V' || strs[i][0] == 'Z' || strs[i][0] == '#')
                            {
                                int index = strSplit.IndexOfAny(oooo3);
                                if (index > 0)
                                {
                                    strSplit = strSplit.Remove(0, index);
                                }
                            }
                            string[] ss = strSplit.Split(oooo4, StringSplitOptions.RemoveEmptyEntries);
                            DateTime st = DateTime.Now;
                            for (int cc = 0; cc < ss.Length; cc++)
                            {
                                string s = ss[cc];
                                DateTime dt2 = DateTime.Now;
                                if (s.Length > 0)
                                {
                                    string tempp = "";
                                    // tempp collects either a run of letters or a run of digits,
                                    // dots and minus signs. Switching between the two kinds
                                    // flushes the run, and any other character flushes it and is
                                    // dropped. Example: "PA10,-5;SP2" gives "PA", "10", "-5",
                                    // "SP", "2". A minus inside a number run stays in it, so
                                    // "10-5" is one token.
                                    for (int uuu = 0; uuu < s.Length; uuu++)
                                    {
                                        // With no run open, a letter, digit, dot or minus starts
                                        // one, and any other character is skipped.
                                        if (tempp == "")
                                        {
                                            if ((s[uuu] >= 'a' && s[uuu] <= 'z') || (s[uuu] >= 'A' && s[uuu] <= 'Z') || (s[uuu] >= '0' && s[uuu] <= '9') || s[uuu] == '.' || s[uuu] == '-')
                                            {
                                                tempp = "";
                                                tempp = tempp + s[uuu];
                                                continue;
                                            }
                                            continue;
                                        }
                                        char end = tempp[tempp.Length - 1];
                                        // A letter extends a letter run, or flushes a number run
                                        // and starts a new letter run.
                                        if ((s[uuu] >= 'a' && s[uuu] <= 'z') || (s[uuu] >= 'A' && s[uuu] <= 'Z'))
                                        {
                                            if ((end >= 'a' && end <= 'z') || (end >= 'A' && end <= 'Z'))
                                            {
                                                tempp = tempp + s[uuu];
                                                continue;
                                            }
                                            else
                                            {
                                                newStrs[countNewStrs++] = tempp.ToUpper().Trim();
                                                tempp = "";
                                                tempp = tempp + s[uuu];
                                                continue;

                                            }
                                        }
                                        // A digit, dot or minus extends a number run, or flushes a
                                        // letter run and starts a new number run.
                                        if ((s[uuu] >= '0' && s[uuu] <= '9') || s[uuu] == '.' || s[uuu] == '-')
                                        {
                                            if ((end >= 'a' && end <= 'z') || (end >= 'A' && end <= 'Z'))
                                            {
                                                newStrs[countNewStrs++] = tempp.ToUpper().Trim();
                                                tempp = "";
                                                tempp = tempp + s[uuu];
                                                continue;

                                            }
                                            else
                                            {
                                                tempp = tempp + s[uuu];
                                                continue;
                                            }
                                        }
                                        // Any other character, such as a comma, semicolon or
                                        // space, ends the current run without joining it.
                                        newStrs[countNewStrs++] = tempp.ToUpper().Trim();
                                        tempp = "";
                                    }
                                    // Flushes the run still open at the end of the piece.
                                    if (tempp.Length > 0)
                                    {
                                        newStrs[countNewStrs++] = tempp.ToUpper().Trim();
                                    }
                                }
                                mmm = (DateTime.Now - dt2).TotalMilliseconds;
                            }
                            mmm2 = (DateTime.Now - st).TotalMilliseconds;
                        }
                        if (!string.IsNullOrEmpty(strLB))
                        {
                            // The raw LB tail is stored after the piece's tokens. Unlike
                            // PLTAnalysis, its spaces are kept.
                            newStrs[countNewStrs++] = (strLB);
                        }

                    }
                    int countLength = countNewStrs;
                    // Logs the tokenizing time, the token count and the two last-segment timings.
                    LogManager.LogMessage("TT2", path + "耗时222：" + (DateTime.Now - dt).TotalMilliseconds + " Count数量:" + countLength.ToString()+" "+ mmm2.ToString()+" "+ mmm.ToString());
                    dt = DateTime.Now;

                    DateTime bbb2 = DateTime.Now;
                    // Creates one HPGLPoint per token in parallel, and the walk takes them in
                    // order through tempkkk. That is enough: each parsed point is tied either to a
                    // y parameter token or to the single start point a PD or PA command can add,
                    // and label points from Shx_to_PolyLine are allocated separately. bbb2 and aaa
                    // time this step.
                    HPGLPoint[] tempHPGLPoint = new HPGLPoint[countLength];
                    Parallel.For(0, countLength, i => {
                        tempHPGLPoint[i] = new HPGLPoint();
                    });
                    DateTime aaa = DateTime.Now;
                    int tempkkk = 0;
                    for (int i = 0; i < countLength; i++)
                    {//LBAAZA03410 LBA AZA03410  //ZPA2409,6005,2417,5843,2395,5890,2420,5890;TYZ;PA....
                        //OiPD;PA15123,16762,23952,16840;SP5;LBRGI275MODULO PRINCIPALE B* ;LBCP-0,2.1;TYSP2;OiPA1653,5393;LBRGI-394,1.33;LBMOD;SP10;LBMODULO PRINCIPALE B*;TYSP5;OiPD59802,16202,16139,16117,16060,16070;Zd2;LBAAZA03410<LF>

                        string item = newStrs[i];
                        // Tokens shorter than two characters, such as a stray single digit, are
                        // skipped.
                        if (item.Length < 2)
                        {
                            continue;
                        }
                        // Commands are matched by their last two letters, and PU and PD also by
                        // the two letters before those, so merged runs still work: "TYSP" is
                        // handled as SP and "PUPA" as PU. head0 stays empty for tokens shorter
                        // than four characters.
                        string head = newStrs[i].Substring(newStrs[i].Length - 2, 2);
                        string head0 = "";
                        if (item.Length >= 4)
                        {
                            head0 = newStrs[i].Substring(newStrs[i].Length - 4, 2);
                        }
                        if (item.Trim().Length > 2 && item.Substring(0, 2) == ("LB"))
                        {
                            string laber = item.Substring(2, item.Length - 2);
                            // Labels are drawn as in PLTAnalysis, except that their spaces are
                            // passed through to Shx_to_PolyLine.
                            Shx_to_PolyLine(ref HPGLPointList, laber, tempx1, tempy1, m_width, m_height, m_xdir, m_ydir, colorString, tempmergex);
                        }
                        else if (head == ("IP"))
                        {//指定绘图区域的左下坐标和右上坐标、IP命令后 两个坐标值
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            // A parameter is any token whose first character is not upper-case A
                            // to Z, a cheaper test than the regex in PLTAnalysis. Command tokens
                            // are upper case and LB tokens start with L, so both stop the scan.
                            while (newStrs[i][0] < 65 || newStrs[i][0] > 90)
                            {
                                if (newStrs[i] == ("1016"))
                                {
                                    VariationRate = 25.4;
                                }

                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }//移动绘笔
                        else if (head == ("PU") || head0 == ("PU"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                type = true;
                                break;
                            }
                            // Only a token longer than two characters and ending in PA is skipped.
                            // A bare "PA" stays, stops the coordinate scan at once, and is then
                            // handled by the PA branch with the pen up.
                            if (newStrs[i].Length > 2)
                            {
                                head = newStrs[i].Substring(newStrs[i].Length - 2, 2);
                                if (head == ("PA"))
                                {
                                    i++;
                                }
                            }
                            if (i >= countLength)//解决防止越界
                            {
                                type = true;
                                break;
                            }
                            int nex = 0;
                            while (newStrs[i][0] < 65 || newStrs[i][0] > 90)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    tempx1 = GetStringToInt(newStrs[i]);

                                }
                                else if (nex % 2 == 1)
                                {
                                    tempy1 = GetStringToInt(newStrs[i]);
                                    // Takes the next preallocated point instead of creating one,
                                    // and shifts its X by the page offset.
                                    tempHPGLPoint[tempkkk].X = tempx1 + tempmergex;
                                    tempHPGLPoint[tempkkk].Y = tempy1;
                                    tempHPGLPoint[tempkkk].IsDash = dash;
                                    tempHPGLPoint[tempkkk].IsPenDown = false;
                                    tempHPGLPoint[tempkkk].IsPenUp = true;
                                    tempHPGLPoint[tempkkk].PenWidth = penwidth;
                                    tempHPGLPoint[tempkkk].ColorString = colorString;
                                    HPGLPointList.Add(tempHPGLPoint[tempkkk]);
                                    tempkkk++;
                                }
                                i++;
                                nex++;
                                // bb is set by every parameter token, not only by complete pairs.
                                bb = true;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            // PU without coordinates raises the pen unless the very next token
                            // ends in PD; in that case the pen state is left unchanged. With
                            // coordinates the pen is up afterwards.
                            if (nex == 0)
                            {
                                if (i < countLength)
                                {
                                    if (newStrs[i].Length >= 2)
                                    {
                                        string str00 = newStrs[i].Substring(newStrs[i].Length - 2, 2);
                                        if (str00 != "PD")
                                        {
                                            type = true;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                type = true;
                            }
                            i--;
                        }//移动绘笔后画线
                        else if (head == ("PD") || head0 == ("PD"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                type = false;
                                break;
                            }
                            if (newStrs[i].Length > 2)
                            {
                                head = newStrs[i].Substring(newStrs[i].Length - 2, 2);
                                if (head == ("PA"))
                                {
                                    i++;
                                }
                            }
                            if (i >= countLength)//解决防止越界
                            {
                                type = false;
                                break;
                            }
                            int nex = 0;
                            int ttttx = 0;
                            int tttty = 0;
                            while (newStrs[i][0] < 65 || newStrs[i][0] > 90)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    ttttx = GetStringToInt(newStrs[i]);
                                }
                                else if (nex % 2 == 1)
                                {
                                    tttty = GetStringToInt(newStrs[i]);
                                    if (type)
                                    {
                                        // As in PLTAnalysis, the start point is added only when
                                        // the last pen-up position differs from the first target.
                                        if (tempx1 != ttttx || tempy1 != tttty)
                                        {
                                            tempHPGLPoint[tempkkk].X = tempx1 + tempmergex;
                                            tempHPGLPoint[tempkkk].Y = tempy1;
                                            tempHPGLPoint[tempkkk].IsDash = dash;
                                            tempHPGLPoint[tempkkk].IsPenDown = true;
                                            tempHPGLPoint[tempkkk].IsPenUp = false;
                                            tempHPGLPoint[tempkkk].PenWidth = penwidth;
                                            tempHPGLPoint[tempkkk].ColorString = colorString;
                                            HPGLPointList.Add(tempHPGLPoint[tempkkk]);
                                            tempkkk++;
                                            // downcount counts this start point as well as every
                                            // ordinary pen-down point from PD and PA.
                                            downcount = downcount + 1;
                                        }

                                        type = false;
                                        bb = false;
                                    }
                                    tempHPGLPoint[tempkkk].X = ttttx + tempmergex;
                                    tempHPGLPoint[tempkkk].Y = tttty;
                                    tempHPGLPoint[tempkkk].IsDash = dash;
                                    tempHPGLPoint[tempkkk].IsPenDown = true;
                                    tempHPGLPoint[tempkkk].IsPenUp = false;
                                    tempHPGLPoint[tempkkk].PenWidth = penwidth;
                                    tempHPGLPoint[tempkkk].ColorString = colorString;
                                    HPGLPointList.Add(tempHPGLPoint[tempkkk]);
                                    downcount = downcount + 1;
                                    tempkkk++;

                                }
                                nex++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            // After PD, the pen counts as down even when PD had no coordinates.
                            type = false;
                            i--;
                        }//移动绘笔
                        else if (head == ("PA"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int nex = 0;
                            int tempxxx = 0;
                            int ttx = 0;
                            // Handles PA the same way as PLTAnalysis, using preallocated points
                            // and counting each pen-down point in downcount.
                            while (newStrs[i][0] < 65 || newStrs[i][0] > 90)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    tempxxx = GetStringToInt(newStrs[i]);
                                }
                                else if (nex % 2 == 1)
                                {
                                    ttx = GetStringToInt(newStrs[i]);
                                    if (type)
                                    {
                                        tempHPGLPoint[tempkkk].X = tempxxx + tempmergex;
                                        tempHPGLPoint[tempkkk].Y = ttx;
                                        tempHPGLPoint[tempkkk].IsDash = dash;
                                        tempHPGLPoint[tempkkk].IsPenDown = false;
                                        tempHPGLPoint[tempkkk].IsPenUp = true;
                                        tempHPGLPoint[tempkkk].PenWidth = penwidth;
                                        tempHPGLPoint[tempkkk].ColorString = colorString;
                                        HPGLPointList.Add(tempHPGLPoint[tempkkk]);
                                        tempkkk++;
                                        tempx1 = tempxxx;
                                        tempy1 = ttx;
                                        bb = true;
                                    }
                                    else
                                    {
                                        if (bb)
                                        {
                                            // Unlike PLTAnalysis, the start point is skipped when
                                            // it equals the first target. bb is cleared either
                                            // way.
                                            if (tempx1 != tempxxx || tempy1 != ttx)
                                            {
                                                tempHPGLPoint[tempkkk].X = tempx1 + tempmergex;
                                                tempHPGLPoint[tempkkk].Y = tempy1;
                                                tempHPGLPoint[tempkkk].IsDash = dash;
                                                tempHPGLPoint[tempkkk].IsPenDown = true;
                                                tempHPGLPoint[tempkkk].IsPenUp = false;
                                                tempHPGLPoint[tempkkk].PenWidth = penwidth;
                                                tempHPGLPoint[tempkkk].ColorString = colorString;
                                                HPGLPointList.Add(tempHPGLPoint[tempkkk]);
                                                tempkkk++;
                                                downcount = downcount + 1;
                                            }
                                            bb = false;
                                        }
                                        tempHPGLPoint[tempkkk].X = tempxxx + tempmergex;
                                        tempHPGLPoint[tempkkk].Y = ttx;
                                        tempHPGLPoint[tempkkk].IsDash = dash;
                                        tempHPGLPoint[tempkkk].IsPenDown = true;
                                        tempHPGLPoint[tempkkk].IsPenUp = false;
                                        tempHPGLPoint[tempkkk].PenWidth = penwidth;
                                        tempHPGLPoint[tempkkk].ColorString = colorString;
                                        HPGLPointList.Add(tempHPGLPoint[tempkkk]);
                                        tempkkk++;
                                        downcount = downcount + 1;
                                    }
                                }
                                nex++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (head == ("DI"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int page = 0;
                            while (newStrs[i][0] < 65 || newStrs[i][0] > 90)
                            {//能循环跳出，说明必然有英文，
                                if (page % 2 == 0)
                                {
                                    // Same DI handling as PLTAnalysis: values are scaled by 400
                                    // and the last pair wins.
                                    m_xdir = (double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                else if (page % 2 == 1)
                                {
                                    m_ydir = (double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                page++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (head == ("SI"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int page = 0;
                            while (newStrs[i][0] < 65 || newStrs[i][0] > 90)
                            {//能循环跳出，说明必然有英文，
                                if (page % 2 == 0)
                                {
                                    // Same SI handling as PLTAnalysis. Example: SI0.5,0.5 gives
                                    // 200 by 200.
                                    m_width = (int)(double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                else if (page % 2 == 1)
                                {
                                    m_height = (int)(double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                page++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (head == ("SP"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            // A following token whose first character is not A to Z is taken as
                            // the pen number and must parse as an integer.
                            if (!(newStrs[i][0] >= 65 && newStrs[i][0] <= 90))
                            {
                                penwidth = int.Parse(newStrs[i]);
                            }
                            else
                            {
                                i--;
                            }
                            // Same pen-to-colour mapping as PLTAnalysis: pens 0 to 18 use the
                            // table and anything else gives "0,0,0".
                            if (penwidth >= 0 && penwidth - 1 < count)
                            {
                                if (penwidth == 0)
                                {
                                    colorString = color[0];
                                }
                                else
                                {
                                    colorString = color[penwidth - 1];
                                }
                            }
                            else
                            {
                                colorString = "0,0,0";
                            }
                        }
                        else if (head == ("LT"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            // LT with a parameter turns dash on. A bare LT turns it off and steps
                            // back to the next command.
                            if (!(newStrs[i][0] >= 65 && newStrs[i][0] <= 90))
                            {
                                dash = true;
                            }
                            else
                            {
                                dash = false;
                                i--;
                            }
                        }
                        else if (head == "PG" && HPGLPointList.Count > 0)
                        {
                            // PG shifts later points right by the current largest X, as in
                            // PLTAnalysis.
                            int maxx = HPGLPointList.Max(p => p.X);
                            tempmergex = maxx;
                        }
                    }
                    // Logs the walk time, the total point count and the preallocation time.
                    LogManager.LogMessage("TT2", path + "耗时333：" + (DateTime.Now - dt).TotalMilliseconds + " Count数量:" + HPGLPointList.Count.ToString()+" 内存耗时="+(aaa-bbb2).TotalMilliseconds.ToString());
                    dt = DateTime.Now;
                }
            }

            streamReader.Close();
        }
        /// <summary>
        /// Parses HP-GL text passed in as a string, with the same tokenizer and command walk as
        /// PLTAnalysis but its own colour table and label-size defaults of 0. No bb flag is
        /// tracked, so a pen-down PA adds no start point at the last pen-up position, although PD
        /// still does. Points are appended to HPGLPointList, and VariationRate changes only for an
        /// IP parameter of 1016.
        /// </summary>
        public static void JCSHAnalysis(string JCSH, ref List<HPGLPoint> HPGLPointList, ref double VariationRate)
        {
            // Colour table in a different order from the file parsers, indexed by pen number in
            // the same way.
            string[] color = new string[] { "0,0,0","125,125,125", "255,0,0", "0,255,0", "0,0,255", "255,255,0", "255,0,255","0,255,255", "255,0,125", "125,0,255","0,125,255", "0,255,125","0,125,125","125,0,125","125,125,0","125,0,0","0,125,0","0,0,125" };

            int count = color.Length;

            int tempx1 = 0;//plt坐标
            int tempy1 = 0;

            bool type = true;//加点还是划线
            bool dash = false;//虚线显示  

            int penwidth = 1;//笔触宽度
            // Label size defaults to 0. Until an SI arrives, Shx_to_PolyLine computes scale
            // factors of 0, so with nonzero glyph metrics every glyph point lands on the label's
            // start point.
            int m_width = 0;//文字宽高
            int m_height = 0;

            double m_xdir = 0;//文字坐标
            double m_ydir = 0;

            string colorString = "0,0,0";//颜色加点
            string total = null;

            // Page offset raised by PG and added to every parsed X.
            int tempmergex = 0;

            total = JCSH;

            // Used only for the MergeImage reader's ref parameter, so merge mode and PG offsets
            // never share a value here.
            int mergeOffset = 0;

            if (!string.IsNullOrEmpty(total))
            {
                if (total.Contains("MergeImage Type"))//是复合图形
                {
                    string[] arrstrs = total.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int ii = 0; ii < arrstrs.Length; ii++)
                    {
                        SavePLTtoFile.ReadMergePltFromTextFile(ref HPGLPointList, arrstrs[ii], ref mergeOffset);
                    }
                }
                else
                {
                    // Same splitting at 0x03 and 0x04 and the same LB, ESC, V, Z and # handling as
                    // PLTAnalysis.
                    string[] strs = total.ToUpper().Split(new char[] { (char)0x0003, (char)0x0004 }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> newStrs = new List<string>();
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string temp = strs[i];
                        int pointLB = -1;
                        string strSplit = "";
                        string strLB = "";
                        if (temp.Contains("LB"))
                        {
                            pointLB = temp.LastIndexOf("LB");
                            strSplit = temp.Substring(0, pointLB);
                            strLB = temp.Substring(pointLB, temp.Length - pointLB);
                        }
                        else
                        {
                            strSplit = temp;
                        }
                        if (!string.IsNullOrEmpty(strSplit))
                        {
                            if (strSplit[0] == (char)0x1B || strs[i][0] == 'V' || strs[i][0] == 'Z' || strs[i][0] == '#')
                            {
                                int index = strSplit.IndexOfAny(new char[] { ';', ' ', '\n' });
                                if (index > 0)
                                {
                                    strSplit = strSplit.Remove(0, index);
                                }
                            }
                            string[] ss = strSplit.Split(new char[] { (char)0x1B, 'V', 'Z', '#' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int uu = 0; uu < ss.Length; uu++)
                            {
                                string s = ss[uu];
                                if (uu > 0)
                                {
                                    int ll = s.IndexOfAny(new char[] { ';', ' ', '\n', ':' });
                                    if (ll > 0)
                                    {
                                        s = s.Remove(0, ll);
                                    }
                                }
                                foreach (string rr in s.Split(new char[] { ';', ' ', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    if (rr.Length > 0)
                                    {
                                        // Letter runs and numeric runs become separate tokens, as
                                        // in PLTAnalysis.
                                        foreach (Match z in Regex.Matches(rr, @"[a-zA-Z]+|[-^0-9^.]+"))
                                        {
                                            newStrs.Add(z.Value.Trim());
                                        }
                                    }
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(strLB))
                        {
                            newStrs.Add(strLB);
                        }
                    }
                    int countLength = newStrs.Count;

                    // Same walk as PLTAnalysis: Contains-based matching in a fixed order, with i
                    // stepping back after each parameter scan.
                    for (int i = 0; i < newStrs.Count; i++)
                    {
                        string item = newStrs[i];
                        if (item.Trim().Length > 2 && item.Substring(0, 2).Equals("LB"))
                        {
                            string laber = item.Substring(2, item.Length - 2);
                            laber = laber.Replace(" ", "");
                            // Label points carry the page offset but always use pen 1 and colour
                            // "0,0,0" inside Shx_to_PolyLine.
                            Shx_to_PolyLine(ref HPGLPointList, laber, tempx1, tempy1, m_width, m_height, m_xdir, m_ydir, colorString, tempmergex);
                        }
                        else if (item.Contains("IP"))
                        {//指定绘图区域的左下坐标和右上坐标、IP命令后 两个坐标值
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {
                                if (newStrs[i].Equals("1016"))
                                {
                                    // VariationRate is changed only by this IP parameter value.
                                    VariationRate = 25.4;
                                }

                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }//移动绘笔
                        else if (item.Contains("PU"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                type = true;
                                break;
                            }
                            if (newStrs[i].Contains("PA"))
                            {
                                i++;
                            }
                            if (i >= countLength)//解决防止越界
                            {
                                type = true;
                                break;
                            }
                            int nex = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    tempx1 = GetStringToInt(newStrs[i]);

                                }
                                else if (nex % 2 == 1)
                                {
                                    tempy1 = GetStringToInt(newStrs[i]);
                                    // Each complete x,y pair after PU adds a pen-up point. This
                                    // method keeps no bb flag.
                                    HPGLPointList.Add(new HPGLPoint() { X = tempx1 + tempmergex, Y = tempy1, IsDash = dash, IsPenDown = false, IsPenUp = true, PenWidth = penwidth, ColorString = colorString });
                                }
                                i++;
                                nex++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            type = true;
                            i--;
                        }//移动绘笔后画线
                        else if (item.Contains("PD"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                type = false;
                                break;
                            }
                            if (newStrs[i].Contains("PA"))
                            {
                                i++;
                            }
                            if (i >= countLength)//解决防止越界
                            {
                                type = false;
                                break;
                            }
                            int nex = 0;
                            int ttttx = 0;
                            int tttty = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    ttttx = GetStringToInt(newStrs[i]);
                                }
                                else if (nex % 2 == 1)
                                {
                                    tttty = GetStringToInt(newStrs[i]);
                                    if (type)
                                    {
                                        // The start point at the last pen-up position is added
                                        // only when it differs from the first target.
                                        if (tempx1 != ttttx || tempy1 != tttty)
                                        {
                                            HPGLPointList.Add(new HPGLPoint() { X = tempx1 + tempmergex, Y = tempy1, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                        }
                                        type = false;
                                    }
                                    HPGLPointList.Add(new HPGLPoint() { X = ttttx + tempmergex, Y = tttty, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                }
                                nex++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            type = false;
                            i--;
                        }//移动绘笔
                        else if (item.Contains("PA"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int nex = 0;
                            int tempxxx = 0;
                            int ttx = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (nex % 2 == 0)
                                {
                                    tempxxx = GetStringToInt(newStrs[i]);
                                }
                                else if (nex % 2 == 1)
                                {
                                    ttx = GetStringToInt(newStrs[i]);
                                    // With the pen up, each pair becomes a pen-up point and the
                                    // new current position. With the pen down, pairs become
                                    // pen-down points with no extra start point.
                                    if (type)
                                    {
                                        HPGLPointList.Add(new HPGLPoint() { X = tempxxx + tempmergex, Y = ttx, IsPenDown = false, IsPenUp = true, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                        tempx1 = tempxxx;
                                        tempy1 = ttx;
                                    }
                                    else
                                    {
                                        HPGLPointList.Add(new HPGLPoint() { X = tempxxx + tempmergex, Y = ttx, IsPenDown = true, IsPenUp = false, IsDash = dash, PenWidth = penwidth, ColorString = colorString });
                                    }
                                }
                                nex++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (item.Contains("DI"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int page = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (page % 2 == 0)
                                {
                                    // Values are scaled by 400, and only their ratio reaches the
                                    // label angle.
                                    m_xdir = (double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                else if (page % 2 == 1)
                                {
                                    m_ydir = (double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                page++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (item.Contains("SI"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            int page = 0;
                            while (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {//能循环跳出，说明必然有英文，
                                if (page % 2 == 0)
                                {
                                    // Example: SI0.25,0.5 gives m_width 100 and m_height 200.
                                    m_width = (int)(double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                else if (page % 2 == 1)
                                {
                                    m_height = (int)(double.Parse(newStrs[i], CultureInfo.InvariantCulture) * 400.0);
                                }
                                page++;
                                i++;
                                if (i >= countLength)//解决防止越界
                                {
                                    break;
                                }
                            }
                            i--;
                        }
                        else if (item.Contains("SP"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            if (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {
                                // Needs an integer token. The colour is then recomputed from this
                                // method's own table.
                                penwidth = int.Parse(newStrs[i]);
                            }
                            else
                            {
                                i--;
                            }
                            if (penwidth >= 0 && penwidth - 1 < count)
                            {
                                if (penwidth == 0)
                                {
                                    colorString = color[0];
                                }
                                else
                                {
                                    colorString = color[penwidth - 1];
                                }
                            }
                            else
                            {
                                colorString = "0,0,0";
                            }
                        }
                        else if (item.Contains("LT"))
                        {
                            i++;//解决防止越界
                            if (i >= countLength)
                            {
                                break;
                            }
                            if (Regex.Matches(newStrs[i], @"[a-zA-Z]+").Count == 0)
                            {
                                // Any numeric parameter turns dash on, and the parameter's value
                                // is ignored.
                                dash = true;
                            }
                            else
                            {
                                dash = false;
                                i--;
                            }
                        }
                        else
                        {
                            if (item.Contains("PC") && i + 4 < countLength)
                            {
                                int num = int.Parse(newStrs[i + 1]);
                                string st = newStrs[i + 2] + "," + newStrs[i + 3] + "," + newStrs[i + 4];
                                num = num + 4;
                            }
                            if (item.Contains("PG") && HPGLPointList.Count > 0)
                            {
                                // PG shifts later points right by the largest X already in the
                                // list.
                                int maxx = HPGLPointList.Max(p => p.X);
                                tempmergex = maxx;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Converts a coordinate token. Whole numbers parse directly, other numbers go through an
        /// invariant-culture float parse and are truncated toward zero, and empty or unparsable
        /// text gives 0. Examples: "12.7" gives 12, "-3.9" gives -3, "1E3" gives 1000, "ABC" gives
        /// 0.
        /// </summary>
        private static int GetStringToInt(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            int result = 0;
            double result2 = 0;
            if (Int32.TryParse(str, out result))
            {
                return result;
            }
            if (double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out result2))
            {
                return (int)result2;
            }
            return 0;
        }
        /// <summary>
        /// Draws each character of text as strokes from glyph data read through LoadDll and appends
        /// them to HPGLPointList, starting at (tempX, tempY). Glyph points are scaled to the
        /// m_width by m_height cell, rotated by the DI angle, offset by the start point plus the
        /// advance of earlier characters, and shifted right by page. The points it adds use pen 1,
        /// colour "0,0,0" and no dash. An exception ends the label silently and keeps the points
        /// already added.
        /// </summary>
        static private void Shx_to_PolyLine(ref List<HPGLPoint> HPGLPointList, string text, int tempX, int tempY, int m_width, int m_height, double m_xdir, double m_ydir, string colorString, int page)
        {
            try
            {
                // Atan2(0,0) is 0, so without a DI the text runs along +X. DI0,1 gives π/2, and
                // the text runs along +Y.
                double m_angle = Math.Atan2(m_ydir, m_xdir);// ccw angle of text
                Point temptp, outTP;
                temptp = new Point();
                outTP = new Point();
                Point afterTP, tpEnd;
                afterTP = new Point();
                tpEnd = new Point();
                List<Point> polyPoints = new List<Point>();
                int POINTCOUNT = 0;
                // POINTCOUNT and XABAND hold the previous character's advance along X and Y. They
                // are added to the start point before each character is drawn, so the first
                // character is drawn at (tempX, tempY).
                int XABAND = 0;//X轴大于两个文字之间的差距
                int nn;
                int code;
                double scale;
                double y_off;
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    // Characters in the range 0x00 to 0xFF go to the small-font lookup by their
                    // own code. Others get a code from Print_GetBigShaCharInt and go to the
                    // big-font lookup. Both then use the same metric and point reads below.
                    if (Regex.Matches(chars[i].ToString(), @"[^\x00-\xff]").Count == 0)//小字体
                    {
                        code = chars[i];
                        LoadDll.Print_GetSmallShaChar(code);

                        tempX = tempX + POINTCOUNT;
                        tempY = tempY + XABAND;
                    }
                    else//大字体
                    {
                        code = LoadDll.Print_GetBigShaCharInt(chars[i].ToString());
                        LoadDll.Print_GetBigShaChar(code);
                        tempX = tempX + POINTCOUNT;
                        tempY = tempY + XABAND;
                    }
                    // scale maps glyph width onto m_width, and scaleY maps the above-plus-below
                    // height onto m_height. y_off is added to every glyph y. Example: m_width 100
                    // with a glyph width of 50 gives scale 2.
                    scale = (double)m_width / LoadDll.Print_GetWidth();                                     // find scale factor
                    double scaleY = (double)m_height / (LoadDll.Print_GetAbove() + LoadDll.Print_GetBelow());
                    y_off = LoadDll.Print_GetBelow() * scaleY;                                              // y position offset
                    // Both head-position calls come before this character's TYPE and PT reads.
                    LoadDll.Print_GetPTHeadPosition();
                    LoadDll.Print_GetTYPEHeadPosition();
                    // Number of type records for this character. Each record is followed by one or
                    // more point reads.
                    int total = LoadDll.Print_GetTYPECount();
                    int maxx = 0;
                    for (nn = 0; nn < total; nn++)
                    {
                        int x1 = 0;
                        int x2 = 0;
                        LoadDll.Print_GetTYPENext(ref x1, ref x2);
                        temptp.X = x1;
                        temptp.Y = x2;
                        // A record whose first value is 0 is a polyline, and its second value is
                        // the point count. Any other record is a segment made from four point
                        // reads, where the second and fourth give its start and end. Glyph
                        // coordinates are divided by 100 before scaling.
                        if (temptp.X == 0)
                        {
                            LoadDll.Print_GetPTNext(ref x1, ref x2);
                            int x = x1; int y = x2;
                            // Applies x' = sx·x·cosθ − (sy·y + y_off)·sinθ and y' = sx·x·sinθ +
                            // (sy·y + y_off)·cosθ, truncated to int. Example at θ 0 with scale 1,
                            // scaleY 1 and y_off 0: glyph point (250, 100) becomes (2, 1) plus the
                            // start point.
                            outTP.X = (int)((scale * x / 100 * Math.Cos(m_angle)) - ((scaleY * y / 100 + y_off) * Math.Sin(m_angle)));
                            outTP.Y = (int)((scale * x / 100 * Math.Sin(m_angle)) + ((scaleY * y / 100 + y_off) * Math.Cos(m_angle)));
                            outTP.X = outTP.X + tempX;
                            outTP.Y = outTP.Y + tempY;
                            // A one-point polyline puts nothing in polyPoints and reads no further
                            // points, so it draws nothing, though its x still counts toward maxx.
                            if (temptp.Y != 1)
                            {
                                polyPoints.Add(outTP);
                            }
                            // maxx tracks the largest raw glyph X, which sets the advance to the
                            // next character.
                            if (x > maxx)
                            {
                                maxx = x;
                            }
                            for (int j = 1; j < temptp.Y; j++)
                            {
                                LoadDll.Print_GetPTNext(ref x1, ref x2);
                                x = x1; y = x2;
                                outTP.X = (int)((scale * x / 100 * Math.Cos(m_angle)) - ((scaleY * y / 100 + y_off) * Math.Sin(m_angle)));
                                outTP.Y = (int)((scale * x / 100 * Math.Sin(m_angle)) + ((scaleY * y / 100 + y_off) * Math.Cos(m_angle)));
                                outTP.X = outTP.X + tempX;
                                outTP.Y = outTP.Y + tempY;
                                polyPoints.Add(outTP);
                                if (x > maxx)
                                {
                                    maxx = x;
                                }
                            }
                            // A polyline is emitted as a pen-up point at its first vertex, then a
                            // pen-down point at every vertex including the first. polyPoints is
                            // then cleared so the next record starts empty.
                            if (polyPoints.Count > 0)
                            {
                                for (int j = 0; j < polyPoints.Count; j++)
                                {
                                    if (j == 0)
                                    {
                                        HPGLPointList.Add(new HPGLPoint() { X = polyPoints[j].X + page, Y = polyPoints[j].Y, IsPenDown = false, IsPenUp = true, IsDash = false, PenWidth = 1, ColorString = "0,0,0" });
                                    }
                                    HPGLPointList.Add(new HPGLPoint() { X = polyPoints[j].X + page, Y = polyPoints[j].Y, IsPenDown = true, IsPenUp = false, IsDash = false, PenWidth = 1, ColorString = "0,0,0" });
                                }
                                polyPoints.Clear();
                            }
                        }
                        else
                        {
                            // For a segment record, the first and third reads only affect maxx.
                            // The second and fourth are transformed into the segment's start and
                            // end.
                            LoadDll.Print_GetPTNext(ref x1, ref x2);
                            int dia = x1;
                            if (dia > maxx)
                            {
                                maxx = dia;
                            }
                            LoadDll.Print_GetPTNext(ref x1, ref x2);
                            int dic = x1; int did = x2;
                            if (dic > maxx)
                            {
                                maxx = dic;
                            }
                            afterTP.X = (int)((scale * dic / 100 * Math.Cos(m_angle)) - ((scaleY * did / 100 + y_off) * Math.Sin(m_angle)));
                            afterTP.Y = (int)((scale * dic / 100 * Math.Sin(m_angle)) + ((scaleY * did / 100 + y_off) * Math.Cos(m_angle)));
                            afterTP.X = afterTP.X + tempX;
                            afterTP.Y = afterTP.Y + tempY;

                            LoadDll.Print_GetPTNext(ref x1, ref x2);
                            int die = x1;
                            if (die > maxx)
                            {
                                maxx = die;
                            }
                            LoadDll.Print_GetPTNext(ref x1, ref x2);
                            int dig = x1; int dih = x2;
                            if (dig > maxx)
                            {
                                maxx = dig;
                            }
                            tpEnd.X = (int)((scale * dig / 100 * Math.Cos(m_angle)) - ((scaleY * dih / 100 + y_off) * Math.Sin(m_angle)));
                            tpEnd.Y = (int)((scale * dig / 100 * Math.Sin(m_angle)) + ((scaleY * dih / 100 + y_off) * Math.Cos(m_angle)));
                            tpEnd.X = tpEnd.X + tempX;
                            tpEnd.Y = tpEnd.Y + tempY;
                            // A segment is emitted as pen-up at its start, pen-down at its start,
                            // then pen-down at its end.
                            HPGLPointList.Add(new HPGLPoint() { X = afterTP.X + page, Y = afterTP.Y, IsPenDown = false, IsPenUp = true, IsDash = false, PenWidth = 1, ColorString = "0,0,0" });
                            HPGLPointList.Add(new HPGLPoint() { X = afterTP.X + page, Y = afterTP.Y, IsPenDown = true, IsPenUp = false, IsDash = false, PenWidth = 1, ColorString = "0,0,0" });
                            HPGLPointList.Add(new HPGLPoint() { X = tpEnd.X + page, Y = tpEnd.Y, IsPenDown = true, IsPenUp = false, IsDash = false, PenWidth = 1, ColorString = "0,0,0" });
                        }

                    }
                    // When no glyph point has positive X, the advance uses the glyph width from
                    // Print_GetWidth times scale instead.
                    if (maxx == 0)
                    {
                        maxx = (int)(scale * LoadDll.Print_GetWidth());
                    }
                    // The next character's advance is scale times maxx divided by 80, split along
                    // the text angle. Example: scale 0.5, maxx 800 and angle 0 give POINTCOUNT 5
                    // and XABAND 0.
                    POINTCOUNT = (int)(scale * maxx / 80 * Math.Cos(m_angle));
                    XABAND = (int)(scale * maxx / 80 * Math.Sin(m_angle));
                }
            }
            catch (Exception )
            { }

        }
        /// <summary>
        /// Polls once a second, for up to 60 seconds, until the file exists, then logs the outcome.
        /// Returns false when the time runs out, and does not check whether the file can be opened.
        /// </summary>
        private static bool ReadFile(string path)
        {
            bool isRead = false;
            DateTime dt = DateTime.Now;
            while ((DateTime.Now - dt).TotalMilliseconds < 60000)
            {
                if (!File.Exists(path))
                {
                    System.Threading.Thread.Sleep(1000);

                }
                else
                {
                    isRead = true;
                    break;
                }
            }
            LogManager.LogMessage("TT2", path + "：读取路径结果" + isRead);
            return isRead;
        }
        /// <summary>
        /// Returns true when a read-write, share-deny-none open of an existing file fails. Returns
        /// false when the open succeeds or when the file does not exist. CloseHandle is called on
        /// the probe's handle before either return.
        /// </summary>
        public static bool IsOccupied(string fileFullNmae)
        {
            if (!System.IO.File.Exists(fileFullNmae))
            {
                return false;
            }

            IntPtr vHandle = _lopen(fileFullNmae, OF_READWRITE | OF_SHARE_DENY_NONE);

            if (vHandle == HFILE_ERROR)
            {
                CloseHandle(vHandle);
                return true;
            }
            CloseHandle(vHandle);
            return false;
        }
        //检查文件是否被占用
        public static bool IsOccupiedNew(string fileFullNmae)
        {
            // Performs the same probe as IsOccupied, step for step, with the same results.
            if (!System.IO.File.Exists(fileFullNmae))
            {
                return false;
            }

            IntPtr vHandle = _lopen(fileFullNmae, OF_READWRITE | OF_SHARE_DENY_NONE);

            if (vHandle == HFILE_ERROR)
            {
                CloseHandle(vHandle);
                return true;
            }
            CloseHandle(vHandle);
            return false;
        }
        /// <summary>
        /// Waits for a file's size to stop changing. It samples the length, sleeps 10 seconds, then
        /// re-samples every 5 seconds while the size differs. It returns true once two samples
        /// match, when the file disappears, or when an exception is caught. It returns false when
        /// the file is missing at the start or still changing after 60 re-checks, about five
        /// minutes plus the first 10 seconds. The calling thread is blocked for the whole wait.
        /// </summary>
        public static bool FileOK(string fileFullNmae)
        {

            Boolean FileOK = false;
            if (!File.Exists(fileFullNmae))
            {
                return FileOK;
            }
            // fileError counts length samples and is 1 before the loop. The loop therefore gives
            // up on its 61st pass, after 60 sleeps of 5 seconds.
            int fileError = 0;
            FileInfo thefile = new FileInfo(fileFullNmae);
            try
            {
                long OldLength = thefile.Length;
                System.Threading.Thread.Sleep(10000);//监控间隔时间为10秒，可更改此数值加强监控效果
                if (!File.Exists(fileFullNmae))
                {//10秒后查看，如果不存在了
                    FileOK = true;//那么返回TRUE
                    return FileOK;
                }
                // Refresh is needed because FileInfo caches Length from its first read.
                thefile.Refresh();
                fileError = fileError + 1;
                while (OldLength != thefile.Length)
                {//如果文件长度改变
                    if (fileError > 60)
                    { //如果监视轮询次数超过60次，
                        if (!File.Exists(fileFullNmae))
                        {//先查看文件是否存在
                            FileOK = true;
                            return FileOK;
                        }
                        return FileOK;
                    }
                    if (!File.Exists(fileFullNmae))
                    {//如果文件不存在
                        FileOK = true;
                        return FileOK;
                    }
                    // The length is stored before the sleep, so the next pass compares against the
                    // size at the start of the 5-second gap.
                    OldLength = thefile.Length;//刷新文件大小
                    System.Threading.Thread.Sleep(5000);//为下次监控文件长度改变做准备
                    if (!File.Exists(fileFullNmae))
                    {//先查看文件是否存在
                        FileOK = true;
                        return FileOK;
                    }
                    thefile.Refresh();

                    fileError = fileError + 1;//监视轮询次数加1
                }

            }
            catch (Exception ex)
            { }

            // Reached when the length stopped changing, or after an exception was caught and
            // ignored.
            FileOK = true;
            return FileOK;
        }
    }
}
