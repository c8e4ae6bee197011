/*
 * Keeps the print queue in step with the watched folders, and drives the file preview and the
 * toolbar buttons. The watcher handlers for the hand and auto folders add, rename and remove
 * entries in GlobalVar.FileInfoList and the matching rows of DataGridView_FileList. The list and
 * grid are treated as index-aligned, are changed under MyCommonClass.listlocker on the UI thread,
 * and are renumbered afterwards. Hand entries are inserted after as many rows as there are auto
 * entries. Files created in the merge folder are only collected into m_ListMergeFile; the
 * CheckMergeFileFun loop later merges them into one .plt in the hand folder and moves the sources
 * away. ShowPrintDataInfo renders the selected row's file and writes its size back to the list and
 * grid, and the paginate toggle re-runs it using the points an earlier read left behind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace PrintManager
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : Form
    {
        #region ///////// 字段及按钮事件

        /// <summary>
        /// 文件系统变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //20150320修改，修改文件，队列排序不与修改时间相对应
        public void FileSystemWatcher_Renamed(object sender, System.IO.RenamedEventArgs e)
        {
            // Watcher events arrive on a thread-pool thread. The wait for an occupied file runs
            // there; all grid and list work is marshalled onto the UI thread with Invoke, which
            // also blocks the watcher thread until the handler finishes.
            FileSystemWatcher fs = sender as FileSystemWatcher;
            // Handles a rename in either print folder in one of two ways. If the old path is
            // already queued, only that entry's path and time change. Otherwise the new name is
            // treated as a newly arrived file: the handler waits until the file is free and then
            // inserts it into the queue in time order.
            string filePath = Path.Combine(fs.Path, e.Name);
            LogManager.LogMessage("FileChange", "修改文件：" + filePath);
            // Looked up by exact full-path string on the watcher thread, outside the list lock;
            // this index alone decides which branch runs inside Invoke below.
            int index = GlobalVar.FileInfoList.FindIndex(a => a.FileName == e.OldFullPath);
            if (index < 0)
            {
                bool result = false;
                DirectoryInfo folder = new DirectoryInfo(fs.Path);
                FileInfo[] files = folder.GetFiles();
                // Takes the first file, in GetFiles order, whose name without extension equals the
                // new name's, so the queued path may carry a different extension than e.Name. With
                // job.plt and job.tmp both present, whichever GetFiles lists first is used.
                for (int i = 0; i < files.Length; i++)//获取另存为格式
                {
                    if (Path.GetFileNameWithoutExtension(files[i].Name) == Path.GetFileNameWithoutExtension(e.Name))
                    {
                        filePath = files[i].FullName;
                        result = true;
                        break;
                    }
                }
                // No file with that base name is left in the folder, so nothing is queued and the
                // grid is not touched.
                if (!result)
                {
                    LogManager.LogMessage("FileChange", "没有找到文件:" + filePath);
                    return;
                }
                int j = 0;
                // The new file is not queued while another process still holds it; this polls
                // once a second and gives up after about 500 seconds.
                while (PLTAnalysisClass.IsOccupiedNew(filePath))
                {
                    System.Threading.Thread.Sleep(1000);
                    j++;//2014年8月15号修改，修改到超过500，则退出的程序
                    if (j > 500)
                    {
                        break;
                    }
                }
                // j counts the one-second sleeps, so 0 means the file was free at once, and 501
                // means the wait ran out.
                LogManager.LogMessage("FileChange", "WaitTime：" + j + "s");
                if (j > 500)
                {
                    LogManager.LogMessage("FileChange", "获取文件等待超时:" + filePath);
                    return;
                }
            }
            this.Invoke(new EventHandler((object _sender, EventArgs _e) =>
            {
                // A path that was not queued becomes a new entry with waiting status, a 0/1 count,
                // a 0mm start and a zero-progress image.
                if (index < 0)
                {
                    FileInfolClass tempClass = new FileInfolClass();
                    // Only an exact string match with the auto folder gives AutoFileName; every
                    // other watcher path is marked as hand.
                    tempClass.FileFrom = fs.Path == SystemParam.m_strAutoPrintDire ? MyCommonClass.AutoFileName : MyCommonClass.HandFileName;
                    tempClass.FileStatus = GlobalVar.m_EString4;
                    tempClass.FileNumAndNumCount = "0" + "/" + "1";
                    tempClass.Beginplace = "0mm";
                    tempClass.FileIndex = 0;
                    // The write time is read again here on the UI thread, and this is the value
                    // later entries are compared against.
                    tempClass.FileModifyTime = File.GetLastWriteTime(filePath);
                    tempClass.PressImgRatio = MyCommonClass.CreatProgessImage(0);
                    tempClass.FileName = filePath; //必须置后，FileSystemWatcher_Created 会判断前面任务 是否相同 所以FileName置后
                    tempClass.FileWidthAndHeight = "0x0";
                    if (fs.Path == SystemParam.m_strAutoPrintDire)                                    //自动打印 目录
                    {
                        // A return here leaves only the delegate, so a duplicate path also skips
                        // the renumbering at the end.
                        if (GlobalVar.FileInfoList.Find(a => a.FileName == tempClass.FileName) != null)
                        {
                            LogManager.LogMessage("FileChange", "自动目录：return:" + tempClass.FileName);
                            return;
                        }
                        // The ordering pass looks only at entries whose FileFrom equals
                        // GlobalVar.m_EString68.
                        List<FileInfolClass> templist = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == GlobalVar.m_EString68);
                        int showRow = 0;
                        // showRow ends one past the last listed entry whose time is not later than
                        // the new file's. The loop never breaks, so the last match wins. Times 10,
                        // 20, 30 and a new 25 give showRow 2, which places the file between 20 and
                        // 30.
                        for (int k = 0; k < templist.Count(); k++)//按时间对自动排序
                        {
                            if (File.GetLastWriteTime(filePath) >= templist[k].FileModifyTime)
                            {
                                showRow = k + 1;
                            }
                        }
                        lock (MyCommonClass.listlocker)
                        {
                            // If the slot is at or past the grid's end, the row is appended and
                            // the entry is added to the end of the list. Otherwise both get an
                            // insert at the same index, which keeps them aligned.
                            if (showRow >= this.DataGridView_FileList.Rows.Count)
                            {
                                int t1 = this.DataGridView_FileList.Rows.Add();
                                // Column 0 holds the display position; it is overwritten for every
                                // row once the insert is done.
                                this.DataGridView_FileList.Rows[t1].Cells[0].Value = showRow;
                                this.DataGridView_FileList.Rows[t1].Cells[1].Value = tempClass.FileStatus;
                                this.DataGridView_FileList.Rows[t1].Cells[2].Value =tempClass.FileFrom;
                                this.DataGridView_FileList.Rows[t1].Cells[3].Value =tempClass.FileWidthAndHeight;
                                this.DataGridView_FileList.Rows[t1].Cells[4].Value = tempClass.FileNumAndNumCount;
                                this.DataGridView_FileList.Rows[t1].Cells[5].Value = tempClass.Beginplace;
                                this.DataGridView_FileList.Rows[t1].Cells[6].Value =tempClass.Endplace;
                                this.DataGridView_FileList.Rows[t1].Cells[7].Value = tempClass.FileModifyTime;
                                this.DataGridView_FileList.Rows[t1].Cells[8].Value = tempClass.PressImgRatio;
                                this.DataGridView_FileList.Rows[t1].Cells[9].Value =tempClass.FileName;


                                GlobalVar.FileInfoList.Add(tempClass);
                                LogManager.LogMessage("FileChange", "自动目录：add:" + tempClass.FileName);
                                LogManager.LogMessage("FileChange", "增加文件:文件长度2：" +GlobalVar.FileInfoList.Count + "X" +this.DataGridView_FileList.Rows.Count);

                            }
                            else
                            {
                                // A blank row is inserted first, and its cells are filled
                                // afterwards through the row now sitting at showRow.
                                System.Windows.Forms.DataGridViewRow conn_DGV = new System.Windows.Forms.DataGridViewRow();
                                this.DataGridView_FileList.Rows.Insert(showRow, conn_DGV);

                                System.Windows.Forms.DataGridViewRow row = this.DataGridView_FileList.Rows[showRow];
                                row.Cells[0].Value = showRow;
                                row.Cells[1].Value = tempClass.FileStatus;
                                row.Cells[2].Value = tempClass.FileFrom;
                                row.Cells[3].Value = tempClass.FileWidthAndHeight;
                                row.Cells[4].Value = tempClass.FileNumAndNumCount;
                                row.Cells[5].Value = tempClass.Beginplace;
                                row.Cells[6].Value = tempClass.Endplace;
                                row.Cells[7].Value = tempClass.FileModifyTime;
                                row.Cells[8].Value = tempClass.PressImgRatio;
                                row.Cells[9].Value = tempClass.FileName;
                                // The list insert uses the same index as the grid insert, so grid
                                // row i keeps describing FileInfoList[i].
                                GlobalVar.FileInfoList.Insert(showRow, tempClass);
                                LogManager.LogMessage("FileChange", "自动目录：insert:" + tempClass.FileName);
                                LogManager.LogMessage("FileChange", "增加文件:文件长度2：" +GlobalVar.FileInfoList.Count + "X" +this.DataGridView_FileList.Rows.Count);


                            }
                        }

                    }
                    else if (fs.Path == SystemParam.m_strHandPrintDire)                //手动打印 目录
                    {
                        if (GlobalVar.FileInfoList.Find(a => a.FileName == tempClass.FileName) != null)
                        {
                            LogManager.LogMessage("FileChange", "手动目录：return:" + tempClass.FileName);
                            return;
                        }
                        // Hand entries are ordered among themselves, then offset by the number of
                        // auto entries so that they land after that many rows.
                        List<FileInfolClass> templist2 = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.HandFileName);
                        List<FileInfolClass> templist1=GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName);
                        int showRow = 0;
                        // Here the test is reversed: showRow ends one past the last hand entry
                        // whose time is not earlier than the new file's. Hand times 30, 20, 10 and
                        // a new 25 give showRow 1; with 5 auto entries the row goes to position 6.
                        for (int k = 0; k < templist2.Count(); k++)
                        {
                            if (File.GetLastWriteTime(filePath) <= templist2[k].FileModifyTime)
                            {
                                showRow = k + 1;
                            }
                        }
                        lock (MyCommonClass.listlocker)
                        {
                            // This is the same append-or-insert split as the auto branch, but
                            // measured against the offset position.
                            if (showRow + templist1.Count() >= this.DataGridView_FileList.Rows.Count)
                            {
                                int t1 = this.DataGridView_FileList.Rows.Add();
                                this.DataGridView_FileList.Rows[t1].Cells[0].Value = showRow + templist1.Count();
                                this.DataGridView_FileList.Rows[t1].Cells[1].Value = tempClass.FileStatus;
                                this.DataGridView_FileList.Rows[t1].Cells[2].Value = tempClass.FileFrom;
                                this.DataGridView_FileList.Rows[t1].Cells[3].Value = tempClass.FileWidthAndHeight;
                                this.DataGridView_FileList.Rows[t1].Cells[4].Value = tempClass.FileNumAndNumCount;
                                this.DataGridView_FileList.Rows[t1].Cells[5].Value = tempClass.Beginplace;
                                this.DataGridView_FileList.Rows[t1].Cells[6].Value = tempClass.Endplace;
                                this.DataGridView_FileList.Rows[t1].Cells[7].Value = tempClass.FileModifyTime;
                                this.DataGridView_FileList.Rows[t1].Cells[8].Value = tempClass.PressImgRatio;
                                this.DataGridView_FileList.Rows[t1].Cells[9].Value = tempClass.FileName;
                                GlobalVar.FileInfoList.Add(tempClass);
                                LogManager.LogMessage("FileChange", "手动目录：add:" + tempClass.FileName);
                                LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + this.DataGridView_FileList.Rows.Count);

                            }
                            else
                            {
                                System.Windows.Forms.DataGridViewRow conn_DGV = new System.Windows.Forms.DataGridViewRow();
                                this.DataGridView_FileList.Rows.Insert(showRow + templist1.Count(), conn_DGV);
                                // Here the list insert comes before the cells are filled, unlike
                                // in the auto branch; both inserts still use the same index.
                                GlobalVar.FileInfoList.Insert(showRow + templist1.Count(), tempClass);

                                System.Windows.Forms.DataGridViewRow row = this.DataGridView_FileList.Rows[showRow + templist1.Count()];
                                row.Cells[0].Value = showRow + templist1.Count();
                                row.Cells[1].Value = tempClass.FileStatus;
                                row.Cells[2].Value = tempClass.FileFrom;
                                row.Cells[3].Value = tempClass.FileWidthAndHeight;
                                row.Cells[4].Value = tempClass.FileNumAndNumCount;
                                row.Cells[5].Value = tempClass.Beginplace;
                                row.Cells[6].Value = tempClass.Endplace;
                                row.Cells[7].Value = tempClass.FileModifyTime;
                                row.Cells[8].Value = tempClass.PressImgRatio;
                                row.Cells[9].Value = tempClass.FileName;
                                LogManager.LogMessage("FileChange", "手动目录：insert:" + tempClass.FileName);
                                LogManager.LogMessage("FileChange", "增加文件:文件长度1：" + GlobalVar.FileInfoList.Count + "X" + this.DataGridView_FileList.Rows.Count);
                            
                            }
                        }
                    }
                    // Forces the grid's row count to the list count, trimming or adding rows, then
                    // renumbers column 0 from 0 upward. This replaces the showRow values written
                    // above.
                    if (GlobalVar.FileInfoList.Count > 0)
                    {
                        lock (MyCommonClass.listlocker)
                        {
                            this.DataGridView_FileList.RowCount = GlobalVar.FileInfoList.Count;
                            for (int i = 0; i < this.DataGridView_FileList.RowCount; i++)
                            {
                                this.DataGridView_FileList.Rows[i].Cells[0].Value =i;
                            }
                        }
                    }
                }
                else if(fs.Path==SystemParam.m_strAutoPrintDire)                //自动打印目录
                {
                    // Renames an auto file that is already queued. The entry is looked up again
                    // under the lock, this time also requiring FileFrom to be AutoFileName,
                    // because rows may have moved since the lookup made outside Invoke.
                    lock (MyCommonClass.listlocker)//2014年8月15号修改 防止使用改过程中添加或删除一个
                    {

                        int index1 = GlobalVar.FileInfoList.FindIndex(a => a.FileFrom == MyCommonClass.AutoFileName && a.FileName == e.OldFullPath);
                        if (index1 != -1)
                        {
                            // Only the path and the modify time change; the row keeps its position
                            // even if the new time would sort it elsewhere.
                            GlobalVar.FileInfoList[index1].FileName = e.FullPath;
                            DateTime fileModifyTime = File.GetLastWriteTime(e.FullPath);
                            // Grid row index1 is taken to match list entry index1.
                            if (GlobalVar.FileInfoList.Count > 0)
                            {
                                this.DataGridView_FileList.Rows[index1].Cells[9].Value = e.FullPath;
                                this.DataGridView_FileList.Rows[index1].Cells[7].Value = fileModifyTime;
                            }
                        }
                    }

                }
                else if (fs.Path == SystemParam.m_strHandPrintDire)                 //手动打印目录
                {
                    // Applies the same in-place update to a queued hand file, matching on
                    // HandFileName.
                    lock (MyCommonClass.listlocker)
                    {
                        int index1 = GlobalVar.FileInfoList.FindIndex(a => a.FileFrom == MyCommonClass.HandFileName && a.FileName == e.OldFullPath);
                        if (index1 != -1)
                        {
                            GlobalVar.FileInfoList[index1].FileName = e.FullPath;
                            DateTime fileModifyTime = File.GetLastWriteTime(e.FullPath);
                            if (GlobalVar.FileInfoList.Count > 0)
                            {
                                this.DataGridView_FileList.Rows[index1].Cells[9].Value = e.FullPath;
                                this.DataGridView_FileList.Rows[index1].Cells[7].Value = fileModifyTime;
                            }
                        }
                    }
                }
            }
            ));
        }

        /// <summary>
        /// Runs on the watcher thread and holds listlocker for the whole handler, so it waits while
        /// a UI-side list change is in progress.
        /// </summary>
        public void MergeFileSystemWatcher_Created(object sender, System.IO.FileSystemEventArgs e)
        {
            lock (MyCommonClass.listlocker)//2014 8.08添加同样当线程使用时文件的路径不会被改变
            {
                FileSystemWatcher fs = sender as FileSystemWatcher;
                string filePath = Path.Combine(fs.Path, e.Name);

                //驼峰章节：1.1扩展文件过滤
                string fileType = SystemParam.m_strFileType;
                // A file passes if any ;-separated pattern is *.* or equals * plus the file's
                // extension, compared in upper case. With "*.plt;*.hpgl", a.PLT matches through
                // *.PLT, while a.txt returns here.
                List<string> typeExtensions = fileType.Split(';').ToList();
                //遍历所有文件类型
                if (typeExtensions.FindIndex(a => a.ToUpper() == "*.*") == -1 && //选择了所有类型
                    typeExtensions.Find(a => a.ToUpper() == "*" + Path.GetExtension(filePath).ToUpper()) == null) //符合类型
                {
                    return;
                }
                // The entry is built like a hand-folder entry, but it goes only into
                // m_ListMergeFile, never into the print queue or the grid.
                FileInfolClass tempClass = new FileInfolClass();
                tempClass.FileFrom =MyCommonClass.HandFileName;
                tempClass.FileStatus = GlobalVar.m_EString4;
                tempClass.FileNumAndNumCount = "0" + "/" + "1";
                tempClass.Beginplace = "0mm";
                tempClass.FileIndex = 0;
                tempClass.FileModifyTime = File.GetLastWriteTime(filePath);
                tempClass.PressImgRatio = MyCommonClass.CreatProgessImage(0);
                tempClass.FileName = filePath; //必须置后，FileSystemWatcher_Created 会判断前面任务 是否相同 所以FileName置后
                tempClass.FileWidthAndHeight = "0x0";

                // Only the merge folder's watcher contributes; an event from any other watcher
                // that reaches this handler builds the entry and then drops it.
                if (fs.Path == SystemParam.m_strMergePrintDire)          //拼接打印 目录
                {
                    m_ListMergeFile.Add(tempClass);
                    // Setting the flag starts CheckMergeFileFun's timed pass; each new merge file
                    // sets it again.
                    m_bMergeCheckFlag = true;//表示拼接的文件有在添加

                }
            }
         
        }

        /// <summary>
        /// 检查拼接文件函数
        /// </summary>
        private void CheckMergeFileFun()
        {
            // Background loop that runs until m_bAutoPrintThreadStop is set. While idle it checks
            // every 10 seconds; after a merge-folder file has arrived it waits 5 seconds before
            // acting.
            while (!m_bAutoPrintThreadStop)
            {
                if (m_bMergeCheckFlag)
                {
                    Thread.Sleep(5000);
                    m_bMergeCheckFlag = false;
                    // While m_bMergeCheckCount is 50 or less, a pass only counts up. Nothing in
                    // this method resets the counter, so once it passes 50 every flagged pass
                    // merges whatever m_ListMergeFile holds.
                    if (m_bMergeCheckCount <= 50)
                    {
                        m_bMergeCheckCount++;//自动结束拼接模式计数
                    }
                    else
                    {
                        // The output goes to the hand folder, named from GlobalVar.m_EString42,
                        // the first and last collected names and the count. Collecting A.plt,
                        // B.plt and C.plt gives the m_EString42 prefix followed by A_C3.plt.
                        string fileerloadpath = Path.Combine(SystemParam.m_strHandPrintDire, GlobalVar.m_EString42 + Path.GetFileNameWithoutExtension(m_ListMergeFile[0].FileName) + "_" + Path.GetFileNameWithoutExtension(m_ListMergeFile[m_ListMergeFile.Count - 1].FileName)  + m_ListMergeFile.Count().ToString() + ".plt");
                        // MergePltFile receives the files in the order
                        // MergeFileSystemWatcher_Created added them.
                        HPGLReaderDemo.MergePltFile(m_ListMergeFile, fileerloadpath);
                        // Source files are parked in a MergeFile subfolder of the merge folder,
                        // which is created on first use.
                        if (!Directory.Exists(Path.Combine(SystemParam.m_strMergePrintDire, "MergeFile")))
                        {
                            Directory.CreateDirectory(Path.Combine(SystemParam.m_strMergePrintDire, "MergeFile"));
                        }
                        // A source whose name already exists in MergeFile is deleted instead of
                        // moved. Any failure on one file is swallowed and the loop goes on, so a
                        // file that could not be moved or deleted stays in the merge folder.
                        for (int i = 0; i < m_ListMergeFile.Count; i++)//2014年8月15号修改，如果媒体文件夹中有这个文件，则不移动
                        {
                            try
                            {
                                if (File.Exists(Path.Combine(SystemParam.m_strMergePrintDire, "MergeFile", Path.GetFileName(m_ListMergeFile[i].FileName))))
                                {
                                    File.Delete(m_ListMergeFile[i].FileName);
                                }
                                else
                                {
                                    File.Move(m_ListMergeFile[i].FileName, Path.Combine(SystemParam.m_strMergePrintDire, "MergeFile", Path.GetFileName(m_ListMergeFile[i].FileName)));
                                }
                               
                            }
                            catch (Exception)
                            {
                            }

                        }
                        // The list is emptied only after the merge and the moves, so the next
                        // batch builds a fresh output name from its own first and last files.
                        m_ListMergeFile.Clear();
                        /*****处理完之后要清空集合*********/
                        m_bMergeCheckFlag = false;
                    }
                    // The flag is cleared again after a 100 ms pause, so only a file created after
                    // this point triggers the next pass.
                    Thread.Sleep(100);
                    m_bMergeCheckFlag = false;
                }
                else
                {
                    // Idle wait; a newly arrived merge file can sit for up to 10 seconds before
                    // its 5-second pass starts.
                    Thread.Sleep(10000);
                }
            }
        }

        /// <summary>
        /// 文件系统变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FileSystemWatcher_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            // Only deletions in the hand or auto folders touch the queue. The list entry and the
            // grid row are removed at the same index on the UI thread.
            FileSystemWatcher fs = sender as FileSystemWatcher;
            string filePath = Path.Combine(fs.Path, e.Name);
            if (fs.Path == SystemParam.m_strHandPrintDire || fs.Path == SystemParam.m_strAutoPrintDire)
            {
                this.Invoke(new EventHandler((object _sender, EventArgs _e) =>
                {
                    lock (MyCommonClass.listlocker)
                    {
                        // The entry is matched by the full path built from the watcher folder and
                        // e.Name, compared exactly.
                        if (GlobalVar.FileInfoList.Find(a => a.FileName == filePath) != null)
                        {
                            int index = GlobalVar.FileInfoList.FindIndex(a => a.FileName == filePath);
                            LogManager.LogMessage("FileChange", "删除文件:文件长度：" +GlobalVar.FileInfoList.Count + "X" +this.DataGridView_FileList.Rows.Count);
                            LogManager.LogMessage("FileChange", "删除文件:" + index + ":" +GlobalVar.FileInfoList[index].FileName);

                            // Each removal has its own count check, so a grid shorter than the
                            // list does not throw; the resync below then brings the row count back
                            // in line with the list.
                            if (GlobalVar.FileInfoList.Count > index)
                            {
                                GlobalVar.FileInfoList.RemoveAt(index);
                                LogManager.LogMessage("FileChange", "文本删除:" + index);

                            }
                            if (this.DataGridView_FileList.Rows.Count > index)
                            {
                                this.DataGridView_FileList.Rows.RemoveAt(index);
                                LogManager.LogMessage("FileChange", "界面删除:" + index);
                            }

                        }
                        // With an empty list, the grid is left as it is after the removals.
                        if (GlobalVar.FileInfoList.Count > 0)
                        {
                            this.DataGridView_FileList.RowCount = GlobalVar.FileInfoList.Count;
                            for (int i = 0; i < this.DataGridView_FileList.RowCount; i++)
                            {
                                this.DataGridView_FileList.Rows[i].Cells[0].Value =i;
                            }
                        }
                    }

                }
                ));
            }
            // Set for every delete event this handler receives, including events from other
            // folders.
            m_bDeleteFileRun = true;
        }
        #endregion

        #region  按钮事件

        #endregion

        #region  ////////// 复位到上一开始文件的显示，解决预览文件后任务不能再次打印问题

        /// <summary>
        /// Renders the selected row's file for preview and writes its measured size into the queue
        /// entry and the grid. It returns 1 when the reader produced a result and 0 otherwise,
        /// including when no row is selected. isShowPaginate chooses the cut lines over the
        /// original lines. isPLTRorateShow uses ShowHPGLPointTemp and ShowVariationRate as an
        /// earlier PLTReaderShow call left them, since that call fills them by ref.
        /// </summary>
        int ShowPrintDataInfo(bool isShowPaginate, bool isPLTRorateShow = false)
        {
            // Line display is on only for the unpaginated view.
            if (isShowPaginate)//按照一定比例切割好的文件
            {
                GlobalVar.ShowLineStatus = false;//取消行显示
            }
            else//原始文件
            {
                GlobalVar.ShowLineStatus = true;//行显示
            }
            GlobalVar.MachinePrintProportion = 0;
            ResustPLTDataShow tempvalue = null;
            // Invoke is synchronous, so tempvalue is already set when the return value is chosen
            // below; when called from the UI thread, the delegate runs inline.
            this.Invoke(new EventHandler((object _sender, EventArgs _e) =>
            {
                lock (MyCommonClass.listlocker)
                {
                    if (this.DataGridView_FileList != null && DataGridView_FileList.RowCount > 0)
                    {
                        // A selection past the last row is clamped to it. With no selection (-1)
                        // the delegate leaves with tempvalue still null, so the method returns 0.
                        int index = GetSelectRowIndex();
                        if (index >= DataGridView_FileList.RowCount)
                        {
                            index = DataGridView_FileList.RowCount-1;
                        }
                        if (index == -1)
                        {
                            return;
                        }
                        DataGridView_FileList.Rows[index].Selected = true;
                        m_sFilePathTmp = DataGridView_FileList.Rows[index].Cells["Column_FileName"].Value.ToString();
                        // The file is found by path, but its size is written to
                        // FileInfoList[index] by grid position, which relies on the grid and the
                        // list being aligned.
                        FileInfolClass tempfile = GlobalVar.FileInfoList.Find(p => p.FileName == m_sFilePathTmp);
                        if (isPLTRorateShow)
                        {
                            tempvalue = HPGLReaderDemo.PLTRorateShow(ShowHPGLPointTemp, ShowVariationRate, tempfile);//实际文件在内存中显示
                        }
                        else
                        {
                            tempvalue = HPGLReaderDemo.PLTReaderShow(tempfile,ref ShowHPGLPointTemp,ref ShowVariationRate, isShowPaginate, true);//实际文件在内存中显示
                        }

                        lock (GlobalVar.FileInfoList)
                        {
                            if (tempvalue == null)
                            {
                                // A failed read marks the size as error and resets both the start
                                // and end places to 0mm.
                                GlobalVar.FileInfoList[index].FileWidthAndHeight = "error";
                                this.DataGridView_FileList.Rows[index].Cells["Column_Size"].Value =GlobalVar.FileInfoList[index].FileWidthAndHeight;
                                this.DataGridView_FileList.Rows[index].Cells["Column_BeginPlace"].Value = "0mm";
                                this.DataGridView_FileList.Rows[index].Cells["Column_EndPlace"].Value = "0mm";
                            }
                            else
                            {
                                //20150117200轴会影响单批次宽度                                
                                GlobalVar.FileInfoList[index].FileWidthAndHeight = tempvalue.RealWidth.ToString() + "x" + tempvalue.RealHeight.ToString();
                                // Width and height are stored crosswise: the global print width
                                // takes RealHeight and the print height takes RealWidth, while the
                                // end place shows RealWidth in mm. A 1200x800 result sets
                                // PrintFileWidth to 800, PrintFileHeight to 1200 and the end place
                                // to 1200mm.
                                GlobalVar.PrintFileWidth = tempvalue.RealHeight;
                                GlobalVar.PrintFileHeight = tempvalue.RealWidth;

                                this.DataGridView_FileList.Rows[index].Cells["Column_Size"].Value = GlobalVar.FileInfoList[index].FileWidthAndHeight;
                                this.DataGridView_FileList.Rows[index].Cells["Column_BeginPlace"].Value ="0mm";
                                this.DataGridView_FileList.Rows[index].Cells["Column_EndPlace"].Value = (tempvalue.RealWidth).ToString() + "mm";
                            }
                        }

                        // 设置预览背景图片
                        if (tempvalue != null && tempfile != null)
                        {
                            // The preview background follows the mode, SubLines when paginated and
                            // OriLines otherwise, and then frmImageShow.FullShowF is called; both
                            // steps are skipped when either the result or the entry is missing.
                            if (isShowPaginate)
                            {
                                frmImageShow.SetHPGLImage(tempvalue.SubLines);
                            }
                            else
                            {
                                frmImageShow.SetHPGLImage(tempvalue.OriLines);
                            }
                            frmImageShow.FullShowF();
                        }
                    }
                }
            }));
            if (tempvalue != null)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region  ////////// 显示设置

        /// <summary>
        /// 设置比例尺开始位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SetBeginLine_Click(object sender, EventArgs e)
        {
            // Begin and end marking are mutually exclusive toggles. Pressing one flips it and
            // forces the other off, and the shadow colour marks whichever is active.
            GlobalVar.SetBeginLineStatus = !GlobalVar.SetBeginLineStatus;
            GlobalVar.SetEndLineStatus = false;
            if (GlobalVar.SetBeginLineStatus)
            {
                button_SetBeginLine.BackColor = SystemColors.ButtonShadow;
            }
            else
            {
                button_SetBeginLine.BackColor = SystemColors.ControlLight;
            }

            if (GlobalVar.SetEndLineStatus)
            {
                button_SetEndLine.BackColor = SystemColors.ButtonShadow;
            }
            else
            {
                button_SetEndLine.BackColor = SystemColors.ControlLight;
            }
        }
        /// <summary>
        /// 设置比例尺结束位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SetEndLine_Click(object sender, EventArgs e)
        {
            // Mirrors the begin-line handler with the roles swapped: the end flag toggles and the
            // begin flag is forced off.
            GlobalVar.SetEndLineStatus = !GlobalVar.SetEndLineStatus;
            GlobalVar.SetBeginLineStatus = false;
            if (GlobalVar.SetEndLineStatus)
            {
                button_SetEndLine.BackColor = SystemColors.ButtonShadow;
            }
            else
            {
                button_SetEndLine.BackColor = SystemColors.ControlLight;
            }

            if (GlobalVar.SetBeginLineStatus)
            {
                button_SetBeginLine.BackColor = SystemColors.ButtonShadow;
            }
            else
            {
                button_SetBeginLine.BackColor = SystemColors.ControlLight;
            }
        }

        private void btn_PaperWithdrawal_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 预览按钮
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+M flips GlobalVar.simulateTest on each press; Ctrl+Alt+W and every other
            // key do nothing.
            if (e.Control && e.Alt )
            {
                switch (e.KeyCode)
                {
                    case Keys.M:
                        GlobalVar.simulateTest = !GlobalVar.simulateTest;
                        break;
                    case Keys.W:
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region  ///////// 工具菜单下拉菜单

        private void toolStripButton_SetIP_Click(object sender, EventArgs e)
        {
            // The IP dialog is refused with GlobalVar.m_EString5 while DevicePrintEnable is 1.
            // Otherwise it opens modally, and this handler waits until it closes.
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            Form_SetIP IPSet = new Form_SetIP();
            IPSet.ShowDialog();
        }
        /// <summary>
        /// 功能区–>手动测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_ReportInfo_Click(object sender, EventArgs e)
        {
          
        }


        #region
        protected override void WndProc(ref   System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                Int64 wParam = m.WParam.ToInt64();
                if (m.Msg == 20)
                {
                    return;
                }
            }
            // Every message that does not take the early return reaches base.WndProc, so normal
            // form handling stays in place.
            base.WndProc(ref m);
        }
        #endregion


        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same DevicePrintEnable guard as the IP dialog: the LoadDll head-status
                // clear runs only when DevicePrintEnable is not 1, and any exception is shown in
                // full in a message box.
                if (DevicePrintEnable == 1)
                {
                    MessageBox.Show(GlobalVar.m_EString5);
                    return;
                }
                LoadDll.Print_HeadStatusClear(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// 切割线开关函数按下切割线，变为取消切割线功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_ShowPaginate_Click(object sender, EventArgs e)//分页显示开关
        {
            // The click needs a non-empty grid, points already loaded in ShowHPGLPointTemp, and a
            // selected row; without all three it does nothing.
            if (DataGridView_FileList == null || DataGridView_FileList.RowCount <= 0)
            {
                return;
            }
            if (ShowHPGLPointTemp.Count <= 0 || GetSelectRowIndex() == -1)
            {
                return;
            }
            // IsbuttontoolStripButton_ShowPaginate holds the current mode. Turning pagination on
            // hides the ratio line, disables and resets both begin/end buttons, marks the selected
            // entry IsPaginate, and redraws paginated from the loaded points. Turning it off
            // re-enables the buttons, clears IsPaginate and redraws the original lines.
            if (!IsbuttontoolStripButton_ShowPaginate)
            {
                GlobalVar.ShowRatioLine = false;                //不显示比例尺
                button_SetBeginLine.Enabled = false;            //设置比例尺2个按键不可使用
                button_SetEndLine.Enabled = false;  
                GlobalVar.SetBeginLineStatus = false;
                GlobalVar.SetEndLineStatus = false;
                button_SetBeginLine.BackColor = SystemColors.ControlLight;
                button_SetEndLine.BackColor = SystemColors.ControlLight;
                GlobalVar.ShowLineStatus = false;                   //设置不显示分页线
                int conn_nselect1 = GetSelectRowIndex();
                // FileInfoList is indexed by grid position here, so this also relies on the grid
                // and the list being aligned.
                GlobalVar.FileInfoList[conn_nselect1].IsPaginate = true;    //分页显示开关
                // Image 9 marks the paginated state and image 8 the normal one, with the button
                // text switched to match.
                toolStripButton_ShowPaginate.Image = imageList2.Images[9];
                this.IsbuttontoolStripButton_ShowPaginate = true;
                toolStripButton_ShowPaginate.Text = GlobalVar.m_EString7;
                ShowPrintDataInfo(true, true);   
            }
            else
            {
                GlobalVar.ShowRatioLine = true;                 //显示比例尺
                button_SetBeginLine.Enabled = true;             //设置比例尺2个按键可使用
                button_SetEndLine.Enabled = true;  
                GlobalVar.SetBeginLineStatus = false;
                GlobalVar.SetEndLineStatus = false;
                button_SetBeginLine.BackColor = SystemColors.ControlLight;
                button_SetEndLine.BackColor = SystemColors.ControlLight;
                GlobalVar.ShowLineStatus = true;                //显示分页线

                int conn_nselect2 = GetSelectRowIndex();
                GlobalVar.FileInfoList[conn_nselect2].IsPaginate = false;   //分页显示开关

                toolStripButton_ShowPaginate.Image = imageList2.Images[8];
                IsbuttontoolStripButton_ShowPaginate = false;
                toolStripButton_ShowPaginate.Text = GlobalVar.m_EString8;
                ShowPrintDataInfo(false, true);       //文档
            }
        }
        #endregion


        /// <summary>
        /// 测试软件
        /// 20150606，调入即为打印状态，+调试代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_TestPaginate_Click(object sender, EventArgs e)
        {
            // Two guards show the same message: DevicePrintEnable or IsPrintIn at 1 blocks a new
            // run.
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            if (IsPrintIn == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            // PrintShiHui runs on its own thread so the click returns at once; as a background
            // thread, it does not keep the process alive once the last foreground thread ends.
            Thread tast = new Thread(new ThreadStart(PrintShiHui));
            tast.IsBackground = true;//令该线程为后台线程
            tast.Start();

        }
    }
}
