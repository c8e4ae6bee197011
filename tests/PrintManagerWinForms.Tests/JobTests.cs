using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrintManager;
using Xunit;
using static PrintManagerWinForms.Tests.TestFolders;

namespace PrintManagerWinForms.Tests
{
    // The jobs of FrmMain's main window, run through its own handlers against the device stand-in,
    // whose calls and page images land in PRINTSYSTEM_OUT.
    [Collection("PrintManager static state")]
    public class JobTests : IDisposable
    {
        const string Square = "IN;SP1;PU0,0;PD4000,0,4000,4000,0,4000,0,0;PU1000,1000;PD3000,3000;";
        readonly TestFolders folders = new TestFolders();
        readonly string dir;
        readonly FrmMain form;

        public JobTests()
        {
            dir = folders.Dir;
            form = folders.StartMain();
        }

        public void Dispose()
        {
            SystemParam.m_bAutoRunStart = false;
            // The print jobs run on threads of their own that report to the form and the device. The
            // test ends once they are done, and the queue is emptied before the form closes, so that
            // a last progress report finds no file and none reaches a closed form or the next test.
            WaitFor(() => !Field<bool>(form, "m_bCurPrintStatus") && !Field<bool>(form, "PrintIsRunFlag") && !Field<bool>(form, "m_GetPrintRatioIsStart"));
            lock (MyCommonClass.listlocker)
            {
                GlobalVar.FileInfoList.Clear();
            }
            // one more round of the progress poller (550 ms) and of the job's last reports
            DateTime end = DateTime.Now.AddSeconds(1);
            WaitFor(() => DateTime.Now >= end);
            GlobalVar.simulateTest = false;
            form.Close();
            form.Dispose();
            folders.Dispose();
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        string[] Calls()
        {
            return File.Exists(dir + "out/PrintSystem.log") ? File.ReadAllLines(dir + "out/PrintSystem.log") : new string[0];
        }

        DataGridView Grid
        {
            get { return Field<DataGridView>(form, "DataGridView_FileList"); }
        }

        string Cell(string column)
        {
            return Grid.Rows[0].Cells[column].Value.ToString();
        }

        // The file dropped into the manual folder, queued by the watcher and selected
        string Queue(string name = "square.plt")
        {
            string path = Path.Combine(SystemParam.m_strHandPrintDire, name);
            File.WriteAllText(path, Square);
            WaitFor(() => GlobalVar.FileInfoList.Exists(f => f.FileName == path));
            Grid.Rows[0].Selected = true;
            return path;
        }

        [Fact]
        public void Hot_folder_files_join_the_queue_and_follow_rename_and_delete()
        {
            string path = Queue();
            Assert.Equal(GlobalVar.m_EString4, Cell("Column_Status"));
            Assert.Equal(MyCommonClass.HandFileName, Cell("Column_FileFrom"));
            File.Move(path, path + "2.plt");
            WaitFor(() => Cell("Column_FileName") == path + "2.plt");
            File.Delete(path + "2.plt");
            WaitFor(() => GlobalVar.FileInfoList.Count == 0 && Grid.RowCount == 0);
        }

        // A file still held by its writer (here an immutable file that the hot folder links to) is
        // waited for on the watcher's thread: the window keeps answering, and the file joins the
        // queue once it is released.
        [Fact]
        public void Hot_folder_files_still_held_wait_without_freezing_the_window()
        {
            void Run(string command, string args) => System.Diagnostics.Process.Start(command, args).WaitForExit();
            long LongestPause()
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                long longest = 0, last = 0;
                while (watch.ElapsedMilliseconds < 2500)
                {
                    Application.DoEvents();
                    longest = Math.Max(longest, watch.ElapsedMilliseconds - last);
                    last = watch.ElapsedMilliseconds;
                    System.Threading.Thread.Sleep(10);
                }
                return longest;
            }
            string held = dir + "held.plt", created = Path.Combine(SystemParam.m_strHandPrintDire, "held.plt");
            File.WriteAllText(held, Square);
            try
            {
                Run("chattr", "+i " + held);
                Run("ln", "-s " + held + " " + created);
                Assert.True(LongestPause() < 1000);
                Assert.Empty(GlobalVar.FileInfoList);
                Run("chattr", "-i " + held);
                WaitFor(() => GlobalVar.FileInfoList.Exists(f => f.FileName == created));

                // "tmp" is a name the queue skips, so its rename arrives as a new file
                string tmp = Path.Combine(SystemParam.m_strHandPrintDire, "tmp.plt"), renamed = Path.Combine(SystemParam.m_strHandPrintDire, "held2.plt");
                Run("chattr", "+i " + held);
                Run("ln", "-s " + held + " " + tmp);
                LongestPause();
                File.Move(tmp, renamed);
                Assert.True(LongestPause() < 1000);
                Assert.False(GlobalVar.FileInfoList.Exists(f => f.FileName == renamed));
                Run("chattr", "-i " + held);
                WaitFor(() => GlobalVar.FileInfoList.Exists(f => f.FileName == renamed));
            }
            finally
            {
                Run("chattr", "-i " + held);
            }
        }

        [Fact]
        public void Selecting_a_row_previews_it_and_a_click_sets_the_start_mark()
        {
            Queue();
            Call(form, "dg_FileList_CellClick", Grid, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("100x100", Cell("Column_Size"));
            Assert.Equal("100mm", Cell("Column_EndPlace"));
            HPGLImage preview = Field<HPGLImage>(form, "frmImageShow");
            Call(form, "button_SetBeginLine_Click", null, EventArgs.Empty);
            Call(preview, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, preview.Width / 2, preview.Height / 2, 0));
            Assert.Equal(50, GlobalVar.FileInfoList[0].BeginProportion, 0);
            Assert.Equal("50mm", Cell("Column_BeginPlace"));
        }

        [Fact]
        public void Printing_sends_the_file_line_by_line_and_the_page_shows_the_drawing()
        {
            Queue();
            Call(form, "btn_PrintStart_Click", null, EventArgs.Empty);
            WaitFor(() => Cell("Column_Status") == GlobalVar.m_EString18);
            string[] calls = Calls();
            Assert.Contains("Print_StartPrintInfo 1191 1201", calls);
            Assert.Contains("Print_OneLineDataInput line 1200 last", calls);
            Assert.Equal("1/1", Cell("Column_FileNumAndNumCount"));
            // page image: a P5 header, then one byte per pixel; the square's sides at 0 and 1181
            byte[] page = File.ReadAllBytes(Directory.GetFiles(dir + "out", "page_*.pgm").Single());
            int start = page.Length - 1191 * 1201, row = start + 600 * 1191;
            Assert.Equal(new[] { 0, 590, 591, 1181 }, Enumerable.Range(0, 1191).Where(x => page[row + x] != 255).ToArray());
        }

        [Fact]
        public void Pause_resumes_on_the_second_press_and_stop_stops_the_device()
        {
            ToolStripButton pause = Field<ToolStripButton>(form, "btn_PrintSuspend");
            Call(form, "btn_PrintSuspend_Click", null, EventArgs.Empty);
            Assert.Equal("恢复", pause.Tag);
            Assert.Equal(GlobalVar.m_EString10, pause.Text);
            Call(form, "btn_PrintSuspend_Click", null, EventArgs.Empty);
            Assert.Equal("暂停", pause.Tag);
            Assert.Contains("Print_PausePrint resumed", Calls());
            Call(form, "btn_PrintStop_Click", null, EventArgs.Empty);
            WaitFor(() => Calls().Contains("Print_StopPrint"));
            Assert.Contains("Print_SendCodeMessage AutoRunStart,0,0@", Calls());
        }

        [Fact]
        public void Automatic_printing_prints_the_auto_folder_and_archives_under_back()
        {
            // A queued file that is gone without its delete being seen is dropped from the queue
            GlobalVar.FileInfoList.Add(new FileInfolClass() { FileName = dir + "gone.plt", FileFrom = MyCommonClass.AutoFileName });
            form.Init_dg_FIleList();
            SystemParam.m_bAutoRunStart = true;
            File.WriteAllText(Path.Combine(SystemParam.m_strAutoPrintDire, "auto.plt"), Square);
            WaitFor(() => File.Exists(Path.Combine(SystemParam.m_strAutoPrintDire, "back", "auto.plt")));
            Assert.False(File.Exists(Path.Combine(SystemParam.m_strAutoPrintDire, "auto.plt")));
            Assert.Contains("Print_StartPrintInfo 1191 1201", Calls());
            WaitFor(() => GlobalVar.FileInfoList.Count == 0);
        }

        [Fact]
        public void The_merge_folder_files_become_one_plt_in_the_manual_folder()
        {
            // the merge runs once more than 50 rounds have seen new files
            form.GetType().GetField("m_bMergeCheckCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 51);
            File.WriteAllText(Path.Combine(SystemParam.m_strMergePrintDire, "a.plt"), Square);
            File.WriteAllText(Path.Combine(SystemParam.m_strMergePrintDire, "b.plt"), Square);
            WaitFor(() => GlobalVar.FileInfoList.Exists(f => f.FileFrom == MyCommonClass.HandFileName));
            FileInfolClass merged = GlobalVar.FileInfoList[0];
            Assert.StartsWith("MergeImage Type", File.ReadAllText(merged.FileName));
            // the merge thread moves the sources away after writing the merged file
            WaitFor(() => File.Exists(Path.Combine(SystemParam.m_strMergePrintDire, "MergeFile", "a.plt")) && File.Exists(Path.Combine(SystemParam.m_strMergePrintDire, "MergeFile", "b.plt")));
            List<HPGLPoint> saved = new List<HPGLPoint>();
            double rate = 0;
            ResustPLTDataShow show = HPGLReaderDemo.PLTReaderShow(merged, ref saved, ref rate);
            Assert.Equal(210, show.RealWidth);
        }

        [Fact]
        public void Form_MergeFile_merges_the_chosen_files_side_by_side()
        {
            string a = dir + "a.plt", b = dir + "b.plt";
            File.WriteAllText(a, Square);
            File.WriteAllText(b, Square);
            using (Form_MergeFile merge = new Form_MergeFile())
            {
                Field<ListBox>(merge, "listBox_Files").Items.AddRange(new object[] { a, b });
                Field<RadioButton>(merge, "radioButton_Horizontal").Checked = true;
                Field<TextBox>(merge, "textBox_Name").Text = "ab";
                Call(merge, "button_OK_Click", null, EventArgs.Empty);
            }
            List<HPGLPoint> saved = new List<HPGLPoint>();
            double rate = 0;
            ResustPLTDataShow show = HPGLReaderDemo.PLTReaderShow(new FileInfolClass() { FileName = Path.Combine(SystemParam.m_strHandPrintDire, "ab.plt") }, ref saved, ref rate);
            Assert.Equal("100x210", show.RealWidth + "x" + show.RealHeight);
        }

        [Fact]
        public void The_test_plot_prints_the_built_in_pattern()
        {
            Call(form, "toolStripButton_TestPaginate_Click", null, EventArgs.Empty);
            WaitFor(() => Directory.GetFiles(dir + "out", "page_*.pgm").Length == 1);
            Assert.Contains(Calls(), c => c.StartsWith("Print_StartPrintInfo 601 "));

            // A machine locked by its print limits stops the test plot and gives the buttons back
            File.WriteAllText(dir + "out/limits.txt", "1 0 0 0");
            LoadDll.Print_Init();
            try
            {
                Assert.Equal(new[] { GlobalVar.m_EString17 }, DialogTests.Answering(() =>
                {
                    Call(form, "toolStripButton_TestPaginate_Click", null, EventArgs.Empty);
                    WaitFor(() => Calls().Contains("Print_StopPrint") && !Field<bool>(form, "PrintIsRunFlag") && !Field<bool>(form, "m_GetPrintRatioIsStart"), 20);
                    WaitFor(() => Field<ToolStripButton>(form, "btn_PrintStart").Enabled, 5);
                }));
            }
            finally
            {
                File.WriteAllText(dir + "out/limits.txt", "0 0 0 0");
                LoadDll.Print_Init();
            }
        }

        [Fact]
        public void Copies_move_to_top_re_sort_and_delete_edit_the_queue()
        {
            Queue("a.plt");
            Queue("b.plt");
            string path = Queue();
            Grid.ClearSelection();
            Grid.Rows[2].Selected = true;
            string third = GlobalVar.FileInfoList[2].FileName;
            // "to the top" puts a row right behind the first, which may be printing
            Call(form, "button_Up_Click", null, EventArgs.Empty);
            Assert.Equal(third, GlobalVar.FileInfoList[1].FileName);
            Assert.Equal(third, Grid.Rows[1].Cells["Column_FileName"].Value);
            // re-sorting puts manual files newest first
            GlobalVar.FileInfoList.Find(f => f.FileName == path).FileModifyTime = DateTime.Now.AddHours(1);
            Call(form, "button_Updata_Click", null, EventArgs.Empty);
            Assert.Equal(path, Cell("Column_FileName"));
            Grid.ClearSelection();
            Grid.Rows[0].Selected = true;
            Call(form, "button_CountAdd_Click", null, EventArgs.Empty);
            Call(form, "button_CountAdd_Click", null, EventArgs.Empty);
            Call(form, "button_CountDecrease_Click", null, EventArgs.Empty);
            Assert.Equal("0/2", Cell("Column_FileNumAndNumCount"));
            Call(form, "button_Delete_Click", null, EventArgs.Empty);
            Assert.Equal(2, Grid.RowCount);
            Assert.DoesNotContain(GlobalVar.FileInfoList, f => f.FileName == path);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void Device_buttons_send_their_commands_and_ctrl_alt_m_simulates()
        {
            Call(form, "btn_Reset_Click", null, EventArgs.Empty);
            Call(form, "btn_PaperFeed_MouseDown", null, null);
            Call(form, "btn_PaperFeed_MouseUp", null, null);
            Call(form, "btn_Testing_Click", null, EventArgs.Empty);
            Call(form, "toolStripButton_Clear_Click", null, EventArgs.Empty);
            Call(form, "btn_PartialPrinting_Click", null, EventArgs.Empty);
            string[] calls = Calls();
            int i = Array.IndexOf(calls, "Print_PaperMotorMove " + (int)PaperEnumMoveCommand.paper_reset);
            Assert.True(i > 0);
            Assert.Equal(new[] { "Print_PaperMotorMove " + (int)PaperEnumMoveCommand.paper_up, "Print_PaperMotorMove " + (int)PaperEnumMoveCommand.paper_stop,
                "Print_HeadStatusCheck 0", "Print_HeadStatusClear 0", "Print_AutoCaiZhi" }, calls.Skip(i + 1).Where(c => !c.Contains(" -> ")).Take(5));
            Call(form, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.M | Keys.Control | Keys.Alt));
            Assert.True(GlobalVar.simulateTest);
            // A print that starts while the feed button is held: the release still stops the motor
            Call(form, "btn_PaperFeed_MouseDown", null, null);
            form.GetType().GetField("DevicePrintEnable", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 1);
            Assert.Equal(new[] { GlobalVar.m_EString5 }, DialogTests.Answering(() => Call(form, "btn_PaperFeed_MouseUp", null, null)));
            Assert.Equal("Print_PaperMotorMove " + (int)PaperEnumMoveCommand.paper_stop, Calls().Last(c => !c.Contains(" -> ")));
        }
    }
}
