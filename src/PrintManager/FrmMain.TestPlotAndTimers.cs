/*
 * Drives the print machine through the LoadDll device calls from the main form's timers, plus a
 * few menu, tray and button handlers. PrintShiHui streams one plotted file to the device band by
 * band and row by row, on the calling thread. timer1_Tick watches for an auto-run queue and starts
 * a worker thread that prints the first queued file, moves it into a "back" folder, and winds the
 * machine down once the queue is empty. timer2_Tick polls the device print status and calls the
 * suspend or stop handlers. The shared flags m_bCurPrintStatus, IsPrintIn and
 * nLastDevicePrintEnable let each tick skip or start work, and MyCommonClass.listlocker guards
 * GlobalVar.FileInfoList together with the grid rows, which are kept at the same indexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net.NetworkInformation;
using System.Diagnostics;
using AccountConfigNameSpace;

namespace PrintManager
{
	public partial class FrmMain:System.Windows.Forms.Form
	{
		//拍子打印
		private unsafe void PrintShiHui()
		{
			// A machine status of 0 refuses the print, showing m_EString37 before anything on the
			// machine is changed.
			if (LoadDll.Print_GetMachineStatus() == 0)
			{
				MessageBox.Show(GlobalVar.m_EString37);
				return;
			}
			// Each return below this point calls SetMachineStatus2(false), and the suction paths
			// call Print_XiFeng(0) whether or not it was switched on.
			SetMachineStatus2(true);
			if (SystemParam.m_nSuctionEnable)
			{
				LoadDll.Print_XiFeng(1);
			}
			ResustPLTDataPrint ResultData = HPGLReaderDemo.PLTReaderJCSH();
			if (ResultData == null)
			{
				LoadDll.Print_XiFeng(0);
				SetMachineStatus2(false);
				return;
			}
			// The bands run from 0 to the highest Order inclusive, so Orders 0 to 3 give four
			// bands. An empty HPGLPointList makes Max throw.
			int Xnum = ResultData.HPGLPointList.Max(p => p.Order);
			// Counts every row sent across all bands; after its increment, the value minus one is
			// the zero-based row index passed to the device.
			int HighSpeedYidongFlag = 0;
			LoadDll.Print_StartPrintInfo(ResultData.PixelWidth, ResultData.PixelHeight);
			// The progress poller reads m_PrintDataInfo, which no print may have set yet.
			m_PrintDataInfo = new PrintDataInfo() { PaintCount = ResultData.PixelHeight, m_FileInfolClass = new FileInfolClass() };
			m_GetPrintRatioIsStart = true;
			GetPrintRatio();
			// Each row copies n = CurrentData.GetLength(0) bytes into this buffer of PixelWidth
			// bytes, and any bytes past n keep whatever an earlier row left.
			byte[] datain = new byte[ResultData.PixelWidth];
			for (int Printcout = 0; Printcout <= Xnum; Printcout++)
			{
				// The Print_GetJiaMiStatus check runs before every band, so the job can be cut off
				// between bands. It stops the print, the progress poller and Print_XiFeng, and
				// resets the machine status before returning.
				if (LoadDll.Print_GetJiaMiStatus() == 1)
				{
					LoadDll.Print_StopPrint();
					m_GetPrintRatioIsStart = false;
					LoadDll.Print_XiFeng(0);
					m_bPrintOKContinue = true;
					MessageBox.Show(GlobalVar.m_EString17);
					SetMachineStatus2(false);
					return;
				}

				if (LoadDll.Print_GetMachineStatus() == 0)
				{
					m_GetPrintRatioIsStart = false;
					LoadDll.Print_XiFeng(0);
					SetMachineStatus2(false);
					return;
				}

				// The last band takes the remaining height. With PixelHeight 1000, BranchHeight
				// 300 and Xnum 3, bands 0 to 2 have 300 rows each and band 3 has 1000 - 900 = 100.
				if (Printcout == Xnum)
				{
					CurrentData = HPGLReaderDemo.PrintingJCSH(ResultData.HPGLPointList, ResultData.PixelWidth, (ResultData.PixelHeight - Printcout * ResultData.BranchHeight), Printcout, ResultData.BranchHeight, ref DataR, ref DataG, ref DataB);
				}
				else
				{
					CurrentData = HPGLReaderDemo.PrintingJCSH(ResultData.HPGLPointList, ResultData.PixelWidth, ResultData.BranchHeight, Printcout, ResultData.BranchHeight, ref DataR, ref DataG, ref DataB);
				}

				// CurrentData is indexed [x, y]: dimension 0 holds columns and dimension 1 holds
				// rows.
				int m = CurrentData.GetLength(1);
				int n = CurrentData.GetLength(0);
				for (int y = 0; y < m; y++)
				{
					// Leaves only the row loop. The next band's check then returns, but on the
					// last band the method goes on to WaitMachinefinish.
					if (LoadDll.Print_GetMachineStatus() == 0)
					{
						m_GetPrintRatioIsStart = false;
						break;
					}

					for (int x = 0; x < n; x++)
					{
						datain[x] = CurrentData[x, y];
					}

					// The buffer stays pinned until the device call has read it.
					System.Runtime.InteropServices.GCHandle pin = System.Runtime.InteropServices.GCHandle.Alloc(datain, System.Runtime.InteropServices.GCHandleType.Pinned);
					ulong ptr = (ulong)pin.AddrOfPinnedObject();
					HighSpeedYidongFlag++;
					// Only the final row of the final band is sent with the true flag.
					if (Printcout == Xnum && y == m - 1)
					{
						LoadDll.Print_OneLineDataInput(ptr, HighSpeedYidongFlag - 1, true);
					}
					else
					{
						LoadDll.Print_OneLineDataInput(ptr, HighSpeedYidongFlag - 1, false);
					}
					pin.Free();
				}
			}
			// Waits for the machine to finish before the progress poller and suction are stopped.
			WaitMachinefinish();
			m_GetPrintRatioIsStart = false;
			LoadDll.Print_XiFeng(0);
			SetMachineStatus2(false);
		}
		private void timer1_Tick(object sender, EventArgs e)
		{

			LogManager.LogMessage("MMMMM", "MM:1");
			// Each early return records DevicePrintEnable in nLastDevicePrintEnable, so the next
			// tick can detect a change from 1 to 0.
			if (m_nLastLink == 0 && !GlobalVar.simulateTest)
			{
				IsPrintIn = 0;
				nLastDevicePrintEnable = DevicePrintEnable;
				return;
			}
			btn_Automatic.Image = SystemParam.m_bAutoRunStart ? imageList2.Images[0] : imageList2.Images[1];
			// While a print runs, the tick only records the enable state.
			if (m_bCurPrintStatus || m_bMutilPrintIng)
			{
				nLastDevicePrintEnable = DevicePrintEnable;
				return;
			}
			if (GetMachineModel() == false)
			{
				IsPrintIn = 0;
                nLastDevicePrintEnable = DevicePrintEnable;
				return;
			}

			// A run needs auto-run on, at least one queued entry whose FileFrom is AutoFileName,
			// and a non-empty grid.
			if (!SystemParam.m_bAutoRunStart || GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName).Count() == 0 || DataGridView_FileList.RowCount == 0)
			{
				IsPrintIn = 0;
				nLastDevicePrintEnable = DevicePrintEnable;
				return;
			}

			if (m_nLastLink == 0 && !GlobalVar.simulateTest)
			{
				IsPrintIn = 0;
				nLastDevicePrintEnable = DevicePrintEnable;
				return;
			}

			if (SystemParam.m_bAutoRunStart)
			{
				// On a change of DevicePrintEnable from 1 to 0 since the last tick, the message is
				// sent three times 10 ms apart. Print_GetDeviceEnabled is then polled 20 times at
				// 100 ms, which blocks this tick for about two seconds, and if the last reading is
				// still 0 Print_MoZhanDown is called.
				if (GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName).Count() > 0 && DevicePrintEnable == 0 && nLastDevicePrintEnable == 1)
				{
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,1@");
					Thread.Sleep(10);
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,1@");
					Thread.Sleep(10);
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,1@");
					for (int i = 0; i < 20; i++)
					{
						DevicePrintEnable = LoadDll.Print_GetDeviceEnabled();
						Thread.Sleep(100);
					}
					if (DevicePrintEnable == 0)
					{
						LoadDll.Print_MoZhanDown();
					}
				}
			}

			// An enable value of 1 defers the print to a later tick.
			if (DevicePrintEnable == 1)
			{
				IsPrintIn = 0;
				nLastDevicePrintEnable = DevicePrintEnable;
				return;
			}

            // Set before the worker starts; the worker clears it when it gives up or the queue
            // empties.
            IsPrintIn = 1;
			bool blOK = false;
			Thread thread1 = new Thread(delegate() {
			try
			{
                {
					LogManager.LogMessage("MMMMM", "MM:2");
                    // Polls at most 15 times at 50 ms, about 750 ms, for the enable state to read
                    // 0, and a throwing call counts as 0. A final reading of 1 abandons this
                    // attempt so that a later tick can retry.
                    int waittimes = 15;
                    int press = 1;
		            while (press != 0)
		            {
		                try
		                {
		                    press = LoadDll.Print_GetDeviceEnabled();
		                }
		                catch (Exception)
		                {
		                    press = 0;
		                }
                        Thread.Sleep(50);
                        waittimes--;
                        if (waittimes == 0)
                        {
                            break;
                        }
		            }

                    if (press == 1)
                    {
                        IsPrintIn = 0;
                        return;
                    }
					m_GetPrintRatioIsStart = false;
					// From here until it is cleared, later ticks return early, so only one file
					// prints at a time.
					m_bCurPrintStatus = true;
					m_StopRun = false;
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,1@");
					SetMachineStatus(true);
					LogManager.LogMessage("MMMMM","NN:1");

					// Always takes the first row and the first list entry, which rely on the grid
					// and FileInfoList sharing indexes.
					int n = 0;
					string firstFile = DataGridView_FileList.Rows[n].Cells["Column_FileName"].Value.ToString();
					if (!File.Exists(firstFile))
					{
						LogManager.LogMessage("MMMMM", "NN:2");
						// The missing file leaves the queue, so the files behind it print on later
						// ticks.
						this.Invoke(new EventHandler(delegate {
							lock (MyCommonClass.listlocker)
							{
								int nIndex = GlobalVar.FileInfoList.FindIndex(a => a.FileName == firstFile);
								if (nIndex >= 0)
								{
									DataGridView_FileList.Rows.RemoveAt(nIndex);
									GlobalVar.FileInfoList.RemoveAt(nIndex);
								}
							}
						}));
						RefreshDataGridViewIndex();
						// With no auto files left, the loop below waits until two readings of
						// Print_GetRasterPos in a row match. Starting rastertempPos at one past
						// the reading forces at least one sleep; readings 10, 14, 14 stop after
						// the second sleep.
						if (GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName).Count() == 0)
						{
							LogManager.LogMessage("MMMMM", "NN:3");
							IsPrintIn = 0;
							int PressFlagTempRasPos = LoadDll.Print_GetRasterPos();
							for (int rastertempPos = PressFlagTempRasPos+1; PressFlagTempRasPos != rastertempPos; PressFlagTempRasPos = LoadDll.Print_GetRasterPos())
							{
								rastertempPos = PressFlagTempRasPos;
								Thread.Sleep(m_nWatieOriTimes);
							}
							LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
							Thread.Sleep(10);
							LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
							Thread.Sleep(10);
							LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
							Thread.Sleep(10);
							LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
						}
						SetMachineStatus(false);
						m_bCurPrintStatus = false;
						return;
					}
					LogManager.LogMessage("MMMMM", "NN:4");

					FileInfolClass tempprintclass;
					PrintDataInfo PrintInfo;
						// CurrentPaintcount is the text after '/' in the count column, so "2/5"
						// gives 5. A value without '/' throws, and the outer catch ends the run.
						lock (MyCommonClass.listlocker)
						{
							LogManager.LogMessage("MMMMM", "NN:5");
							tempprintclass = GlobalVar.FileInfoList[n];
							tempprintclass.IsPaginate = true;
							PrintInfo = new PrintDataInfo()
							{
								PrintPath = DataGridView_FileList.Rows[n].Cells["Column_FileName"].Value.ToString(),
								CurrentPaintcount = Convert.ToInt32(DataGridView_FileList.Rows[n].Cells["Column_FileNumAndNumCount"].Value.ToString().Split('/')[1]),
								IsAutoPrint = true,
								Index = 0,
								m_FileInfolClass = tempprintclass
							};
							LogManager.LogMessage("MMMMM", "NN:6");
						}
					// Selects the first row on the UI thread as if its first cell had been
					// clicked.
					this.Invoke(new EventHandler(delegate
					{
						dg_FileList_CellClick(sender, new System.Windows.Forms.DataGridViewCellEventArgs(0, 0));
					}));
					LogManager.LogMessage("MMMMM", "NN:7");
					LogManager.LogMessage("MMMMM", "文件名:" + PrintInfo.PrintPath);
					// Runs synchronously on this worker, so the code below waits for the whole
					// file.
					SinglePrintFileFunction(PrintInfo);
					LogManager.LogMessage("MMMMM", "NN:8");
					m_GetPrintRatioIsStart = false;
					Thread.Sleep(100);
					LogManager.LogMessage("MMMMM", "NN:9");
					// If the run was not stopped, the entry leaves the list and grid and its file
					// moves into the "back" subfolder of m_strAutoPrintDire, replacing any file
					// there with the same name.
					if (!m_StopRun)//正常完成(可能被暂停或停止)
					{
						if (m_nLastLink != 0 || GlobalVar.simulateTest)
						{
							this.Invoke(new EventHandler(delegate {
								lock (MyCommonClass.listlocker)
								{
									// The return below leaves only this Invoke delegate; the
									// worker still goes on to refresh the grid and the final
									// steps.
									if (GlobalVar.FileInfoList.Find(a => a == tempprintclass) == null)
									{
										WaitMachinefinish();
										SetMachineStatus(false);
										return;
									}
									// Looked up by reference because the entry's index may have
									// changed since it was taken.
									int nIndex = GlobalVar.FileInfoList.FindIndex( j => j == tempprintclass);
									DataGridView_FileList.Rows.RemoveAt(nIndex);
									GlobalVar.FileInfoList.Remove(tempprintclass);
									string str_back = Path.Combine(SystemParam.m_strAutoPrintDire, "back");
									if (!Directory.Exists(str_back))
									{
										Directory.CreateDirectory(str_back);
									}
									string strback = Path.Combine(str_back, Path.GetFileName(tempprintclass.FileName));
									if (File.Exists(strback))
									{
										File.Delete(strback);
									}
									File.Move(tempprintclass.FileName, strback);
								}		
							}));
							RefreshDataGridViewIndex();
						}   
					}
				}
				LogManager.LogMessage("MMMMM", "NN:10");
				WaitMachinefinish();
				SetMachineStatus(false);
				LogManager.LogMessage("MMMMM", "NN:11");
				// When the queue is empty and this setting is on, cmd.exe runs "shutdown -s -t 0",
				// which on Windows shuts the computer down at once.
				if (SystemParam.m_bPrintFinishCloseWindow)
				{
					if (GlobalVar.FileInfoList.FindAll(a => a.FileFrom ==MyCommonClass.AutoFileName).Count() == 0 || DataGridView_FileList.RowCount == 0)
					{
						Process MyPrcs = new Process();
						MyPrcs.StartInfo.FileName = @"cmd.exe";
						MyPrcs.StartInfo.UseShellExecute = false;
						MyPrcs.StartInfo.RedirectStandardInput = true;
						MyPrcs.StartInfo.RedirectStandardOutput = true;
						MyPrcs.StartInfo.CreateNoWindow = true;
						MyPrcs.Start();
						MyPrcs.StandardInput.WriteLine(@"shutdown -s -t 0");
						MyPrcs.StandardInput.WriteLine(@"exit");
						MyPrcs.Close(); 
					}
				}
				LogManager.LogMessage("MMMMM", "NN:12");
				// Once the queue is empty, auto-run winds down: the same raster wait runs, four
				// messages are sent, and Print_MoZhanUp gets MachineParam.m_nPumpHeight.
				if (GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName).Count() == 0 || DataGridView_FileList.RowCount == 0)
				{
					LogManager.LogMessage("MMMMM", "所有文件打印完毕,开始进行状态切换与释放!");
					IsPrintIn = 0;

					int PressFlagTempRasPos = LoadDll.Print_GetRasterPos();
					for (int rastertempPos = PressFlagTempRasPos + 1; PressFlagTempRasPos != rastertempPos; PressFlagTempRasPos = LoadDll.Print_GetRasterPos())
					{
						rastertempPos = PressFlagTempRasPos;
						Thread.Sleep(m_nWatieOriTimes);
					}

					LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
					Thread.Sleep(10);
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
					Thread.Sleep(10);
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
					Thread.Sleep(10);
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
					LoadDll.Print_MoZhanUp(MachineParam.m_nPumpHeight);
				}
				LogManager.LogMessage("MMMMM", "NN:13");
				// Clearing this lets the next tick start the next queued file.
				m_bCurPrintStatus = false;
			}
			catch (Exception)
			{
				// Any exception in the worker still waits for the machine and resets the status
				// and print flag.
				WaitMachinefinish();
				SetMachineStatus(false);
				m_bCurPrintStatus = false;
			}
            blOK = true;
			});

			
			thread1.Start(); 
			// Recorded for the edge check on the next tick.
			nLastDevicePrintEnable = DevicePrintEnable;
		}
		private void button6_Click(object sender, EventArgs e)
		{
			// Leaves both begin-line and end-line setting modes and restores their button colours.
			button_SetBeginLine.BackColor = SystemColors.ControlLight;
			button_SetEndLine.BackColor = SystemColors.ControlLight;
			GlobalVar.SetBeginLineStatus = false;
			GlobalVar.SetEndLineStatus = false;
		}

		private void toolStripButton_CombineFile_Click(object sender, EventArgs e)
		{
			Form_MergeFile f = new Form_MergeFile();
			f.ShowDialog();
		}

		private void toolStripMenuItem_UserSet_Click(object sender, EventArgs e)
		{
			try
			{
				// Advanced settings need a machine status other than 0, and only login levels 0
				// and 1 open Form_HighSet. Exceptions are swallowed.
				if (LoadDll.Print_GetMachineStatus() == 0)
				{
					MessageBox.Show(GlobalVar.m_EString38);
					return;
				}
				AccountConfig.GetCurUseName();
				AccountLevel = AccountConfig.ShowLoginForm();
				if (AccountLevel == 0 || AccountLevel == 1)
				{
					Form_HighSet f = new Form_HighSet();
					f.ShowDialog();
				}

			}
			catch (Exception)
			{
			}
		}

		private void toolStripMenuItem_SetUser_Click(object sender, EventArgs e)
		{
			AccountConfig.Show_AccountConfig();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			if (DataGridView_FileList.RowCount > 0)
			{
				int nIndex = GetSelectRowIndex();
				// -1 means no row is selected.
				if (nIndex == -1)
				{
					return;
				}
				ShowPrintDataInfo(GlobalVar.FileInfoList[nIndex].IsPaginate, false);
			}
		}
		private void timer2_Tick(object sender, EventArgs e)
		{
			// Polling is skipped when m_nConnectType is 0 and bsAutoConnect is off.
			if (SystemParam.m_nConnectType == 0 && !bsAutoConnect)
			{
				return;
			}
			int tempstatic = LoadDll.Print_GetPrintStatus();
			if (tempstatic == 1)
			{
				// The suspend handler runs while the machine is not finished or the button tag
				// reads "恢复".
				if (!MachinefinishFlag || (string)btn_PrintSuspend.Tag == "恢复")
				{
					btn_PrintSuspend_Click(this, new EventArgs());
					return;
				}
			}
			else
			if (tempstatic == 2)
			{
				if (!MachinefinishFlag || (string)btn_PrintSuspend.Tag == "恢复")
				{
					// A device status of 2 stops the print, turns auto-run off and saves it with
					// WriteSystemFile, waits for the raster position to settle, then sends the
					// message twice.
					btn_PrintStop_Click(this, new EventArgs());
					IsPrintIn = 0;
					SystemParam.m_bAutoRunStart = false;
					FileManager.WriteSystemFile();
					int PressFlagTempRasPos = LoadDll.Print_GetRasterPos();
					for (int rastertempPos = PressFlagTempRasPos + 1; PressFlagTempRasPos != rastertempPos; PressFlagTempRasPos = LoadDll.Print_GetRasterPos())
					{
						rastertempPos = PressFlagTempRasPos;
						Thread.Sleep(m_nWatieOriTimes);
					}
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
					Thread.Sleep(10);
					LoadDll.Print_SendCodeMessage("AutoRunStart,0,0@");
				}
			}
		}

		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking the tray icon toggles between a maximized window on the taskbar and
			// a hidden window shown only as the tray icon. Under Mono a hidden window reports Normal.
			if (this.WindowState == FormWindowState.Minimized || !this.Visible)
			{
				this.Show(); 
				this.WindowState = FormWindowState.Maximized;
				notifyIcon1.Visible = false;
				ShowInTaskbar = true;
			}
			else
			{
				this.WindowState = FormWindowState.Minimized;
				this.Hide();
				ShowInTaskbar = false;
				notifyIcon1.Visible = true;

			}
		}

		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Disposes the tray icon when the form closes.
			notifyIcon1.Dispose();
		}
		private void contextMenuStrip2_Click(object sender, EventArgs e)
		{
			try
			{
				// The second button, No, is the default, so a stray Enter keeps the program open.
				DialogResult quitResult = MessageBox.Show(GlobalVar.m_EString1, GlobalVar.m_EString39, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (quitResult == DialogResult.No)
				{
					return;
				}
				m_bCloseWindows = true;
				// m_bCloseWindows is set 500 ms before m_bAutoPrintThreadStop.
				Thread.Sleep(500);
				m_bAutoPrintThreadStop = true;
				try
				{
					// A failing release is logged and does not prevent the exit.
					LoadDll.Print_Release();
				}
				catch (Exception ex)
				{
					LogManager.LogMessage("Print Iamge", "Print_Release:" + ex.ToString());
				}
				try
				{
					LogManager.ReleaseShowLog();
				}
				catch (Exception)
				{
				}
				// Kill ends the process at once, so closing events such as FormClosed do not run.
				System.Diagnostics.Process.GetCurrentProcess().Kill();
				
			}
			catch (Exception)
			{
			}
		}

		private void 参数调试ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form_Password f = new Form_Password();
			f.ShowDialog();
			// Form_DefaultParam opens only after Form_Password reports isOK.
			if (f.isOK)
			{
				Form_DefaultParam ff = new Form_DefaultParam();
				ff.ShowDialog();
			}
		}

		private void btn_PartialPrinting_Click(object sender, EventArgs e)
		{
			// A DevicePrintEnable of 1 refuses the command and shows m_EString5.
			if (DevicePrintEnable == 1)
			{
				MessageBox.Show(GlobalVar.m_EString5);
				return;
			}
			LoadDll.Print_AutoCaiZhi();
		}

		private void 用户说明ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens help/help.html under the startup folder with iexplore.exe.
				System.Diagnostics.Process.Start("iexplore.exe", Path.Combine(Application.StartupPath, "help", "help.html"));	
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				// Internet Explorer exists only on Windows; elsewhere the failure is shown instead of ending the program.
				MessageBox.Show(ex.Message, GlobalVar.m_EString39);
			}
		}

	}
}
