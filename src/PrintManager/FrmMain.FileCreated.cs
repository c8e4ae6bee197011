/*
 * Turns a file-created event from either of two watched print folders into a queued print entry.
 * The entry is kept in step in GlobalVar.FileInfoList and the DataGridView_FileList grid. Both
 * handlers resolve the created name to a file in the watched folder. They then poll
 * PLTAnalysisClass.IsOccupiedNew once a second until it reports the file free or the wait runs
 * out, and hand all list and grid changes to the UI thread with Invoke. The entry's place comes
 * from last-write times: auto-folder files are placed among auto entries, and hand-folder files
 * among hand entries offset by the auto count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PrintManager
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Handles a watcher Created event. The wait for an occupied file runs on the watcher's
        /// thread, up to about 501 seconds; only the queue and grid work runs on the UI thread
        /// through Invoke.
        /// </summary>
        public void FileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            //文件创建
            FileSystemWatcher temp = sender as FileSystemWatcher;
            // temp is null, and this line throws, if the event comes from anything other than a
            // FileSystemWatcher. The combined path is only a first guess: the folder scan inside
            // Invoke may replace it with a file whose extension differs.
            string fileFullName = Path.Combine(temp.Path, e.Name);
            LogManager.LogMessage("FileChange", "添加文件：" + fileFullName);
            //阻塞至文件解析完毕
            int waitTime = 0;
            // The wait checks the path built from e.Name, before the folder scan has resolved the
            // real file. Each pass sleeps one second, and the counter passing 500 is the only way
            // out other than the file becoming free.
            while (PLTAnalysisClass.IsOccupiedNew(fileFullName))
            {
                Thread.Sleep(1000);
                waitTime++;
                if (waitTime > 500)
                {
                    //等超时500s获取不到文件直接退出   
                    break;
                }
            }
            LogManager.LogMessage("FileChange", "WaitTime：" + waitTime + "s");

            // Tells the two loop exits apart: waitTime is at most 500 when the file was freed, and
            // exactly 501 after the break. On timeout nothing is queued and no retry is made here.
            if (waitTime > 500)
            {
                LogManager.LogMessage("FileChange", "获取文件等待超时:" + fileFullName);
                return;
            }
            // Invoke blocks this watcher thread until the delegate has run on the UI thread, so
            // the grid is touched only there. Each return inside the delegate leaves only the
            // delegate, which also skips the renumbering at its end.
            this.Invoke(new EventHandler(delegate
            {
                bool isFileFind = false;
                DirectoryInfo dir = new DirectoryInfo(temp.Path);
                FileInfo[] files = dir.GetFiles();//获取根目录下的文件
                for (int i = 0; i < files.Length; i++)
                {
                    // Matching ignores the extension, so an event for job.tmp resolves to job.plt
                    // if that is the first match in the order GetFiles returns. From here on,
                    // fileFullName names the matched file.
                    if (Path.GetFileNameWithoutExtension(files[i].Name) == Path.GetFileNameWithoutExtension(e.Name))
                    {
                        fileFullName = files[i].FullName;
                        isFileFind = true;
                        break;
                    }
                }
                // A file whose name without extension is exactly tmp is never queued. When nothing
                // matched, the logged name is still the path combined from the event.
                if (!isFileFind || Path.GetFileNameWithoutExtension(fileFullName) == "tmp")
                {
                    LogManager.LogMessage("FileChange", "没有找到文件:" + fileFullName);
                    return;
                }
                // A new entry starts with placeholder values: count 0/1, begin 0mm, size 0x0, a
                // progress image at 0, and GlobalVar.m_EString4 as status. FileFrom compares the
                // watcher path with the auto folder by exact string equality, so any other path is
                // labelled hand.
                FileInfolClass tempClass = new FileInfolClass()
                {
                    //文件来源
                    FileFrom = temp.Path == SystemParam.m_strAutoPrintDire ? MyCommonClass.AutoFileName : MyCommonClass.HandFileName,
                    //文件状态
                    FileStatus = GlobalVar.m_EString4,
                    //文件内容个数
                    FileNumAndNumCount = "0/1",
                    Beginplace = "0mm",
                    FileIndex = 0,
                    //文件修改时间
                    FileModifyTime = File.GetLastWriteTime(fileFullName),
                    //进度图
                    PressImgRatio = MyCommonClass.CreatProgessImage(0),
                    FileName = fileFullName,
                    //文件长宽
                    FileWidthAndHeight = "0x0"
                };


                // The comparison is exact. A watcher path that matches neither configured folder
                // string falls through both branches and adds nothing, but it still reaches the
                // renumbering at the end.
                if (temp.Path == SystemParam.m_strAutoPrintDire)
                {
                    // The duplicate check runs by full path over the whole list, auto and hand
                    // entries alike, before listlocker is taken.
                    if (GlobalVar.FileInfoList.Find(a => a.FileName == tempClass.FileName) != null)
                    {
                        LogManager.LogMessage("FileChange", "自动目录：return:" + tempClass.FileName);
                        return;
                    }


                    // Only entries whose FileFrom equals MyCommonClass.AutoFileName take
                    // part in placing an auto file.
                    List<FileInfolClass> sortedFileList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName);

                    //设置位置：自动任务接着上一个自动任务进行，如［a,b,d,e,c］,c接着b文件放到列表，不考虑正在打印的文件
                    int position = 0;
                    // The loop never breaks, so position ends one past the last auto entry whose
                    // time is at or before the new file's. Times 9:00, 9:05 and 9:10 with a new
                    // file at 9:07 give 1, then 2, then stay at 2. Times 9:00, 9:10 and 9:05 give
                    // 1, 1, 3, so an unsorted list places the file after the last earlier entry.
                    // With no auto entries, position is 0, the top.
                    for (int i = 0; i < sortedFileList.Count(); i++)
                    {
                        if (File.GetLastWriteTime(fileFullName) >= sortedFileList[i].FileModifyTime)
                        {
                            position = i + 1;
                        }
                    }
                    // position counts auto entries only, yet it indexes the whole list and grid.
                    // The hand branch adds the auto count to its own index, so both branches rely
                    // on the same layout: auto entries first, then hand entries.
                    lock (MyCommonClass.listlocker)
                    {
                        // An index at or past the grid's end cannot be used for an insert, so the
                        // entry is appended to both the grid and the list instead.
                        if (position >= DataGridView_FileList.Rows.Count)
                        {
                            //当为DataGridView_FileList的最底部的情况，发生在手动任务正在打印但手动任务没打印完成的非正常情况
                            int n = 0;
                            n = DataGridView_FileList.Rows.Add();
                            // Columns 0 to 9 hold index, status, source, size, count, begin, end,
                            // write time, progress image and full path. Every add and insert block
                            // in both handlers writes this same order, so a change to the grid's
                            // columns must be made in all of them. The value set in column 0 is
                            // later overwritten by the renumbering.
                            DataGridView_FileList.Rows[n].Cells[0].Value = position;
                            DataGridView_FileList.Rows[n].Cells[1].Value = tempClass.FileStatus;
                            DataGridView_FileList.Rows[n].Cells[2].Value = tempClass.FileFrom;
                            DataGridView_FileList.Rows[n].Cells[3].Value = tempClass.FileWidthAndHeight;
                            DataGridView_FileList.Rows[n].Cells[4].Value = tempClass.FileNumAndNumCount;
                            DataGridView_FileList.Rows[n].Cells[5].Value = tempClass.Beginplace;
                            DataGridView_FileList.Rows[n].Cells[6].Value = tempClass.Endplace;
                            DataGridView_FileList.Rows[n].Cells[7].Value = tempClass.FileModifyTime;
                            DataGridView_FileList.Rows[n].Cells[8].Value = tempClass.PressImgRatio;
                            DataGridView_FileList.Rows[n].Cells[9].Value = tempClass.FileName;
                            GlobalVar.FileInfoList.Add(tempClass);
                            LogManager.LogMessage("FileChange", "自动目录：add:" + tempClass.FileName);

                            // The logged pair is the list count and the grid row count. They
                            // differ whenever the two have drifted apart.
                            LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);
                        }
                        else
                        {

                            DataGridViewRow gridRow = new DataGridViewRow();
                            // An empty row is inserted and then filled through its index. The list
                            // insert below must use the same index, or every later grid row stops
                            // matching its list entry.
                            DataGridView_FileList.Rows.Insert(position, gridRow);
                            DataGridViewRow rows = DataGridView_FileList.Rows[position];
                            rows.Cells[0].Value = position;
                            rows.Cells[1].Value = tempClass.FileStatus;
                            rows.Cells[2].Value = tempClass.FileFrom;
                            rows.Cells[3].Value = tempClass.FileWidthAndHeight;
                            rows.Cells[4].Value = tempClass.FileNumAndNumCount;
                            rows.Cells[5].Value = tempClass.Beginplace;
                            rows.Cells[6].Value = tempClass.Endplace;
                            rows.Cells[7].Value = tempClass.FileModifyTime;
                            rows.Cells[8].Value = tempClass.PressImgRatio;
                            rows.Cells[9].Value = tempClass.FileName;
                            GlobalVar.FileInfoList.Insert(position, tempClass);
                            LogManager.LogMessage("FileChange", "自动目录：insert:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);
                        }
                    }
                }
                else if (temp.Path == SystemParam.m_strHandPrintDire)
                {
                    if (GlobalVar.FileInfoList.Find(a => a.FileName == tempClass.FileName) != null)
                    {
                        LogManager.LogMessage("FileChange", "手动目录：return:" + tempClass.FileName);
                        return;
                    }
                    List<FileInfolClass> sortedHandFileList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.HandFileName);
                    List<FileInfolClass> sortedAutoFileList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName);
                    //手动任务接着上一个手动任务,接着最后一个手动任务放到列表
                    //当前手动任务放到已打印的手动任务文件的最后一个，如果没有手动任务，放到自动任务的后一个。
                    int position = 0;
                    // The comparison is reversed from the auto branch: position ends one past the
                    // last hand entry whose time is at or after the new file's. Hand times 10:00,
                    // 9:50 and 9:40 with a new file at 9:45 give 1, 2, then stay at 2. A file
                    // newer than every hand entry gets 0.
                    for (int i = 0; i < sortedHandFileList.Count(); i++)
                    {
                        if (File.GetLastWriteTime(fileFullName) <= sortedHandFileList[i].FileModifyTime)
                        {
                            position = i + 1;
                        }
                    }
                    lock (MyCommonClass.listlocker)
                    {
                        // The real index is position plus the auto count, so 3 auto entries and
                        // position 2 give index 5. When that index reaches the grid's row count,
                        // the entry is appended rather than inserted.
                        if (position + sortedAutoFileList.Count() >= DataGridView_FileList.Rows.Count)
                        {
                            //当为DataGridView_FileList的最底部的情况，发生在自动任务正在打印但自动任务没打印完成的非正常情况
                            int n = 0;
                            n = DataGridView_FileList.Rows.Add();
                            DataGridView_FileList.Rows[n].Cells[0].Value = position + sortedAutoFileList.Count();
                            DataGridView_FileList.Rows[n].Cells[1].Value = tempClass.FileStatus;
                            DataGridView_FileList.Rows[n].Cells[2].Value = tempClass.FileFrom;
                            DataGridView_FileList.Rows[n].Cells[3].Value = tempClass.FileWidthAndHeight;
                            DataGridView_FileList.Rows[n].Cells[4].Value = tempClass.FileNumAndNumCount;
                            DataGridView_FileList.Rows[n].Cells[5].Value = tempClass.Beginplace;
                            DataGridView_FileList.Rows[n].Cells[6].Value = tempClass.Endplace;
                            DataGridView_FileList.Rows[n].Cells[7].Value = tempClass.FileModifyTime;
                            DataGridView_FileList.Rows[n].Cells[8].Value = tempClass.PressImgRatio;
                            DataGridView_FileList.Rows[n].Cells[9].Value = tempClass.FileName;
                            GlobalVar.FileInfoList.Add(tempClass);
                            LogManager.LogMessage("FileChange", "手动目录：add:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);

                        }
                        else
                        {
                            DataGridViewRow gridRow = new DataGridViewRow();
                            // Here the row and the list entry are inserted before the cells are
                            // filled, unlike the auto branch. The result is the same because both
                            // inserts use the same index inside the lock.
                            DataGridView_FileList.Rows.Insert(position + sortedAutoFileList.Count(), gridRow);
                            GlobalVar.FileInfoList.Insert(position + sortedAutoFileList.Count(), tempClass);


                            DataGridViewRow rows = DataGridView_FileList.Rows[position + sortedAutoFileList.Count()];
                            rows.Cells[0].Value = position + sortedAutoFileList.Count();
                            rows.Cells[1].Value = tempClass.FileStatus;
                            rows.Cells[2].Value = tempClass.FileFrom;
                            rows.Cells[3].Value = tempClass.FileWidthAndHeight;
                            rows.Cells[4].Value = tempClass.FileNumAndNumCount;
                            rows.Cells[5].Value = tempClass.Beginplace;
                            rows.Cells[6].Value = tempClass.Endplace;
                            rows.Cells[7].Value = tempClass.FileModifyTime;
                            rows.Cells[8].Value = tempClass.PressImgRatio;
                            rows.Cells[9].Value = tempClass.FileName;
                            LogManager.LogMessage("FileChange", "手动目录：insert:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度1：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);
                        }

                    }
                }
                // This step runs after either branch, and also when the path matched neither
                // folder. Setting RowCount to the list count trims surplus grid rows from the
                // bottom or adds blank ones. Column 0 is then rewritten as 0, 1, 2 and so on, so
                // it always equals the row's index.
                if (GlobalVar.FileInfoList.Count > 0)
                {
                    lock (MyCommonClass.listlocker)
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
        /// Queues a file the same way as FileSystemWatcher_Created, but takes its input as one
        /// object, which suits a thread-start callback. obj must be a FileTest carrying the watcher
        /// in Sender and the event args in E; otherwise the as casts give null and the path lookups
        /// throw. Unlike the event handler, it resolves the file before waiting, waits on the
        /// resolved path, and does not skip names of tmp.
        /// </summary>
        public void FileSystemWatcher_CreatedThread(object obj)
        {
            FileTest temp = obj as FileTest;
            object sender = temp.Sender;
            FileSystemEventArgs e = temp.E;
            FileSystemWatcher tempSend = sender as FileSystemWatcher;
            string fileFullName = Path.Combine(tempSend.Path, e.Name);
            LogManager.LogMessage("FileChange", "添加文件：" + fileFullName);
            bool isFileFind = false;
            DirectoryInfo dir = new DirectoryInfo(tempSend.Path);
            FileInfo[] files = dir.GetFiles();//获取根目录下的文件
            // The folder is scanned on the calling thread before any wait. If no file with the
            // same name without extension exists yet, the method returns at once.
            for (int i = 0; i < files.Length; i++)
            {
                if (Path.GetFileNameWithoutExtension(files[i].Name) == Path.GetFileNameWithoutExtension(e.Name))
                {
                    fileFullName = files[i].FullName;
                    isFileFind = true;
                    break;
                }
            }
            if (!isFileFind)
            {
                LogManager.LogMessage("FileChange", "没有找到文件:" + fileFullName);
                return;
            }
            //阻塞至文件解析完毕
            int waitTime = 0;
            // The poll uses the resolved path, so a difference in extension between e.Name and the
            // real file does not affect the wait.
            while (PLTAnalysisClass.IsOccupiedNew(fileFullName))
            {
                Thread.Sleep(1000);
                waitTime++;
                if (waitTime > 500)
                {
                    //等超时500s获取不到文件直接退出
                    break;
                }
            }
            LogManager.LogMessage("FileChange", "WaitTime：" + waitTime + "s");
            // waitTime reaches 501 only through the break, so this branch is the timeout exit.
            if (waitTime > 500)
            {
                LogManager.LogMessage("FileChange", "获取文件等待超时:" + fileFullName);
                return;
            }
            this.Invoke(new EventHandler(delegate
            {
                // The entry is built on the UI thread after the wait, so its write time is read
                // only once the file is no longer reported as occupied.
                FileInfolClass tempClass = new FileInfolClass()
                {
                    //文件来源
                    FileFrom = tempSend.Path == SystemParam.m_strAutoPrintDire ? MyCommonClass.AutoFileName : MyCommonClass.HandFileName,
                    //文件状态
                    FileStatus = GlobalVar.m_EString4,
                    //文件内容个数
                    FileNumAndNumCount = "0/1",
                    Beginplace = "0mm",
                    FileIndex = 0,
                    //文件修改时间
                    FileModifyTime = File.GetLastWriteTime(fileFullName),
                    //进度图
                    PressImgRatio = MyCommonClass.CreatProgessImage(0),
                    FileName = fileFullName,
                    //文件长宽
                    FileWidthAndHeight = "0x0"
                };
                // From here the placement follows the same rules as in FileSystemWatcher_Created:
                // the auto index is counted over MyCommonClass.AutoFileName entries, and the hand
                // index is offset by the auto count.
                if (tempSend.Path == SystemParam.m_strAutoPrintDire)
                {
                    // The duplicate check uses the resolved full path. Two events whose names
                    // differ only in extension, and that resolve to the same file, add it only
                    // once.
                    if (GlobalVar.FileInfoList.Find(a => a.FileName == tempClass.FileName) != null)
                    {
                        LogManager.LogMessage("FileChange", "自动目录：return:" + tempClass.FileName);
                        return;
                    }
                    List<FileInfolClass> sortedFileList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName);

                    //设置位置：自动任务接着上一个自动任务进行，如［a,b,d,e,c］,c接着b文件放到列表，不考虑正在打印的文件
                    int position = 0;
                    // Same rule as the auto loop in the event handler: position ends one past the
                    // last auto entry whose write time is at or before this file's.
                    for (int i = 0; i < sortedFileList.Count(); i++)
                    {
                        if (File.GetLastWriteTime(fileFullName) >= sortedFileList[i].FileModifyTime)
                        {
                            position = i + 1;
                        }

                    }
                    lock (MyCommonClass.listlocker)
                    {
                        // listlocker covers only the grid and list writes. The duplicate check and
                        // position above were computed before it was taken.
                        if (position >= DataGridView_FileList.Rows.Count)
                        {
                            //当为DataGridView_FileList的最底部的情况，发生在手动任务正在打印但手动任务没打印完成的非正常情况
                            int n = DataGridView_FileList.Rows.Add();
                            DataGridView_FileList.Rows[n].Cells[0].Value = position;
                            DataGridView_FileList.Rows[n].Cells[1].Value = tempClass.FileStatus;
                            DataGridView_FileList.Rows[n].Cells[2].Value = tempClass.FileFrom;
                            DataGridView_FileList.Rows[n].Cells[3].Value = tempClass.FileWidthAndHeight;
                            DataGridView_FileList.Rows[n].Cells[4].Value = tempClass.FileNumAndNumCount;
                            DataGridView_FileList.Rows[n].Cells[5].Value = tempClass.Beginplace;
                            DataGridView_FileList.Rows[n].Cells[6].Value = tempClass.Endplace;
                            DataGridView_FileList.Rows[n].Cells[7].Value = tempClass.FileModifyTime;
                            DataGridView_FileList.Rows[n].Cells[8].Value = tempClass.PressImgRatio;
                            DataGridView_FileList.Rows[n].Cells[9].Value = tempClass.FileName;
                            GlobalVar.FileInfoList.Add(tempClass);
                            LogManager.LogMessage("FileChange", "自动目录：add:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);
                        }
                        else
                        {

                            DataGridViewRow gridRow = new DataGridViewRow();
                            DataGridView_FileList.Rows.Insert(position, gridRow);
                            DataGridViewRow rows = DataGridView_FileList.Rows[position];
                            rows.Cells[0].Value = position;
                            rows.Cells[1].Value = tempClass.FileStatus;
                            rows.Cells[2].Value = tempClass.FileFrom;
                            rows.Cells[3].Value = tempClass.FileWidthAndHeight;
                            rows.Cells[4].Value = tempClass.FileNumAndNumCount;
                            rows.Cells[5].Value = tempClass.Beginplace;
                            rows.Cells[6].Value = tempClass.Endplace;
                            rows.Cells[7].Value = tempClass.FileModifyTime;
                            rows.Cells[8].Value = tempClass.PressImgRatio;
                            rows.Cells[9].Value = tempClass.FileName;
                            GlobalVar.FileInfoList.Insert(position, tempClass);
                            LogManager.LogMessage("FileChange", "自动目录：insert:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);
                        }
                    }
                }
                else if (tempSend.Path == SystemParam.m_strHandPrintDire)
                {
                    if (GlobalVar.FileInfoList.Find(a => a.FileName == tempClass.FileName) != null)
                    {
                        LogManager.LogMessage("FileChange", "手动目录：return:" + tempClass.FileName);
                        return;
                    }
                    List<FileInfolClass> sortedHandFileList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.HandFileName);
                    List<FileInfolClass> sortedAutoFileList = GlobalVar.FileInfoList.FindAll(a => a.FileFrom == MyCommonClass.AutoFileName);
                    //手动任务接着上一个手动任务,接着最后一个手动任务放到列表
                    //当前手动任务放到已打印的手动任务文件的最后一个，如果没有手动任务，放到自动任务的后一个。
                    int position = 0;
                    for (int i = 0; i < sortedHandFileList.Count(); i++)
                    {
                        // Hand entries use the reversed rule. A file older than every hand entry
                        // goes after the last one, and a file newer than all of them goes right
                        // after the auto block.
                        if (File.GetLastWriteTime(fileFullName) <= sortedHandFileList[i].FileModifyTime)
                        {
                            position = i + 1;
                        }
                    }
                    lock (MyCommonClass.listlocker)
                    {
                        // With no hand entries and 4 auto entries the index is 4, which appends
                        // the entry when the grid holds 4 rows.
                        if (position + sortedAutoFileList.Count() >= DataGridView_FileList.Rows.Count)
                        {
                            //当为DataGridView_FileList的最底部的情况，发生在自动任务正在打印但自动任务没打印完成的非正常情况
                            int n = DataGridView_FileList.Rows.Add();
                            DataGridView_FileList.Rows[n].Cells[0].Value = position + sortedAutoFileList.Count();
                            DataGridView_FileList.Rows[n].Cells[1].Value = tempClass.FileStatus;
                            DataGridView_FileList.Rows[n].Cells[2].Value = tempClass.FileFrom;
                            DataGridView_FileList.Rows[n].Cells[3].Value = tempClass.FileWidthAndHeight;
                            DataGridView_FileList.Rows[n].Cells[4].Value = tempClass.FileNumAndNumCount;
                            DataGridView_FileList.Rows[n].Cells[5].Value = tempClass.Beginplace;
                            DataGridView_FileList.Rows[n].Cells[6].Value = tempClass.Endplace;
                            DataGridView_FileList.Rows[n].Cells[7].Value = tempClass.FileModifyTime;
                            DataGridView_FileList.Rows[n].Cells[8].Value = tempClass.PressImgRatio;
                            DataGridView_FileList.Rows[n].Cells[9].Value = tempClass.FileName;
                            GlobalVar.FileInfoList.Add(tempClass);
                            LogManager.LogMessage("FileChange", "手动目录：add:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度2：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);

                        }
                        else
                        {
                            DataGridViewRow gridRow = new DataGridViewRow();


                            // The row and the list entry go in at the same index before the cells
                            // are filled, keeping the grid and the list aligned.
                            DataGridView_FileList.Rows.Insert(position + sortedAutoFileList.Count(), gridRow);
                            GlobalVar.FileInfoList.Insert(position + sortedAutoFileList.Count(), tempClass);


                            DataGridViewRow rows = DataGridView_FileList.Rows[position + sortedAutoFileList.Count()];
                            rows.Cells[0].Value = position + sortedAutoFileList.Count();
                            rows.Cells[1].Value = tempClass.FileStatus;
                            rows.Cells[2].Value = tempClass.FileFrom;
                            rows.Cells[3].Value = tempClass.FileWidthAndHeight;
                            rows.Cells[4].Value = tempClass.FileNumAndNumCount;
                            rows.Cells[5].Value = tempClass.Beginplace;
                            rows.Cells[6].Value = tempClass.Endplace;
                            rows.Cells[7].Value = tempClass.FileModifyTime;
                            rows.Cells[8].Value = tempClass.PressImgRatio;
                            rows.Cells[9].Value = tempClass.FileName;
                            LogManager.LogMessage("FileChange", "手动目录：insert:" + tempClass.FileName);

                            LogManager.LogMessage("FileChange", "增加文件:文件长度1：" + GlobalVar.FileInfoList.Count + "X" + DataGridView_FileList.Rows.Count);
                        }

                    }
                }
                // After this renumbering, column 0 equals the row index for every row, whichever
                // branch ran.
                if (GlobalVar.FileInfoList.Count > 0)
                {
                    lock (MyCommonClass.listlocker)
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

        public void ThreadFileCreat(object obj)
        {


        }
    }
}
