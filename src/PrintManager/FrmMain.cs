/*
 * Prints a parsed HPGL file on the device library (LoadDll), one row at a time, and keeps the file
 * grid and the shared print state in step with it. PrintPLTFile runs its checks on the calling
 * thread and then starts PrintPLTFileThread. That method claims m_bCurPrintStatus, builds a
 * PrintDataInfo and starts SinglePrintFileFunction on its own thread. SinglePrintFileFunction
 * renders each band of the file and feeds the device row by row, while GetPrintRatio polls the
 * device for progress. Both report through PrintStatusChange, which marshals grid edits to the UI
 * thread. The stop handlers set m_StopRun, which every print loop polls between steps.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;


namespace PrintManager
{
    public partial class FrmMain : Form
    {

        /// <summary>
        /// Runs one whole job on a worker thread. It works out the head margin, parses the file,
        /// prints CurrentPaintcount copies band by band, then runs the shared cleanup at the end.
        /// PrintData must be a PrintDataInfo: the `as` cast gives null otherwise, and every later
        /// step dereferences it. The early returns (null parse result, Print_GetJiaMiStatus == 1)
        /// skip that cleanup.
        /// </summary>
        private void SinglePrintFileFunction(object PrintData)
        {
            // Hands the path of the system parameter file to the device library before anything
            // else of the job happens.
            LoadDll.Print_LoadFile(GlobalVar.m_sFilePath + GlobalVar.m_sSystemParameterFileName);
            LogManager.LogMessage("MMMMM", "KK:1");
            PrintDataInfo tempPrintvalue = PrintData as PrintDataInfo;


            // Per-type spacing for MachineParam.m_nPrintType: 0 gives 150, 1 gives 180, 2 gives
            // 128 and 3 gives 308. Any other type keeps 150.
            int xxxxxSpace = 150;
            if (MachineParam.m_nPrintType == 0)
            {
                xxxxxSpace = 150;
            }
            else if (MachineParam.m_nPrintType == 1)
            {
                xxxxxSpace = 180;
            }
            else if (MachineParam.m_nPrintType == 2)
            {
                xxxxxSpace = 128;
            }
            else if (MachineParam.m_nPrintType == 3)
            {
                xxxxxSpace = 308;
            }
            // Extra rows added to the image height that the device is told about. The default is
            // 10 when neither the clean option nor the file head is on.
            int AddHeadSize = 10;


            if (SystemParam.m_bPrintOfferClean)
            {
                // Types 1 and 2 count as one head here; types 0 and 3 use m_nHeadNum. For example,
                // type 0 with 4 heads gives 4*150+60 = 660, while type 1 gives 1*180+60 = 240.
                int headnum = MachineParam.m_nHeadNum;
                if (MachineParam.m_nPrintType == 1 || MachineParam.m_nPrintType == 2)
                {
                    headnum = 1;
                }
                AddHeadSize = headnum * xxxxxSpace + 60;
            }
            else if (SystemParam.m_bIsUseFileHead)
            {
                // The file-head margin ignores the head count. For example, type 2 gives 128+40 =
                // 168.
                AddHeadSize = xxxxxSpace + 40;
            }

            if (SystemParam.m_bPrintFileName)
            {
                // Added on top of whichever margin was chosen. For example, 660 becomes 760.
                AddHeadSize += 100;
            }
            try
            {
                // Only manual prints (IsAutoPrint false) change the machine status here, lower
                // MoZhan before the copies, and run the manual-only cleanup at the end.
                if (!(tempPrintvalue.IsAutoPrint))
                {
                    SetMachineStatus(true);
                }
                LogManager.LogMessage("MMMMM", "KK:2");

                // Clears the status-poll exit flag and both line-status flags before the job
                // starts. The stop handlers set the poll flag back to true.
                ExitGetMachineStatus = false;
                GlobalVar.SetEndLineStatus = false;
                GlobalVar.SetBeginLineStatus = false;

                int printCount = Convert.ToInt32(tempPrintvalue.CurrentPaintcount);
                // A null result ends the job at once: the machine status is set false and
                // m_bCurPrintStatus cleared. The method returns inside the try, so the shared
                // cleanup at the end is not reached.
                ResustPLTDataPrint PLTResult = HPGLReaderDemo.PLTReaderPrint(
                                                tempPrintvalue.m_FileInfolClass
                                                );
                if (PLTResult == null)
                {
                    SetMachineStatus(false);
                    m_bCurPrintStatus = false;
                    return;
                }
                LogManager.LogMessage("MMMMM", "KK:3");

                // Under listlocker, points m_CurrentPrintIndex at the first grid row whose file
                // name matches. If no row matches, the index keeps its earlier value.
                lock (MyCommonClass.listlocker)
                {
                    for (int jj = 0; jj < DataGridView_FileList.Rows.Count; jj++)
                    {
                        if (DataGridView_FileList.Rows[jj].Cells["Column_FileName"].Value.ToString() == tempPrintvalue.m_FileInfolClass.FileName)
                        {
                            m_CurrentPrintIndex = jj;
                            break;
                        }
                    }
                }
                LogManager.LogMessage("MMMMM", "KK:4");
                if (!(tempPrintvalue.IsAutoPrint))
                {
                    LoadDll.Print_MoZhanDown();
                }
                // One pass per copy. Every copy re-renders and re-sends the whole image with the
                // same PLTResult.
                for (int prJ = 0; prJ < printCount; prJ++)
                {
                    // Print_XiFeng(1) at the start of each copy is paired with Print_XiFeng(0) at
                    // the end of the copy, on the stop break and on every abort path.
                    if (SystemParam.m_nSuctionEnable)
                    {
                        LoadDll.Print_XiFeng(1);
                    }
                    DateTime time = DateTime.Now;
                    DateTime dtNow = time.ToLocalTime();
                    // One timestamp string per copy, passed to every band render of that copy.
                    string time1 = dtNow.ToString("yyyy-MM-dd HH:mm:ss");
                    LogManager.LogMessage("MMMMM", "KK:5");
                    // Repeats the row lookup for each copy, so the index matches the grid as it
                    // stands when that copy starts.
                    lock (MyCommonClass.listlocker)
                    {
                        for (int jj = 0; jj < DataGridView_FileList.Rows.Count; jj++)
                        {
                            if (DataGridView_FileList.Rows[jj].Cells["Column_FileName"].Value.ToString() == tempPrintvalue.m_FileInfolClass.FileName)
                            {
                                m_CurrentPrintIndex = jj;
                                break;
                            }
                        }
                    }
                    LogManager.LogMessage("MMMMM", "KK:6");
                    // Stop test used throughout: a stop request, or a machine status of 0 unless
                    // simulateTest is set. Here it ends the copy loop, and the completion reports
                    // after the loop still run.
                    if ((m_StopRun) || ((LoadDll.Print_GetMachineStatus() == 0) && !GlobalVar.simulateTest))
                    {
                        m_GetPrintRatioIsStart = false;
                        LoadDll.Print_XiFeng(0);
                        break;
                    }
                    LogManager.LogMessage("MMMMM", "KK:7");

                    PrintStatusChange(FresheningType.Status, GlobalVar.m_EString16, tempPrintvalue.m_FileInfolClass);

                    tempPrintvalue.m_FileInfolClass.IsPrintNow = true;
                    IsPrintIn = 1;

                    LogManager.LogMessage("MMMMM", "KK:8");
                    // Invoke runs the delegate on the UI thread and waits for it. Column 3 of
                    // every matching row (there is no break) gets RealWidth x RealHeight.
                    this.Invoke(new EventHandler(delegate
                    {
                        lock (MyCommonClass.listlocker)
                        {
                            for (int ii = 0; ii < DataGridView_FileList.Rows.Count; ii++)
                            {
                                if (DataGridView_FileList.Rows[ii].Cells["Column_FileName"].Value.ToString() == tempPrintvalue.m_FileInfolClass.FileName)
                                {
                                    DataGridView_FileList.Rows[ii].Cells[3].Value = PLTResult.RealWidth + "x" + PLTResult.RealHeight;
                                }
                            }
                        }
                    }));
                    LogManager.LogMessage("MMMMM", "KK:9");


                    // The highest Order in the point list is the index of the last band. An empty
                    // point list makes Max throw, and the outer catch handles it.
                    int EndLinePrintIndex = PLTResult.HPGLPointList.Max(p => p.Order);

                    // Zero-based position of the current row, counted across all bands of this
                    // copy. It is reset for each copy.
                    int xoffset = 0;

                    LogManager.LogMessage("CurPrintPass2", "AAAAA:" + (PLTResult.PixelWidth) + "X" + (PLTResult.PixelHeight) + "X" + AddHeadSize);

                    // The device is told the full job size before any row is sent: PixelWidth
                    // across, and PixelHeight plus the head margin down.
                    LoadDll.Print_StartPrintInfo((PLTResult.PixelWidth),
                                                             (PLTResult.PixelHeight + AddHeadSize)
                                                             );

                    // PaintCount is the denominator GetPrintRatio uses. m_PrintDataInfo has to be
                    // assigned before m_GetPrintRatioIsStart is set, because the poller starts
                    // reading it at once.
                    tempPrintvalue.PaintCount = PLTResult.PixelHeight + AddHeadSize;
                    tempPrintvalue.AddHeadSize = AddHeadSize;
                    m_PrintDataInfo = tempPrintvalue;

                    m_GetPrintRatioIsStart = true;
                    GetPrintRatio();
                    // Row buffers are sized to PixelWidth and reused for every row. The rendered
                    // band's first dimension must not exceed PixelWidth, or the copy loops throw.
                    byte[] buffer = new byte[PLTResult.PixelWidth];
                    byte[] bufferR = new byte[PLTResult.PixelWidth];
                    byte[] bufferG = new byte[PLTResult.PixelWidth];
                    byte[] bufferB = new byte[PLTResult.PixelWidth];
                    // The bound is inclusive, so bands 0..EndLinePrintIndex are all printed.
                    for (int i = 0; i <= EndLinePrintIndex; i++)
                    {
                        LogManager.LogMessage("CurPrintPass2", "BBBBB:" + i);
                        // When Print_GetJiaMiStatus returns 1, the print is stopped and a message
                        // shown. The flags, the paginate mark, suction and MoZhan are reset here,
                        // because the return skips the shared cleanup.
                        if (LoadDll.Print_GetJiaMiStatus() == 1)
                        {
                            LoadDll.Print_StopPrint();
                            m_bPrintOKContinue = true;
                            // The file may have left FileInfoList meanwhile.
                            int fileindex = GlobalVar.FileInfoList.FindIndex(a => a == tempPrintvalue.m_FileInfolClass);
                            if (fileindex >= 0)
                            {
                                GlobalVar.FileInfoList[fileindex].IsPaginate = false;
                            }
                            IsPrintIn = 0;
                            MessageBox.Show(GlobalVar.m_EString17);
                            m_bCurPrintStatus = false;
                            WaitMachinefinish();
                            SetMachineStatus(false);
                            dg_FileList_CellClick(new object(), new DataGridViewCellEventArgs(0, 0));
                            m_bPrintOKContinue = true;
                            m_bCurPrintStatus = false;
                            SystemParam.m_bAutoRunStart = false;
                            tempPrintvalue.m_FileInfolClass.IsPrintNow = false;
                            LoadDll.Print_MoZhanUp(MachineParam.m_nPumpHeight);
                            LoadDll.Print_XiFeng(0);
                            return;
                        }
                        // A stop here leaves the band loop. The row loop below makes the same test
                        // so it can stop partway through a band.
                        if ((m_StopRun) || ((LoadDll.Print_GetMachineStatus() == 0) && !GlobalVar.simulateTest))
                        {
                            m_GetPrintRatioIsStart = false;
                            break;
                        }
                        try
                        {
                            LogManager.LogMessage("CurPrintPass2", "MMMMM:进入解析" + i);

                            // Types 1 and 2 render colour planes (DataB, DataG, DataR) plus
                            // CurrentData. Types 0 and 3 render only CurrentData.
                            if ((MachineParam.m_nPrintType != 0) && (MachineParam.m_nPrintType != 3))
                            {
                                // All bands are BranchHeight tall except the last, which gets the
                                // remainder. For example, PixelHeight 1000, BranchHeight 300 and
                                // last index 3 give 300, 300, 300, then 1000-900 = 100.
                                if (i == EndLinePrintIndex)
                                {
                                    HPGLReaderDemo.PrintingNew
                                         (Path.GetFileNameWithoutExtension(tempPrintvalue.PrintPath),
                                         time1,
                                          PLTResult.HPGLPointList,
                                          PLTResult.PixelWidth,
                                          PLTResult.PixelHeight - i * PLTResult.BranchHeight,
                                          i,
                                          PLTResult.BranchHeight,
                                          tempPrintvalue.m_FileInfolClass.RotateCount,
                                          ref DataB,
                                          ref DataG,
                                          ref DataR,
                                          ref CurrentData
                                          );
                                }
                                else
                                {
                                    HPGLReaderDemo.PrintingNew
                                     (Path.GetFileNameWithoutExtension(tempPrintvalue.PrintPath),
                                     time1,
                                      PLTResult.HPGLPointList,
                                      PLTResult.PixelWidth,
                                      PLTResult.BranchHeight,
                                      i,
                                      PLTResult.BranchHeight,
                                      tempPrintvalue.m_FileInfolClass.RotateCount,
                                      ref DataB,
                                      ref DataG,
                                      ref DataR,
                                      ref CurrentData
                                      );
                                }
                            }
                            else
                            {
                                // Same band-height rule as the colour branch, using the
                                // single-plane renderer.
                                if (i == EndLinePrintIndex)
                                {
                                    HPGLReaderDemo.PrintingNewMono
                                         (Path.GetFileNameWithoutExtension(tempPrintvalue.PrintPath),
                                         time1,
                                          PLTResult.HPGLPointList,
                                          PLTResult.PixelWidth,
                                          PLTResult.PixelHeight - i * PLTResult.BranchHeight,
                                          i,
                                          PLTResult.BranchHeight,
                                          tempPrintvalue.m_FileInfolClass.RotateCount,
                                          ref CurrentData
                                          );
                                }
                                else
                                {
                                    HPGLReaderDemo.PrintingNewMono
                                     (Path.GetFileNameWithoutExtension(tempPrintvalue.PrintPath),
                                     time1,
                                      PLTResult.HPGLPointList,
                                      PLTResult.PixelWidth,
                                      PLTResult.BranchHeight,
                                      i,
                                      PLTResult.BranchHeight,
                                      tempPrintvalue.m_FileInfolClass.RotateCount,
                                      ref CurrentData
                                      );
                                }
                            }
                            LogManager.LogMessage("CurPrintPass2", "MMMMM:解析成功" + i);
                        }
                        catch (Exception Ex)
                        {
                            LogManager.LogMessage("CurPrintPass2", "MMMMM:进入失败" + i);

                            tempPrintvalue.m_FileInfolClass.IsPrintNow = false;
                            m_bPrintOKContinue = true;
                            m_bCurPrintStatus = false;
                            SystemParam.m_bAutoRunStart = false;

                            LoadDll.Print_XiFeng(0);
                            LoadDll.Print_StopPrint();
                            // The outer catch and the shared cleanup reset the machine status and
                            // the paginate mark.
                            throw;
                        }
                        // Dimension 0 of the band is the pixel across a row, and dimension 1 is
                        // the row. The loops below read [m, j] accordingly.
                        int YY = CurrentData.GetLength(1);
                        int XX = CurrentData.GetLength(0);

                        LogManager.LogMessage("CurPrintPass2", "CCCCC:" + XX + "X" + YY);

                        LogManager.LogMessage("CurPrintPass2", "NNN:进入打印");

                        // Sends the band one row at a time and checks for a stop before each row.
                        for (int j = 0; j < YY; j++)
                        {
                            if ((m_StopRun) || ((LoadDll.Print_GetMachineStatus() == 0) && !GlobalVar.simulateTest))
                            {
                                m_GetPrintRatioIsStart = false;
                                LogManager.LogMessage("CurPrintPass2", "NNN:打印停止");
                                break;
                            }
                            // Incremented before the send, so xoffset-1 is the zero-based row
                            // index within the copy. For example, with bands of 300 rows, the
                            // first row of band 1 is sent as 300.
                            xoffset++;

                            // The colour path runs only when colour printing is on and the print
                            // type is 1 or 2. The DataR, DataG and DataB planes are read with
                            // CurrentData's dimensions, so they must be at least that size.
                            if (SystemParam.m_bIsUseColorPrint)
                            {
                                if ((MachineParam.m_nPrintType == 2) || (MachineParam.m_nPrintType == 1))
                                {
                                    LogManager.LogMessage("CurPrintPass2", "NNN:进入打印2");
                                    for (int m = 0; m < XX; m++)
                                    {

                                        bufferR[m] = DataR[m, j];
                                    }
                                    for (int m = 0; m < XX; m++)
                                    {

                                        bufferG[m] = DataG[m, j];
                                    }
                                    for (int m = 0; m < XX; m++)
                                    {

                                        bufferB[m] = DataB[m, j];
                                    }
                                    // Only the address of each buffer's first byte is passed, as a
                                    // ulong, because the device call takes raw addresses instead
                                    // of arrays. The buffers stay pinned until the call returns.
                                    System.Runtime.InteropServices.GCHandle pinR = System.Runtime.InteropServices.GCHandle.Alloc(bufferR, System.Runtime.InteropServices.GCHandleType.Pinned);
                                    System.Runtime.InteropServices.GCHandle pinG = System.Runtime.InteropServices.GCHandle.Alloc(bufferG, System.Runtime.InteropServices.GCHandleType.Pinned);
                                    System.Runtime.InteropServices.GCHandle pinB = System.Runtime.InteropServices.GCHandle.Alloc(bufferB, System.Runtime.InteropServices.GCHandleType.Pinned);
                                    ulong currentRR = (ulong)pinR.AddrOfPinnedObject();
                                    ulong currentGG = (ulong)pinG.AddrOfPinnedObject();
                                    ulong currentBB = (ulong)pinB.AddrOfPinnedObject();

                                    // The final flag is true only for the last row of the last
                                    // band, which marks the end of the job to the device.
                                    if ((i == EndLinePrintIndex) && (j == YY - 1))
                                    {
                                        LogManager.LogMessage("CurPrintPass2", "NNN:进入打印3");
                                        LoadDll.Print_OneLineDataInputColor(currentRR,
                                                currentGG,
                                                currentBB,
                                                xoffset - 1, true);
                                        LogManager.LogMessage("CurPrintPass2", "NNN:进入打印3-1");
                                    }
                                    else
                                    {
                                        LogManager.LogMessage("CurPrintPass2", "NNN:进入打印4");
                                        LoadDll.Print_OneLineDataInputColor(currentRR,
                                                currentGG,
                                                currentBB,
                                                xoffset - 1,
                                                false);
                                        LogManager.LogMessage("CurPrintPass2", "NNN:进入打印4-1");
                                    }
                                    // The handles are freed only after the device call has
                                    // returned. continue skips the single-plane send below, so
                                    // each row is sent exactly once.
                                    pinR.Free();
                                    pinG.Free();
                                    pinB.Free();
                                    continue;
                                }
                            }

                            // The single-plane path covers types 0 and 3, and types 1 and 2 when
                            // colour printing is off.
                            LogManager.LogMessage("CurPrintPass2", "NNN:进入打印5");
                            for (int m = 0; m < XX; m++)
                            {

                                buffer[m] = CurrentData[m, j];
                            }
                            // Pinned like the colour buffers, because only the raw address is
                            // passed.
                            System.Runtime.InteropServices.GCHandle pin = System.Runtime.InteropServices.GCHandle.Alloc(buffer, System.Runtime.InteropServices.GCHandleType.Pinned);
                            ulong current = (ulong)pin.AddrOfPinnedObject();

                            if ((i == EndLinePrintIndex) && (j == YY - 1))
                            {
                                LogManager.LogMessage("CurPrintPass2", "NNN:进入打印6");
                                LoadDll.Print_OneLineDataInput(current, xoffset - 1, true);
                                LogManager.LogMessage("CurPrintPass2", "NNN:进入打印6-1");

                            }
                            else
                            {
                                LogManager.LogMessage("CurPrintPass2", "NNN:进入打印7");
                                LoadDll.Print_OneLineDataInput(current, xoffset - 1, false);
                                LogManager.LogMessage("CurPrintPass2", "NNN:进入打印7-1");
                            }
                            pin.Free();


                        }

                        LogManager.LogMessage("CurPrintPass2", "NNN:打印完成");

                    }

                    // After the last row, waits 3 s and then for the machine to finish before the
                    // copy counts as done.
                    Thread.Sleep(3000);


                    WaitMachinefinish();
                    // Multi-copy jobs wait another 2 s between copies.
                    if (printCount > 1)
                    {
                        Thread.Sleep(2000);
                    }
                    // Ends the progress poller and the status poll for this copy. IsPrintIn
                    // returns to 0.
                    m_GetPrintRatioIsStart = false;
                    ExitGetMachineStatus = true;
                    IsPrintIn = 0;
                    // Forces 100% and the final line ratio only when the copy was not stopped.
                    // Otherwise the last polled values stay.
                    if (!(m_StopRun))
                    {
                        PrintStatusChange(FresheningType.Ratio,
                                      100.ToString(),
                                      m_PrintDataInfo.m_FileInfolClass);

                        PrintStatusChange(FresheningType.RatioLine,
                                           m_PrintDataInfo.m_FileInfolClass.EndProportion.ToString(),
                                           m_PrintDataInfo.m_FileInfolClass);
                    }

                    // Increments the n part of the row's n/m counter. This runs even for a stopped
                    // copy.
                    PrintStatusChange(FresheningType.PaintIndex,
                                           "",
                                           tempPrintvalue.m_FileInfolClass);
                    LoadDll.Print_XiFeng(0);
                }
                // Runs after the copy loop however it ended, including a stop break, and marks the
                // file with status m_EString18.
                PrintStatusChange(FresheningType.Ratio, 100.ToString(), tempPrintvalue.m_FileInfolClass);
                PrintStatusChange(FresheningType.Status, GlobalVar.m_EString18, tempPrintvalue.m_FileInfolClass);

                tempPrintvalue.m_FileInfolClass.IsPrintNow = false;

                frmImageShow.ClearImage();
            }
            catch (Exception e)
            {
                // Ends the progress poller started for the copy.
                m_GetPrintRatioIsStart = false;
                // Waits, polling every 500 ms, until two raster-position readings in a row are
                // equal. After that the paper is moved 5 and the device is stopped.
                int pulsex = LoadDll.Print_GetRasterPos();
                // Raster-position wait: j starts one above the first reading, so the body runs at
                // least once. For example, readings 100, 140, 140 give two sleeps before the loop
                // ends.
                for (int j = pulsex + 1; pulsex != j; pulsex = LoadDll.Print_GetRasterPos())
                {
                    j = pulsex;
                    Thread.Sleep(500);
                }
                LoadDll.Print_PaperMotorMove(5);
                LoadDll.Print_XiFeng(0);
                WaitMachinefinish();
                SetMachineStatus(false);
                GlobalVar.ShowRatioLine = true;
                LogManager.LogMessage("Print Iamge", "PrintFileFunction:" + e);
                PrintStatusChange(FresheningType.Status, GlobalVar.m_EString19, tempPrintvalue.m_FileInfolClass);
                tempPrintvalue.m_FileInfolClass.IsPrintNow = false;
                m_bCurPrintStatus = false;
                m_bPrintOKContinue = true;
                LoadDll.Print_StopPrint();
            }
            // Shared cleanup reached after normal completion and after the catch. It turns suction
            // off and clears the file's paginate mark, found by reference, which the launching
            // method set.
            LoadDll.Print_XiFeng(0);
            int index = GlobalVar.FileInfoList.FindIndex(a => a == tempPrintvalue.m_FileInfolClass);
            if (index >= 0)
            {
                GlobalVar.FileInfoList[index].IsPaginate = false;
            }
            // The manual-only end steps: wait for the machine, set its status false, refresh the
            // selection through the cell-click handler for row 0, column 0, and raise MoZhan to
            // the pump height.
            if (!(tempPrintvalue.IsAutoPrint))
            {
                WaitMachinefinish();
                SetMachineStatus(false);
                dg_FileList_CellClick(new object(), new DataGridViewCellEventArgs(0, 0));
                LoadDll.Print_MoZhanUp(MachineParam.m_nPumpHeight);
            }
            // Releases the job: PrintPLTFileThread refuses to start while m_bCurPrintStatus is
            // true.
            m_bPrintOKContinue = true;

            m_bCurPrintStatus = false;
            frmImageShow.ClearImage();
        }

        /// <summary>
        /// Entry point for printing one file by name. It checks the machine model, the
        /// DevicePrintEnable state, the file list and the grid on the calling thread, showing a
        /// message for each failure, then hands off to a background thread.
        /// </summary>
        public void PrintPLTFile(string filename)
        {
            if (!GetMachineModel())
            {
                MessageBox.Show(GlobalVar.m_EString11);
                return;
            }
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);

                return;
            }
            if (GlobalVar.FileInfoList.Count < 0)
            {
                MessageBox.Show(GlobalVar.m_EString13);

                return;
            }
            // The name must match an entry in FileInfoList exactly.
            if (GlobalVar.FileInfoList.FindIndex(p => p.FileName == filename) < 0)
            {
                MessageBox.Show(GlobalVar.m_EString13);

                return;
            }
            if (DataGridView_FileList.Rows.Count == 0)
            {
                MessageBox.Show(GlobalVar.m_EString13);
                return;
            }
            if (DataGridView_FileList.RowCount <= 0)
            {
                return;
            }

            // The rest runs on a background thread, so the caller returns at once, and the thread
            // does not keep the process alive.
            new Thread(() =>
            {
                PrintPLTFileThread(filename);
            })
            {
                IsBackground = true
            }.Start();

        }
        /// <summary>
        /// Claims the printer for one copy of the named file and starts SinglePrintFileFunction on
        /// its own thread. Each exit path resets m_bMutilPrintIng, and those after the claim also
        /// reset m_bCurPrintStatus.
        /// </summary>
        public void PrintPLTFileThread(string filename)
        {
            // Only one job at a time: m_bCurPrintStatus stays true until SinglePrintFileFunction
            // finishes.
            if (m_bCurPrintStatus)
            {
                MessageBox.Show(GlobalVar.m_EString14);
                return;
            }
            m_bMutilPrintIng = true;
            var selectRows = DataGridView_FileList.SelectedRows;

            m_bPrintOKContinue = true;

            m_StopRun = false;
            // If the pause button shows the tag 恢复, it is switched back to the 暂停 tag and text
            // before the new job.
            if ((string)btn_PrintSuspend.Tag == "恢复")
            {
                btn_PrintSuspend.Text = GlobalVar.m_EString9;
                btn_PrintSuspend.Tag = "暂停";
            }

            while (!m_bPrintOKContinue)
            {
                if ((m_StopRun) || ((LoadDll.Print_GetMachineStatus() == 0) && !GlobalVar.simulateTest))
                {
                    m_GetPrintRatioIsStart = false;
                    m_bMutilPrintIng = false;
                    return;
                }
                Thread.Sleep(50);

            }
            // The claim is made before the final checks, and each failing check below releases it.
            m_bCurPrintStatus = true;
            if ((m_StopRun) || ((LoadDll.Print_GetMachineStatus() == 0) && !GlobalVar.simulateTest))
            {
                m_GetPrintRatioIsStart = false;
                m_bCurPrintStatus = false;
                m_bMutilPrintIng = false;
                return;
            }
            // Outside simulation, the machine must report status 1 to start. Otherwise the user
            // gets m_EString15.
            if ((!GlobalVar.simulateTest) && (LoadDll.Print_GetMachineStatus() != 1))
            {
                m_bCurPrintStatus = false;
                m_bMutilPrintIng = false;
                m_bPrintOKContinue = false;
                MessageBox.Show(GlobalVar.m_EString15);
                return;
            }

            Thread thread = new Thread(new ParameterizedThreadStart(SinglePrintFileFunction));
            int printcount = 1;
            FileInfolClass value = new FileInfolClass();
            int index = 0;
            // Takes the first entry with this file name. If none matches, value stays a new
            // FileInfolClass and index 0.
            for (int i = 0; i < GlobalVar.FileInfoList.Count; i++)
            {
                if (GlobalVar.FileInfoList[i].FileName == filename)
                {
                    value = GlobalVar.FileInfoList[i];
                    index = i;
                    break;
                }
            }
            // A manual job of exactly one copy. CurrentPaintcount drives the copy loop in
            // SinglePrintFileFunction.
            PrintDataInfo printdataInfo = new PrintDataInfo()
            {
                PrintPath = filename,
                CurrentPaintcount = printcount,
                IsAutoPrint = false,
                Index = index,
                m_FileInfolClass = value
            };
            m_bPrintOKContinue = false;
            // Sets m_CurrentPrintIndex to the first matching grid row before the job thread
            // starts.
            for (int ii = 0; ii < DataGridView_FileList.Rows.Count; ii++)
            {
                if (DataGridView_FileList.Rows[ii].Cells["Column_FileName"].Value.ToString() == value.FileName)
                {
                    m_CurrentPrintIndex = ii;
                    break;
                }
            }
            // Marks the file as paginating. SinglePrintFileFunction clears the mark by reference
            // in its cleanup or abort path.
            GlobalVar.FileInfoList[index].IsPaginate = true;
            thread.IsBackground = true;
            thread.Start(printdataInfo);
            m_bMutilPrintIng = false;
            m_bPrintOKContinue = false;
        }

        /// <summary>
        /// Starts a poller thread that reports progress about every 550 ms. It exits as soon as
        /// m_GetPrintRatioIsStart is false, so that flag and m_PrintDataInfo must be set before the
        /// call.
        /// </summary>
        private void GetPrintRatio()
        {
            new Thread(() =>
            {
                while (true)
                {
                    // value is the head count: m_nHeadNum for type 0 and 1 for types 1 to 3.
                    // printheadnum uses the same per-type spacing as SinglePrintFileFunction.
                    int value = MachineParam.m_nHeadNum;
                    int printheadnum = 150;
                    if (MachineParam.m_nPrintType == 1)
                    {
                        printheadnum = 180;
                        value = 1;
                    }
                    else if (MachineParam.m_nPrintType == 2)
                    {
                        printheadnum = 128;
                        value = 1;
                    }
                    else if (MachineParam.m_nPrintType == 3)
                    {
                        printheadnum = 308;
                        value = 1;
                    }


                    if (!m_GetPrintRatioIsStart)
                    {
                        break;
                    }
                    // The current pass number reported by the device.
                    int mmmmm = LoadDll.Print_GetCurPrintPass();
                    LogManager.LogMessage("CurPrintPass", "当前打印行数:" + mmmmm);
                    LogManager.LogMessage("CurPrintPass", "总行数:" + m_PrintDataInfo.PaintCount + "---当前行数：" + mmmmm * printheadnum * value);

                    // Percent = pass x spacing x heads x 100 / PaintCount. For example, type 0
                    // with 4 heads, pass 3 and PaintCount 3600 gives 3*150*4*100/3600 = 50.
                    float tempvalue = (float)(mmmmm * printheadnum * value * 100) / (float)(m_PrintDataInfo.PaintCount);
                    PrintStatusChange(FresheningType.Ratio,
                                    tempvalue.ToString(),
                                    m_PrintDataInfo.m_FileInfolClass);


                    float aa = tempvalue;
                    // The same percentage is sent as the line ratio, which also drives the preview
                    // refresh.
                    PrintStatusChange(FresheningType.RatioLine,
                                       aa.ToString(),
                                       m_PrintDataInfo.m_FileInfolClass);

                    Thread.Sleep(500);

                    Thread.Sleep(50);
                }


            }).Start();
        }

        /// <summary>
        /// Applies one progress or status update to the grid row and list entry of fileInfolClass.
        /// It returns early if the grid is empty or the object, matched by reference, is no longer
        /// in FileInfoList. With flag false, a repeated line ratio is applied again.
        /// </summary>
        private void PrintStatusChange(FresheningType type, string value, FileInfolClass fileInfolClass, bool flag = true)
        {
            if (DataGridView_FileList.RowCount <= 0)
            {
                return;
            }
            if (GlobalVar.FileInfoList.Find(a => a == fileInfolClass) == null)
            {
                return;
            }
            int index = 0;
            try
            {
                // With no break, the last matching row wins. If no row matches, index stays 0.
                for (int i = 0; i < DataGridView_FileList.Rows.Count; i++)
                {
                    if (DataGridView_FileList.Rows[i].Cells["Column_FileName"].Value.ToString() == fileInfolClass.FileName)
                    {
                        index = i;
                    }
                }
            }
            catch (Exception)
            {
                // If reading the grid throws, the grid is rebuilt under listlocker and scanned
                // again. This second scan is not guarded.
                lock (MyCommonClass.listlocker)
                {
                    Init_dg_FIleList();
                }
                for (int i = 0; i < DataGridView_FileList.Rows.Count; i++)
                {
                    
                    if (DataGridView_FileList.Rows[i].Cells["Column_FileName"].Value.ToString() == fileInfolClass.FileName)
                    {
                        index = i;
                    }
                }
            }
            switch (type)
            {
                case FresheningType.Ratio:
                    float tempvalue = 0;
                    // An unparsable value becomes 0.
                    float.TryParse(value, out tempvalue);

                    // Skips the redraw when the percentage equals the last one drawn (oldProgess).
                    // This field is shared by all files.
                    if (oldProgess == tempvalue)
                    {
                        return;
                    }
                    oldProgess = tempvalue;

                    if (DataGridView_FileList.Rows.Count > 0)
                    {
                        try
                        {
                            this.Invoke(new EventHandler(delegate
                            {
                                lock (MyCommonClass.listlocker)
                                {
                                    // Replaces the progress cell with an image made from the
                                    // percentage, on the UI thread. Any exception from the Invoke
                                    // is swallowed.
                                    DataGridView_FileList.Rows[index].Cells["Column_PressImgRatio"].Value = MyCommonClass.CreatProgessImage(tempvalue);
                                }
                            }));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
                case FresheningType.RatioLine:

                    float aa = 0.0f;
                    float.TryParse(value, out aa);
                    // The duplicate check compares string forms with oldRatioProgess. The caller
                    // can bypass it by passing flag false.
                    if (flag)
                    {
                        if (oldRatioProgess == aa.ToString())
                        {
                            return;
                        }
                    }
                    oldRatioProgess = aa.ToString();

                    // Every list entry with the same file name gets the ratio, not just the passed
                    // object, and so does the global GlobalVar.MachinePrintProportion.
                    for (int i = 0; i < GlobalVar.FileInfoList.Count; i++)
                    {
                        if (GlobalVar.FileInfoList[i].FileName == fileInfolClass.FileName)
                        {
                            GlobalVar.FileInfoList[i].MachinePrintProportion = aa;
                        }
                    }
                    GlobalVar.MachinePrintProportion = aa;

                    //刷新打印效果图
                    new Thread(() =>
                    {
                        // A short-lived thread Invokes the preview redraw onto the UI thread, so
                        // the calling worker does not wait for it.
                        this.Invoke(new EventHandler(delegate
                            {
                                frmImageShow.ShowBitmap();
                            }));
                    }).Start();

                    break;


                case FresheningType.Status:
                    // Runs on the UI thread and writes the status cell only when it differs.
                    // Exceptions are swallowed.
                    this.Invoke(new EventHandler(delegate
                        {
                            if (DataGridView_FileList.Rows.Count > 0)
                            {
                                try
                                {
                                        if (DataGridView_FileList.Rows[index].Cells["Column_Status"].Value.ToString() != value)
                                        {
                                            DataGridView_FileList.Rows[index].Cells["Column_Status"].Value = value;
                                        }
                                }
                                catch (Exception e)
                                {
                                }
                            }
                        }));
                    break;

                case FresheningType.PaintIndex:
                    if (DataGridView_FileList.Rows.Count > 0)
                    {

                        // The cell must hold "n/m" with n an integer, and this parse is outside
                        // the try. For example, "2/5" becomes "3/5".
                        string[] tempstring = DataGridView_FileList.Rows[index].Cells["Column_FileNumAndNumCount"].Value.ToString().Split('/');
                        value = (Convert.ToInt32(tempstring[0]) + 1).ToString() + "/" + tempstring[1];
                        try
                        {
                            this.Invoke(new EventHandler(delegate
                                {
                                    DataGridView_FileList.Rows[index].Cells["Column_FileNumAndNumCount"].Value = value;
                                }));
                            // index is a grid row index and is used for FileInfoList too, so this
                            // relies on both keeping the same order.
                            GlobalVar.FileInfoList[index].FileNumAndNumCount = value;
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stop button. It ignores the click while DevicePrintEnable is 1, or while
        /// MachinefinishFlag is set and the pause button shows the 暂停 tag. Otherwise it sets
        /// m_StopRun for the print loops and stops the device on a background thread.
        /// </summary>
        private void btn_PrintStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (DevicePrintEnable == 1)
                {
                    MessageBox.Show(GlobalVar.m_EString5);
                    return;
                }
                if (MachinefinishFlag && ((string)btn_PrintSuspend.Tag == "暂停"))
                {
                    return;
                }
                ExitGetMachineStatus = true;
                // The row, band and copy loops in SinglePrintFileFunction, and the wait in
                // PrintPLTFileThread, all poll this flag.
                m_StopRun = true;
                btn_PrintSuspend.Text = GlobalVar.m_EString9;
                btn_PrintSuspend.Tag = "暂停";
                IsPrintIn = 0;
                SystemParam.m_bAutoRunStart = false;
                new Thread(() =>
                {
                    // Waits until two raster-position readings m_nWatieOriTimes ms apart are
                    // equal. For example, readings 50, 80, 80 give two sleeps.
                    int pulsex = LoadDll.Print_GetRasterPos();
                    for (int j = pulsex + 1; pulsex != j; pulsex = LoadDll.Print_GetRasterPos())
                    {
                        j = pulsex;
                        Thread.Sleep(m_nWatieOriTimes);
                    }
                    // The same code message is sent twice, 10 ms apart, before the print is
                    // stopped.
                    LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
                    Thread.Sleep(10); ;
                    LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");



                    LoadDll.Print_StopPrint();
                }).Start();
                // Refreshes the print info display on a separate thread.
                new Thread(() =>
                {
                    ShowPrintDataInfo(false, false);
                }).Start();
                // Saves the system file, which now holds m_bAutoRunStart false.
                FileManager.WriteSystemFile();
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_StopPrint:" + ex);
            }
        }

        /// <summary>
        /// Public form of the stop button handler with the same checks and steps, so other code can
        /// stop a print without a click event.
        /// </summary>
        public void StopPrint()
        {
            try
            {
                if (DevicePrintEnable == 1)
                {
                    MessageBox.Show(GlobalVar.m_EString5);
                    return;
                }
                if (MachinefinishFlag && ((string)btn_PrintSuspend.Tag == "暂停"))
                {
                    return;
                }
                ExitGetMachineStatus = true;
                m_StopRun = true;
                btn_PrintSuspend.Text = GlobalVar.m_EString9;
                btn_PrintSuspend.Tag = "暂停";
                IsPrintIn = 0;
                SystemParam.m_bAutoRunStart = false;
                new Thread(() =>
                {
                    int pulsex = LoadDll.Print_GetRasterPos();
                    for (int j = pulsex + 1; pulsex != j; pulsex = LoadDll.Print_GetRasterPos())
                    {
                        j = pulsex;
                        Thread.Sleep(m_nWatieOriTimes);
                    }
                    LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
                    Thread.Sleep(10); ;
                    LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");

                    LoadDll.Print_StopPrint();
                }).Start();
                new Thread(() =>
                {
                    ShowPrintDataInfo(false, false);
                }).Start();
                FileManager.WriteSystemFile();
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_StopPrint:" + ex);
            }
        }

        private void btn_OpenFile_Click(object sender, EventArgs e)
        {

            // Delegates to the toolbar open handler.
            Btn_Open_Click(sender, e);

        }

        /// <summary>
        /// Kept between clicks, and recreated only when never made or already disposed.
        /// </summary>
        private FrmTestTmp m_FrmTestTmp;
        private void testingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_FrmTestTmp == null || m_FrmTestTmp.IsDisposed)
            {
                m_FrmTestTmp = new FrmTestTmp();
            }
            // Its closing only hides it, so it is shown modeless and kept for the next time.
            m_FrmTestTmp.Show();
            m_FrmTestTmp.Activate();
        }

        private void toolStripMain_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Runs the device head status check with argument 0, unless DevicePrintEnable is 1. Any
        /// exception is shown to the user.
        /// </summary>
        private void btn_Testing_Click(object sender, EventArgs e)
        {
            try
            {
                if (DevicePrintEnable == 1)
                {
                    MessageBox.Show(GlobalVar.m_EString5);
                    return;
                }
                LoadDll.Print_HeadStatusCheck(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Public form of the test button handler with the same check and device call.
        /// </summary>
        public void Testing()
        {
            try
            {
                if (DevicePrintEnable == 1)
                {
                    MessageBox.Show(GlobalVar.m_EString5);
                    return;
                }
                LoadDll.Print_HeadStatusCheck(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
