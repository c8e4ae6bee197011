/*
 * Handlers on the main print window that drive the printer through LoadDll, keep its status
 * readouts current and edit the queued file list. Paper-motor buttons start a move on mouse down
 * and send a stop on mouse up, and refuse to start while the device reports DevicePrintEnable ==
 * 1. A status timer polls the link state, reacts when the link comes up or drops, and refreshes
 * the labels and the raster position in millimetres. Auto-run commands are sent from short-lived
 * background threads so the UI thread does not wait on them. The list edits take
 * MyCommonClass.listlocker and keep GlobalVar.FileInfoList and the grid rows matched index for
 * index, because every handler reads the selected grid row as an index into that list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;


namespace PrintManager
{
    public partial class FrmMain : Form
    {
        #region 手动操作

        /// <summary>
        /// One-shot reset move, which needs no matching stop. Like every motor start here, it is
        /// refused with a message while DevicePrintEnable is 1.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_reset);
        }

        /// <summary>
        /// Press-and-hold jog: mouse down starts the move and the matching MouseUp handler sends
        /// paper_stop, so the carriage moves only while the button is held.
        /// </summary>
        private void btn_Left_MouseDown(object sender, MouseEventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_left);
        }

        /// <summary>
        /// Sends stop without checking DevicePrintEnable, so a move that is already running is
        /// halted even if the enable state changed while the button was held.
        /// </summary>
        private void btn_Left_MouseUp(object sender, MouseEventArgs e)
        {
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_stop);
        }

        private void btn_Right_MouseDown(object sender, MouseEventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_right);
        }

        private void btn_Right_MouseUp(object sender, MouseEventArgs e)
        {
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_stop);
        }

        /// <summary>
        /// Paper feed starts here and keeps running until btn_PaperFeed_MouseUp sends paper_stop.
        /// </summary>
        private void btn_PaperFeed_MouseDown(object sender, MouseEventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_up);
        }

        private void btn_PaperFeed_MouseUp(object sender, MouseEventArgs e)
        {
            // When the device is enabled, the stop is still sent before the message is shown, so
            // the motor never keeps running behind the message box.
            if (DevicePrintEnable == 1)
            {
                LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_stop);
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_stop);
        }

        private void btn_PaperWithdrawal_MouseDown(object sender, MouseEventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_down);
        }

        /// <summary>
        /// Mirrors the feed release: paper_stop is sent in both branches, and the message is shown
        /// only when DevicePrintEnable is 1.
        /// </summary>
        private void btn_PaperWithdrawal_MouseUp(object sender, MouseEventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_stop);
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PaperMotorMove((int)PaperEnumMoveCommand.paper_stop);
        }

        //状态定时器
        private void timer_StatusInfo_Tick(object sender, EventArgs e)
        {
            // MachineStatus is 1 when linked and 0 when not. It is compared with m_nLastLink, the
            // value from the previous tick, so the branches below run only on a change: 0 to 1 is
            // a new connection and 1 to 0 is a disconnect.
            int MachineStatus = LoadDll.Print_GetMachineStatus();
            // On a new connection the run flags are reset. Auto-run is re-armed only if
            // auto-sourced files are queued and the auto-run option is on.
            if (m_nLastLink == 0 && MachineStatus == 1)
            {
                m_bfirst = true;
                m_StopRun = false;
                if (GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName).Count() > 0)
                {
                    if (SystemParam.m_bAutoRunStart)
                    {
                        // The start command "AutoRunStart,0,1@" is sent four times, 10 ms apart,
                        // on a separate thread.
                        new Thread(() =>
                        {
                            LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",1" + "@");
                            Thread.Sleep(10);
                            LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",1" + "@");
                            Thread.Sleep(10);
                            LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",1" + "@");
                            Thread.Sleep(10);
                            LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",1" + "@");
                        }).Start();
                        // This sleep runs on the timer's own thread, so the status labels below
                        // are not updated for these 3 seconds after a new connection.
                        Thread.Sleep(3000); //等待系统都初始化
                    }
                }

            }
            try
            {
                // If the enable query throws, the device is treated as not enabled (0), so the
                // manual motor buttons stay usable.
                DevicePrintEnable = LoadDll.Print_GetDeviceEnabled();
            }
            catch (Exception)
            {
                DevicePrintEnable = 0;
            }

            // Label text is chosen from three states: linked and enabled, linked and idle (then
            // split on IsPrintIn), or not linked. The ImageList indices pick the matching
            // status-bar icon.
            Label_CntStatus.Text = GlobalVar.m_EString20 + (MachineStatus == 1 ? (DevicePrintEnable == 1 ? GlobalVar.m_EString21 : (IsPrintIn == 1 ? GlobalVar.m_EString22 : GlobalVar.m_EString23)) : GlobalVar.m_EString24);
            toolStripLabel_CntStatus.Image = MachineStatus == 1 ? (DevicePrintEnable == 1 ? imageList2.Images[13] : imageList2.Images[11]) : imageList2.Images[12]; //设置状态栏的图片显示打印机连接情况

            //断开连接
            if (MachineStatus == 0 && m_nLastLink == 1)
            {
                ExitGetMachineStatus = true;
                m_StopRun = true;
                btn_PrintSuspend.Text = GlobalVar.m_EString9;
                btn_PrintSuspend.Tag = "暂停";
                IsPrintIn = 0;
                ShowPrintDataInfo(false, false);
                LoadDll.Print_StopPrint();
                SetMachineStatus(false);
            }
            // Must be stored after both edge checks, otherwise the next tick could not tell a
            // change from a steady state.
            m_nLastLink = MachineStatus;

            toolStripLabel_CntStatus.Text = MachineStatus == 1 ? (DevicePrintEnable == 1 ? GlobalVar.m_EString25 : (m_bCurPrintStatus ? GlobalVar.m_EString26 : GlobalVar.m_EString27)) : GlobalVar.m_EString28;
            // In simulation mode the live status texts and icon are overwritten with fixed idle
            // values.
            if (GlobalVar.simulateTest)
            {
                Label_CntStatus.Text = GlobalVar.m_EString20 + GlobalVar.m_EString23;
                toolStripLabel_CntStatus.Image = imageList2.Images[3];
                toolStripLabel_CntStatus.Text = GlobalVar.m_EString27;
            }



            LabelPCIP.Text = GlobalVar.m_EString29 + strAddressIP;
            // Connection type 0 shows the IP held on the form. Any other type shows the IP saved
            // in SystemParam.
            if (SystemParam.m_nConnectType == 0)
            {
                LabelMachineIP.Text = GlobalVar.m_EString30 + m_strmachineIP;
            }
            else
            {
                LabelMachineIP.Text = GlobalVar.m_EString30 + SystemParam.m_strMachineIP;
            }
            LabelWorkStatus.Text = GlobalVar.m_EString31 + (MachineStatus == 1 ? GlobalVar.m_EString32 : GlobalVar.m_EString33);
            // Raster counts per inch: print type 1 uses 720, and types 0, 2 and 3 or any other
            // value use 600.
            float fResolution = 600f;
            if (MachineParam.m_nPrintType == 0)
            {
                fResolution = 600f;
            }
            else if (MachineParam.m_nPrintType == 1)
            {
                fResolution = 720f;
            }
            else if (MachineParam.m_nPrintType == 2)
            {
                fResolution = 600f;
            }
            else if (MachineParam.m_nPrintType == 3)
            {
                fResolution = 600f;
            }



            // Scale ratio, applied only when m_nmapanleixing is 1; the value is chosen per print
            // type, and otherwise it stays 1.
            float fbilityong = 1f;

            if (MachineParam.m_nmapanleixing == 1)
            {
                if (MachineParam.m_nPrintType == 0)
                {
                    fbilityong = MachineParam.m_fHP45bili;
                }
                else if (MachineParam.m_nPrintType == 1)
                {
                    fbilityong = MachineParam.m_fTX800bili;
                }
                else if (MachineParam.m_nPrintType == 2)
                {
                    fbilityong = MachineParam.m_fTX806bili;
                }

                if (MachineParam.m_nPrintType == 3)
                {
                    fbilityong = MachineParam.m_fHP45bili;
                }
            }

            // Converts raster counts to millimetres: counts / resolution * 25.4 / ratio. For
            // example, 6000 counts at 600 per inch with ratio 1 gives 10 inches, shown as
            // "254.00". The position is read twice, once for the raw count and once for the
            // millimetre value.
            if (MachineStatus == 1)
                LightLabel1.Text = GlobalVar.m_EString35 + LoadDll.Print_GetRasterPos().ToString() + GlobalVar.m_EString34 + (LoadDll.Print_GetRasterPos() / fResolution * 25.4 / fbilityong).ToString("F2");

        }

        #endregion

        #region 底层调用
        /// <summary>
        /// 等待墨盘移动至原点
        /// </summary>
        /// <returns></returns>
        private void WaitMachinefinish()
        {
            // Blocks the calling thread until the carriage stops near the origin. It returns early
            // if the link drops. While the raster position keeps changing, it sleeps
            // m_nWatieOriTimes between samples. Once two samples match, it checks the position
            // scaled by the ratio against 10 and otherwise re-polls every 10 ms. MachinefinishFlag
            // is true for the whole wait.
            MachinefinishFlag = true;
            while (true)
            {
                if (LoadDll.Print_GetMachineStatus() == 0)
                {
                    MachinefinishFlag = false;
                    return;
                }
                // oldMachinePos is a form field, so the comparison also uses the value left by the
                // previous call. The exit paths reset it to 0 only when the carriage reaches the
                // origin.
                int nMachinePos = LoadDll.Print_GetRasterPos();
                LogManager.LogMessage("UIInformation", "当前采集的光栅位置:" + nMachinePos.ToString());
                if (oldMachinePos != nMachinePos)
                {
                    oldMachinePos = nMachinePos;
                    Thread.Sleep(m_nWatieOriTimes);
                }
                else
                {
                    float fbilityongfinish = 1f;

                    if (MachineParam.m_nmapanleixing == 1)
                    {
                        if (MachineParam.m_nPrintType == 0)
                        {
                            fbilityongfinish = MachineParam.m_fHP45bili;
                        }
                        else if (MachineParam.m_nPrintType == 1)
                        {
                            fbilityongfinish = MachineParam.m_fTX800bili;
                        }
                        else if (MachineParam.m_nPrintType == 2)
                        {
                            fbilityongfinish = MachineParam.m_fTX806bili;
                        }
                        else if (MachineParam.m_nPrintType == 3)
                        {
                            fbilityongfinish = MachineParam.m_fHP45bili;
                        }
                    }

                    // For example, a position of 8 with ratio 1 gives 8, so the wait ends. A
                    // position of 50 with ratio 2 gives 25, so it keeps polling.
                    if (nMachinePos / fbilityongfinish < 10f)
                    {
                        oldMachinePos = 0;
                        MachinefinishFlag = false;
                        return;
                    }
                    Thread.Sleep(10);
                }
            }
        }
        #endregion

        private FrmMachineSet m_FrmMachineSet;
        private void 机器设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings window is created again only when it has never been opened or has been
            // closed and disposed. Otherwise the same instance is brought to the front.
            if (m_FrmMachineSet == null || m_FrmMachineSet.IsDisposed)
            {
                m_FrmMachineSet = new FrmMachineSet();
            }
            // Its OK and Cancel only hide it, so it is shown modeless and kept for the next time.
            m_FrmMachineSet.Show();
            m_FrmMachineSet.Activate();
        }


        private void btn_Automatic_Click(object sender, EventArgs e)
        {
            // Flips the auto-run option. The command sent depends on the new value, and the option
            // is saved to the system file at the end.
            SystemParam.m_bAutoRunStart = !SystemParam.m_bAutoRunStart;
            if (!SystemParam.m_bAutoRunStart)
            {
                // When auto-run is turned off, a background thread first waits for the carriage to
                // settle. It reads the raster position every m_nWatieOriTimes until two readings
                // match. Starting nOldRasterPos at nRasterPos + 1 forces at least one wait. It
                // then sends "AutoRunStart,0,0@" twice and calls Print_MoZhanUp with the pump
                // height.
                Thread thread = new Thread(() =>
                {
                    int nRasterPos = LoadDll.Print_GetRasterPos();
                    int nOldRasterPos = nRasterPos + 1;
                    while (nOldRasterPos != nRasterPos)
                    {
                        nOldRasterPos = nRasterPos;
                        Thread.Sleep(m_nWatieOriTimes);
                        nRasterPos = LoadDll.Print_GetRasterPos();
                    }
                    LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",0" + "@");
                    Thread.Sleep(10);
                    LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",0" + "@");

                    LoadDll.Print_MoZhanUp(MachineParam.m_nPumpHeight);
                });
                thread.Start();
            }
            else
            {
                // When auto-run is turned on, the start command is sent only if auto-sourced files
                // are queued and the grid has rows.
                if (GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName).Count() != 0)
                {
                    if (DataGridView_FileList.RowCount != 0)
                    {
                        new Thread(() =>
                        {
                            LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",1" + "@");
                            Thread.Sleep(10);
                            LoadDll.Print_SendCodeMessage("AutoRunStart," + "0" + ",1" + "@");
                        }).Start();
                    }
                }
            }
            btn_Automatic.Image = SystemParam.m_bAutoRunStart ? imageList2.Images[0] : imageList2.Images[1];
            FileManager.WriteSystemFile();
        }

        /// <summary>
        /// 其他模式下不执行该函数
        /// </summary>
        /// <returns></returns>
        private bool GetMachineModel()
        {
            //复位状态或校墨状态
            if (PrintIsRunFlag )
            {
                // Returns false while PrintIsRunFlag is set. Edit handlers pair it with "selected
                // row is not m_CurrentPrintIndex", so a running job still allows edits to rows
                // other than the one printing.
                return false;
            }
            return true;
        }

        private void SetMachineStatus(bool value)
        {
            // With value true, only the suspend button is enabled and every manual, file and
            // settings control is disabled. With value false, the reverse applies. PrintIsRunFlag
            // is set first, so GetMachineModel sees the new state before the buttons change.
            PrintIsRunFlag = value;
            try
            {
                btn_PrintSuspend.Enabled = value;
                btn_FileUp.Enabled = !value;
                btn_FileDown.Enabled = !value;
                toolStripButton_CombineFile.Enabled = !value;
                btn_Reset.Enabled = !value;
                btn_Left.Enabled = !value;
                btn_Right.Enabled = !value;
                btn_PaperFeed.Enabled = !value;
                btn_PaperWithdrawal.Enabled = !value;
                toolStripButton_Clear.Enabled = !value;
                btn_PartialPrinting.Enabled = !value;
                btn_Testing.Enabled = !value;
                btn_OpenFile.Enabled = !value;
                btn_Save.Enabled = !value;
                toolStripButton_SetIP.Enabled = !value;
                btn_Setting.Enabled = !value;
                toolStripButton_TestPaginate.Enabled = !value;
            }
            catch (Exception)
            {
                // If setting the controls throws, the whole set is retried after 100 ms, up to
                // three attempts in all. A failure on the last attempt is swallowed, so some
                // controls can keep their old state.
                Thread.Sleep(100);
                try
                {
                    btn_PrintSuspend.Enabled = value;
                    btn_FileUp.Enabled = !value;
                    btn_FileDown.Enabled = !value;
                    toolStripButton_CombineFile.Enabled = !value;
                    btn_Reset.Enabled = !value;
                    btn_Left.Enabled = !value;
                    btn_Right.Enabled = !value;
                    btn_PaperFeed.Enabled = !value;
                    btn_PaperWithdrawal.Enabled = !value;
                    toolStripButton_Clear.Enabled = !value;
                    btn_PartialPrinting.Enabled = !value;
                    btn_Testing.Enabled = !value;
                    btn_OpenFile.Enabled = !value;
                    btn_Save.Enabled = !value;
                    toolStripButton_SetIP.Enabled = !value;
                    btn_Setting.Enabled = !value;
                    toolStripButton_TestPaginate.Enabled = !value;
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                    try
                    {
                        btn_PrintSuspend.Enabled = value;
                        btn_FileUp.Enabled = !value;
                        btn_FileDown.Enabled = !value;
                        toolStripButton_CombineFile.Enabled = !value;
                        btn_Reset.Enabled = !value;
                        btn_Left.Enabled = !value;
                        btn_Right.Enabled = !value;
                        btn_PaperFeed.Enabled = !value;
                        btn_PaperWithdrawal.Enabled = !value;
                        toolStripButton_Clear.Enabled = !value;
                        btn_PartialPrinting.Enabled = !value;
                        btn_Testing.Enabled = !value;
                        btn_OpenFile.Enabled = !value;
                        btn_Save.Enabled = !value;
                        toolStripButton_SetIP.Enabled = !value;
                        btn_Setting.Enabled = !value;
                        toolStripButton_TestPaginate.Enabled = !value;
                    }
                    catch (Exception) { }
                }
            }
        }

        private void SetMachineStatus2(bool value)
        {
            // Unlike SetMachineStatus, true disables every control listed here, including start,
            // stop, auto-run and suspend, and false enables them all. It uses the same three
            // attempts 100 ms apart.
            PrintIsRunFlag = value;
            try
            {
                btn_PrintStart.Enabled = !value;
                btn_PrintStop.Enabled = !value;
                toolStripButton_ShowPaginate.Enabled = !value;
                btn_Automatic.Enabled = !value;
                btn_PrintSuspend.Enabled = !value;
                btn_FileUp.Enabled = !value;
                btn_FileDown.Enabled = !value;
                toolStripButton_CombineFile.Enabled = !value;
                btn_Reset.Enabled = !value;
                btn_Left.Enabled = !value;
                btn_Right.Enabled = !value;
                btn_PaperFeed.Enabled = !value;
                btn_PaperWithdrawal.Enabled = !value;
                toolStripButton_Clear.Enabled = !value;
                btn_PartialPrinting.Enabled = !value;
                btn_Testing.Enabled = !value;
                btn_OpenFile.Enabled = !value;
                btn_Save.Enabled = !value;
                toolStripButton_SetIP.Enabled = !value;
                btn_Setting.Enabled = !value;
                toolStripButton_TestPaginate.Enabled = !value;
            }
            catch (Exception)
            {
                Thread.Sleep(100);
                try
                {
                    btn_PrintStart.Enabled = !value;
                    btn_PrintStop.Enabled = !value;
                    toolStripButton_ShowPaginate.Enabled = !value;
                    btn_Automatic.Enabled = !value;
                    btn_PrintSuspend.Enabled = !value;
                    btn_FileUp.Enabled = !value;
                    btn_FileDown.Enabled = !value;
                    toolStripButton_CombineFile.Enabled = !value;
                    btn_Reset.Enabled = !value;
                    btn_Left.Enabled = !value;
                    btn_Right.Enabled = !value;
                    btn_PaperFeed.Enabled = !value;
                    btn_PaperWithdrawal.Enabled = !value;
                    toolStripButton_Clear.Enabled = !value;
                    btn_PartialPrinting.Enabled = !value;
                    btn_Testing.Enabled = !value;
                    btn_OpenFile.Enabled = !value;
                    btn_Save.Enabled = !value;
                    toolStripButton_SetIP.Enabled = !value;
                    btn_Setting.Enabled = !value;
                    toolStripButton_TestPaginate.Enabled = !value;
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                    try
                    {
                        btn_PrintStart.Enabled = !value;
                        btn_PrintStop.Enabled = !value;
                        toolStripButton_ShowPaginate.Enabled = !value;
                        btn_Automatic.Enabled = !value;
                        btn_PrintSuspend.Enabled = !value;
                        btn_FileUp.Enabled = !value;
                        btn_FileDown.Enabled = !value;
                        toolStripButton_CombineFile.Enabled = !value;
                        btn_Reset.Enabled = !value;
                        btn_Left.Enabled = !value;
                        btn_Right.Enabled = !value;
                        btn_PaperFeed.Enabled = !value;
                        btn_PaperWithdrawal.Enabled = !value;
                        toolStripButton_Clear.Enabled = !value;
                        btn_PartialPrinting.Enabled = !value;
                        btn_Testing.Enabled = !value;
                        btn_OpenFile.Enabled = !value;
                        btn_Save.Enabled = !value;
                        toolStripButton_SetIP.Enabled = !value;
                        btn_Setting.Enabled = !value;
                        toolStripButton_TestPaginate.Enabled = !value;
                    }
                    catch (Exception) { }
                }
            }
        }

        private void DataGridView_FileList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        private void toolStripButton_IPSet_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Deletes the selected entry. While a job is running, the row being printed cannot be
            // deleted. The grid row and the list entry share the index nIndex, so both must stay
            // in the same order.
            if (DataGridView_FileList.RowCount <= 0)
                return;
            try
            {
                if (DataGridView_FileList.Rows.Count == 0)
                    return;
                if (GetMachineModel() || GetSelectRowIndex() != m_CurrentPrintIndex)
                {
                    lock (MyCommonClass.listlocker)
                    {
                        int nIndex = GetSelectRowIndex();
                        if (nIndex == -1)
                        {
                            return;
                        }

                        // A row is removed only when its status cell differs from m_EString16. The
                        // file on disk is deleted only when its source cell also differs from
                        // m_EString3.
                        bool blnIsPrint = DataGridView_FileList.Rows[nIndex].Cells["Column_Status"].Value.ToString() != GlobalVar.m_EString16; //已经打印的文件
                        bool blnIsUpload = DataGridView_FileList.Rows[nIndex].Cells["Column_FileFrom"].Value.ToString() != GlobalVar.m_EString3; //手动上传的文件

                        if (blnIsPrint)
                        {
                            string path = GlobalVar.FileInfoList[nIndex].FileName;
                            // The entry is looked up again by file name, so with duplicate names
                            // the first matching entry and its row are removed. That may not be
                            // the selected one.
                            FileInfolClass tempclass = GlobalVar.FileInfoList.Find(a => a.FileName == path);
                            if (tempclass != null)
                            {
                                if (GlobalVar.FileInfoList.Find(a => (object)a == (object)tempclass) == null)
                                    return;
                                else
                                {
                                    int tempnIndex = GlobalVar.FileInfoList.FindIndex(a => (object)a == (object)tempclass);
                                    DataGridView_FileList.Rows.RemoveAt(tempnIndex);
                                    GlobalVar.FileInfoList.Remove(tempclass);
                                }
                            }
                            if (blnIsUpload)
                            {
                                System.IO.File.Delete(path); //删除实体文件
                            }
                            // Column 0 is renumbered 0..n-1 so the shown numbers stay matched with
                            // list positions. When the list is now empty, the grid is left as is.
                            if (GlobalVar.FileInfoList.Count > 0)
                            {
                                DataGridView_FileList.RowCount = GlobalVar.FileInfoList.Count;
                                for (int i = 0; i < DataGridView_FileList.RowCount; i++)
                                {
                                    DataGridView_FileList.Rows[i].Cells[0].Value = i;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reached when a job is running and the selected row is the one printing.
                    MessageBox.Show(GlobalVar.m_EString36);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 界面刷新序号
        /// </summary>
        private void RefreshDataGridViewIndex()
        {
            // Marshals onto the UI thread with Invoke so it can be called from worker threads. It
            // takes the list lock, then sizes the grid to the list and renumbers column 0. An
            // empty list leaves the grid untouched.
            this.Invoke(new EventHandler(delegate (object a, EventArgs b)
            {
                lock (MyCommonClass.listlocker)
                {
                    if (GlobalVar.FileInfoList.Count > 0)
                    {
                        DataGridView_FileList.RowCount = GlobalVar.FileInfoList.Count;
                        for (int i = 0; i < DataGridView_FileList.RowCount; i++)
                        {
                            DataGridView_FileList.Rows[i].Cells[0].Value = i;
                        }
                    }
                }
            }));
        }
        /// <summary>
        /// 打印份数加
        /// </summary>
        private void button_CountAdd_Click(object sender, EventArgs e)
        {
            // The copies cell holds "done/total". Only the part after '/' is increased, for
            // example "2/3" becomes "2/4". The new text is written to both the list entry and the
            // grid cell.
            if (DataGridView_FileList.Rows.Count == 0)
                return;
            if (DataGridView_FileList.RowCount <= 0)
                return;
            if (GetMachineModel() || GetSelectRowIndex() != m_CurrentPrintIndex)
            {
                lock (MyCommonClass.listlocker)
                {
                    int nIndex = GetSelectRowIndex();
                    if (nIndex == -1)
                    {
                        return;
                    }
                    // The current value is read from the grid cell, while the decrease handler
                    // reads it from the list entry. Both rely on the two holding the same text.
                    string NumString = DataGridView_FileList.Rows[nIndex].Cells["Column_FileNumAndNumCount"].Value.ToString();
                    string Num = NumString.Split('/')[0];
                    string NumCount = (Convert.ToInt32(NumString.Split('/')[1]) + 1).ToString();
                    string nNumAndCount = Num + "/" + NumCount.ToString();
                    GlobalVar.FileInfoList[nIndex].FileNumAndNumCount = nNumAndCount;
                    DataGridView_FileList.Rows[nIndex].Cells["Column_FileNumAndNumCount"].Value = nNumAndCount;
                }
            }
            else
            {
                MessageBox.Show(GlobalVar.m_EString36);
            }
        }

        /// <summary>
        /// 打印份数减
        /// </summary>
        private void button_CountDecrease_Click(object sender, EventArgs e)
        {
            if (DataGridView_FileList.Rows.Count == 0)
                return;
            if (DataGridView_FileList.RowCount <= 0)
                return;
            if (GetMachineModel() || GetSelectRowIndex() != m_CurrentPrintIndex)
            {
                lock (MyCommonClass.listlocker)
                {
                    int nIndex = GetSelectRowIndex();
                    if (nIndex == -1)
                    {
                        return;
                    }
                    string nNumAndCount = GlobalVar.FileInfoList[nIndex].FileNumAndNumCount;
                    // Lowers the total by one but never to 0: "2/5" becomes "2/4", while "2/1"
                    // stays "2/1" because 1 - 1 = 0 is replaced with 1.
                    int nNumCountTemp = Convert.ToInt32(nNumAndCount.Split('/')[1]) - 1 != 0 ? Convert.ToInt32(nNumAndCount.Split('/')[1]) - 1 : 1;
                    string nNumCount = nNumAndCount.Split('/')[0] + "/" + nNumCountTemp.ToString();
                    GlobalVar.FileInfoList[nIndex].FileNumAndNumCount = nNumCount;
                    DataGridView_FileList.Rows[nIndex].Cells["Column_FileNumAndNumCount"].Value = nNumCount;
                }
            }
            else
            {
                MessageBox.Show(GlobalVar.m_EString36);
            }
        }

        /// <summary>
        /// 旋转图像
        /// </summary>
        private void button_RotataImage_Click(object sender, EventArgs e)
        {
            // Does nothing until a drawing has been loaded into ShowHPGLPointTemp. Each click
            // resets the print range to 0–100 %, counts one more rotation on the entry and on
            // GlobalVar.PrintRotateType, and redraws from the rotated data.
            if (ShowHPGLPointTemp.Count <= 0)
                return;
            if (DataGridView_FileList.Rows.Count > 0)
            {
                lock (MyCommonClass.listlocker)
                {
                    int nIndex = GetSelectRowIndex();
                    if (nIndex == -1)
                    {
                        return;
                    }
                    GlobalVar.FileInfoList[nIndex].BeginProportion = 0;
                    GlobalVar.FileInfoList[nIndex].EndProportion = 100;
                    GlobalVar.FileInfoList[nIndex].RotateCount += 1;
                    GlobalVar.PrintRotateType++;
                    ResustPLTDataShow RotateData = HPGLReaderDemo.PLTRorateShow(ShowHPGLPointTemp, ShowVariationRate, GlobalVar.FileInfoList[nIndex]);
                    GlobalVar.FileInfoList[nIndex].FileWidthAndHeight = RotateData.RealWidth.ToString() + "x" + RotateData.RealHeight.ToString();
                    // The global print size takes the rotated height as width and the rotated
                    // width as height, while the entry's size text keeps RealWidth x RealHeight.
                    GlobalVar.PrintFileWidth = RotateData.RealHeight;
                    GlobalVar.PrintFileHeight = RotateData.RealWidth;
                    DataGridView_FileList.Rows[nIndex].Cells["Column_Size"].Value = GlobalVar.FileInfoList[nIndex].FileWidthAndHeight;
                    DataGridView_FileList.Rows[nIndex].Cells["Column_BeginPlace"].Value = "0mm";
                    DataGridView_FileList.Rows[nIndex].Cells["Column_EndPlace"].Value = RotateData.RealHeight.ToString() + "mm";
                    // Paginated entries are drawn from the rotated sub-lines, and all others from
                    // the full line set.
                    if (GlobalVar.FileInfoList[nIndex].IsPaginate)
                    {
                        frmImageShow.SetHPGLImage(RotateData.SubLines);
                    }
                    else
                    {
                        frmImageShow.SetHPGLImage(RotateData.OriLines);
                    }
                }
                frmImageShow.FullShowF();
            }
            // Leaves begin-line and end-line picking mode, as every view-changing action here
            // does, so a later click on the image is not taken as a range mark.
            button_SetBeginLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，开始行
            button_SetEndLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，结束行
            GlobalVar.SetBeginLineStatus = false;
            GlobalVar.SetEndLineStatus = false;
        }


        /// <summary>
        /// 放大图像
        /// </summary>
        private void button_EnlargeImage_Click(object sender, EventArgs e)
        {
            frmImageShow.ScaleUp();
            button_SetBeginLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，开始行
            button_SetEndLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，结束行
            GlobalVar.SetBeginLineStatus = false;
            GlobalVar.SetEndLineStatus = false;
        }

        /// <summary>
        /// 获取选中行的Tag
        /// </summary>
        public int GetSelectRowIndex()
        {
            // Returns the highest selected row index, or -1 when nothing is selected. With rows 1
            // and 3 selected, it returns 3.
            int SelectRowIndex = -1;

            #region 获取当前选中行

            for (int i = 0; i < DataGridView_FileList.RowCount; i++)
            {
                if (DataGridView_FileList.Rows[i].Selected == true)
                {
                    SelectRowIndex = i;
                }
            }

            #endregion
            return SelectRowIndex;
        }

        /// <summary>
        /// 文件列表上移一行
        /// </summary>
        private void button_Up_Click(object sender, EventArgs e)
        {
            // Moves the selected file to position 1, not one row up. Rows 0 and 1 and "no
            // selection" are left alone, so row 0 is never displaced. For example, selecting row 4
            // puts that file at row 1 and shifts old rows 1–3 down by one.
            if (DataGridView_FileList.Rows.Count == 0)
                return;
            if (DataGridView_FileList.RowCount <= 0)
                return;
            if (GetMachineModel() || GetSelectRowIndex() != m_CurrentPrintIndex)
            {
                // 接下来的文件要能上移
                int rowIndex = GetSelectRowIndex();
                if (rowIndex == 1 || rowIndex == 0 || rowIndex == -1)
                {
                    return;
                }
                lock (MyCommonClass.listlocker)
                {
                    FileInfolClass temp = GlobalVar.FileInfoList[rowIndex];
                    GlobalVar.FileInfoList.RemoveAt(rowIndex);
                    GlobalVar.FileInfoList.Insert(1, temp);
                    Init_dg_FIleList();
                    DataGridView_FileList.Rows[1].Selected = true;
                }
            }

        }

        /// <summary>
        /// 缩小图像
        /// </summary>
        private void button_ReduceImage_Click(object sender, EventArgs e)
        {
            frmImageShow.ScaleDown();
            button_SetBeginLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，开始行
            button_SetEndLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，结束行
            GlobalVar.SetBeginLineStatus = false;
            GlobalVar.SetEndLineStatus = false;
        }

        /// <summary>
        /// 重制文件序号
        /// </summary>
        private void button_Updata_Click(object sender, EventArgs e)
        {
            // Rebuilds the queue order: auto-sourced files oldest first, then hand-added or
            // m_EString3-sourced files newest first. Every entry is renumbered and set to status
            // m_EString4. Entries whose source matches neither group are not added back.
            if (DataGridView_FileList.Rows.Count == 0)
                return;
            List<FileInfolClass> temp = new List<FileInfolClass>();

            List<FileInfolClass> FlotDialogAddList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName);
            FlotDialogAddList.Sort((x, y) => DateTime.Compare(x.FileModifyTime, y.FileModifyTime));

            List<FileInfolClass> UploadList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.HandFileName || a.FileFrom == GlobalVar.m_EString3);
            UploadList.Sort((x, y) => DateTime.Compare(x.FileModifyTime, y.FileModifyTime));
            UploadList.Reverse();

            if (FlotDialogAddList.Count() != 0)
                temp.AddRange(FlotDialogAddList);
            if (UploadList.Count() != 0)
                temp.AddRange(UploadList);

            lock (MyCommonClass.listlocker)
            {
                GlobalVar.FileInfoList.Clear();
                for (int i = 0; i < temp.Count(); i++)
                {
                    temp[i].FileIndex = i;
                    temp[i].FileStatus = GlobalVar.m_EString4;
                }
                GlobalVar.FileInfoList.AddRange(temp);
                Init_dg_FIleList();
                // Selects the first row. The later check only reads a size for it when its size
                // cell is still "0x0".
                DataGridView_FileList.Rows[0].Selected = true;
                if (GlobalVar.FileInfoList.Count > 0)
                {
                    if (DataGridView_FileList.Rows[0].Cells["Column_Size"].Value.ToString() != "0x0")
                        return;
                    FileInfolClass FirstRowFile = GlobalVar.FileInfoList[0];
                    // Reads the first file to fill in its size as "WxH". If the reader returns
                    // null, the size is stored and shown as "error".
                    ResustPLTDataShow ReadData = HPGLReaderDemo.PLTReaderShow(FirstRowFile, ref ShowHPGLPointTemp, ref ShowVariationRate, false, false);
                    if (ReadData != null)
                    {
                        GlobalVar.FileInfoList[0].FileWidthAndHeight = ReadData.RealWidth.ToString() + "x" + ReadData.RealHeight.ToString();
                        DataGridView_FileList.Rows[0].Cells["Column_Size"].Value = GlobalVar.FileInfoList[0].FileWidthAndHeight;
                    }
                    else
                    {
                        GlobalVar.FileInfoList[0].FileWidthAndHeight = "error";
                        DataGridView_FileList.Rows[0].Cells["Column_Size"].Value = GlobalVar.FileInfoList[0].FileWidthAndHeight;
                    }
                }
            }
        }
        private void button7_Click(object sender, EventArgs e)
        {
            // Only flips the shared GlobalVar.blnDraw flag, which is read elsewhere.
            GlobalVar.blnDraw = !(GlobalVar.blnDraw);
        }
        private void FrmMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
        private void toolStripMain_DoubleClick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
        private void DataGridView_FileList_DoubleClick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        private void frmImageShow_DoubleClick(object sender, EventArgs e)
        {
            // Resets the image view to its fit-to-window scale before redrawing, then leaves
            // line-picking mode like the zoom buttons.
            frmImageShow.setFullShowScale();
            frmImageShow.FullShowF();
            button_SetBeginLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，开始行
            button_SetEndLine.BackColor = System.Drawing.SystemColors.ControlLight;////工具栏，结束行
            GlobalVar.SetBeginLineStatus = false;
            GlobalVar.SetEndLineStatus = false;
        }

        private void menuMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
    }



}
