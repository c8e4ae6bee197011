using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PrintManager
{
    public class Form_Log : Form
    {
        private static string gsEnd = "HTTonEnd";

        public delegate void DelAddData(string sMemoName, String sData);

        private DelAddData m_delAddData;
        private Thread m_TCPIPThread;
        private volatile bool m_bTCPIPThreadStoped;
        private static DateTime m_nStartOperateTime = DateTime.Now;
        private Thread Runtime;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private TextBox textBox2;
        private Button btn_SaveLog;
        private Label label3;
        private TabControl tab_ShowMessage;
        private System.Windows.Forms.Timer timer1;

        #region 声明变量

        private bool bSaveLogflag = true;
        private string gsSeprate = "XQMapleLark";
        private string gsMemoName = "XQMapleLarkMemo";      
        public Socket sktltn = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        public Socket gSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        private String sLogDirPath = "D:\\Log";
        private int nLimiteRecord = 500;//最多记录500条
        private int nLinesToSaveFile = 50;//每50条写一次文件
        private object lockObj = new object();//添加同步。
        #endregion
        private string strfilename = "ShowLogMessage.ini";
        private string strfilename_section = "Save Seeting";
        private string strfilename_key1 = "File Path";
        private string strfilename_key2 = "Save Number";

        private string strCurrentDirectory = "";

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public Form_Log()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            strCurrentDirectory = Application.StartupPath;
            strCurrentDirectory = strAddchar(strCurrentDirectory);
            m_delAddData = new DelAddData(AddLogToPageMemo);

            sktltn.Bind(new IPEndPoint(IPAddress.Any, 23455));//监听所有IP端口
            //启动线程
            m_TCPIPThread = new Thread(SocketThread);
            m_TCPIPThread.Priority = ThreadPriority.Lowest;
            m_TCPIPThread.IsBackground = true;
            m_TCPIPThread.Start();

            Runtime = new Thread(runtime);
            Runtime.Priority = ThreadPriority.Lowest;
            Runtime.IsBackground = true;
            Runtime.Start();


            //检测不可用的网络磁盘，有则重新打开文件浏览器。
            SolutionDiskRomove();
            //检测D盘或E盘中剩余空间最大的可用磁盘，有则用其保存，无则用D盘，如果连D盘都没有，则不能保存
            string strUseableDriverName = "";
            TestDriveInfo(ref strUseableDriverName);

            if("" != strUseableDriverName)
            {
                textBox2.Text = strUseableDriverName + "Log";
                if (!Directory.Exists(strUseableDriverName))
                {
                    textBox2.Text = "D:\\Log";
                    sLogDirPath = textBox2.Text;
                    if (!Directory.Exists("D:\\"))
                    {
                        bSaveLogflag = false;
                        sLogDirPath = textBox2.Text = strCurrentDirectory;
                    }
                }
                else
                {
                    textBox2.Text = strUseableDriverName + "Log";
                    sLogDirPath = textBox2.Text;
                }
            }
            else
            {
                textBox2.Text = "D:\\Log";
                sLogDirPath = textBox2.Text;
                if (!Directory.Exists("D:\\"))
                {
                    bSaveLogflag = false;
                    sLogDirPath = textBox2.Text = strCurrentDirectory;
                }
            }

            timer1.Enabled = true;
        }
        /// <summary>
        /// 线程函数
        /// </summary>
        private void runtime()
        {

        }

        public void SolutionDiskRomove()
        {
            try
            {
                Process[] olds = Process.GetProcessesByName("explorer");

                //遍历所有网络磁盘，如果显示不可用则重启你的文件浏览器
                bool diskbad = false;
                RegistryKey miscs = Registry.CurrentUser.OpenSubKey("Network");
                if (miscs != null)
                {
                    string winpath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                    string explorerpath = Path.Combine(winpath, "explorer.exe");
                    string[] diskids = miscs.GetSubKeyNames();
                    foreach (string diskid in diskids)
                    {
                        string diskpath = diskid + ":\\";
                        if (!Directory.Exists(diskpath))
                        {
                            diskbad = true;
                            try
                            {
                                Process.Start(explorerpath, "/e,\"" + diskpath + "\"");
                            }
                            catch
                            {
                            }
                        }
                    }
                    miscs.Close();
                }

                if (diskbad)
                {
                    Thread.Sleep(1000);//等上1秒启动的文件浏览器好初始化
                    Process[] news = Process.GetProcessesByName("explorer");
                    Process[] results = Array.FindAll(news, a => Array.Find(olds, b => a.Id == b.Id) == null);
                    foreach (Process old in results)
                    {
                        try
                        {
                            old.Kill();//杀掉新启动的文件浏览器
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public string strAddchar(string str)
        {
            string strflage = str.Substring(str.Length - 1, 1);
            if (strflage == Path.DirectorySeparatorChar.ToString())
            {
                strflage = str;
            }
            else
            {
                strflage = str + Path.DirectorySeparatorChar;
            }
            return strflage;
        }

        /// <summary>
        /// TCPIP线程，用于接收数据
        /// </summary>
        private void SocketThread()
        {
            while (!m_bTCPIPThreadStoped)
            {
                //侦听
                sktltn.Listen(10);
                //接受连接创建会话
                gSocket = sktltn.Accept();
                //启动线程
                ThreadPool.QueueUserWorkItem(p1 =>
                {
                    //接收数据，如果没有数据会等待。
                    String strReceiveBuff = "";
                    Socket clientSocket = gSocket;
                    byte[] bytes = new byte[102400];
                    int nReceive = 0;
                    while (true)
                    {
                        m_nStartOperateTime = DateTime.Now;
                        int reveiveLength;
                        try
                        {
                            reveiveLength = clientSocket.Receive(bytes, nReceive,bytes.Length - nReceive, SocketFlags.None);
                        }
                        catch (Exception ex)
                        {
                            break;
                        }
                        if (reveiveLength == 0)
                        {
                            return;
                        }

                        if(reveiveLength <= 102400)
                        {
                            try
                            {
                                string strMessageString = System.Text.Encoding.Default.GetString(bytes, 0, reveiveLength);
                                strReceiveBuff += strMessageString;
                                int nFlage = strReceiveBuff.IndexOf(gsEnd);
                                while (nFlage != -1)
                                {
                                    string strLegalBuff = strReceiveBuff.Substring(0, nFlage);
                                    string strLeftBuff = strReceiveBuff.Substring(nFlage + gsEnd.Length);
                                    strReceiveBuff = strLeftBuff;
                                    //切分字符串TabName以及Log
                                    string[] strReceive = Regex.Split(strLegalBuff, gsSeprate);
                                    if (strReceive.Length >= 2)
                                    {
                                        string strDatex = String.Format("{0:yyyy-MM-dd_HH_}", DateTime.Now);
                                        string strPageName = strDatex + strReceive[0];//控件名
                                        try
                                        {
                                            this.Invoke(m_delAddData, strPageName, strReceive[1]);
                                        }
                                        catch (Exception etx)
                                        {

                                        }

                                    }

                                    nFlage = strReceiveBuff.IndexOf(gsEnd);
                                }
                                //未结束的数据不能超过接收缓冲区大小
                                if (strReceiveBuff.Length > bytes.Length)
                                {
                                    strReceiveBuff = "";
                                    clientSocket.Close();
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {

                            }

                        }
                    }
                }, gSocket);
                Thread.Sleep(100);
            }
        }

        private void ShowLogMessage_Resize(object sender, EventArgs e)
        {
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void ShowLogMessage_Load(object sender, EventArgs e)
        { 
        }

        private void Form_Log_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 依据tabname在tabPage中创建对应的名字的tabPage
        /// </summary>
        /// <param name="sPageName"></param>
        private void CreateNewTabAndMemo(String sPageName)
        {
            try
            {
                if (CheckTabNameExist(sPageName))
                {
                    return ;
                }
                if (!Form_Log.IsNumAndEnCh(sPageName))
                {        
                    return;
                }
                TabPage NewTabPage = new TabPage(sPageName);
                NewTabPage.Tag = sPageName;
                RichTextBox NewRtextBox = new RichTextBox();
                NewRtextBox.Name = sPageName + gsMemoName;//控件名
                NewRtextBox.ReadOnly = true;
                NewRtextBox.BackColor = Color.White;
                NewTabPage.Controls.Add(NewRtextBox);
                NewRtextBox.Dock = DockStyle.Fill;
                tab_ShowMessage.TabPages.Add(NewTabPage);

            }
            catch (Exception e)
            { 
            }
        }

        public static bool IsNumAndEnCh(string input)
        {
            string pattern = "^[A-Za-z0-9-_ ]+$";
            Regex reg = new Regex(pattern);
            return reg.IsMatch(input);
        }

        private bool CheckTabNameExist(String sNewTabName)
        {
            for(int i = 0; i<tab_ShowMessage.TabPages.Count;i++)
            {
                if(tab_ShowMessage.TabPages[i].Text.ToUpper() == sNewTabName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 写入到页面中
        /// </summary>
        /// <param name="sPageName"></param>
        /// <param name="sLog"></param>
        private void AddLogToPageMemo(String sPageName,String sLog)
        {
            try
            {
                //创建
                CreateNewTabAndMemo(sPageName);
                String strMemoName = sPageName + gsMemoName;
                for (int i = 0; i < tab_ShowMessage.TabPages.Count; i++)
                {
                    foreach (Control CurrentControl in tab_ShowMessage.TabPages[i].Controls)
                    {
                        if (strMemoName.ToUpper() == CurrentControl.Name.ToUpper())
                        {
                            RichTextBox CurrentTextBox = (RichTextBox)CurrentControl;
                            CurrentTextBox.Focus();
                            CurrentTextBox.Select(CurrentTextBox.TextLength, 0);
                            CurrentTextBox.ScrollToCaret(); 

                            //防止多线程操作
                            bool locked = false;
                            try
                            {
                                Monitor.Enter(lockObj, ref locked);

                                //添加数据
                                String strTime = String.Format("{0:yyyy-MM-dd  HH:mm:ss.fff}", DateTime.Now);
                                CurrentTextBox.AppendText(strTime + "     "+sLog + "\n");
                                //检查memo,如果记录太多，则保存后清空。               
                                CheckMemoLimite(CurrentTextBox);
                                break;
                            }
                            finally
                            {
                                if (locked)
                                    Monitor.Exit(lockObj);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 保存Log进文件
        /// </summary>
        /// <param Name="CurrentTextBox"> </param>
        private void CheckMemoLimite(RichTextBox CurrentTextBox)
        {
            String[] cs = Regex.Split(CurrentTextBox.Text, @"\n");
            int nRecordCount = cs.Length - 1;
            if (nRecordCount >= nLimiteRecord || nRecordCount % nLinesToSaveFile == 0)
            {
                SaveSingleMessage(CurrentTextBox);
                if (nRecordCount >= nLimiteRecord)
                {
                    CurrentTextBox.Text = "";
                    CurrentTextBox.Tag = 0;
                }
            }
        }

        /// <summary>
        /// 保存单个memo
        /// </summary>
        private void SaveSingleMessage(RichTextBox CurrentTextBox)
        {
            try
            {
                String[] cs = CurrentTextBox.Lines;
                String strMemoName = CurrentTextBox.Name;
                if (cs.Length > 0)
                {
                    int tag = 0;
                    if(CurrentTextBox.Tag is int)
                    {
                        tag = (int)CurrentTextBox.Tag;
                    }
                    //检测是否存在当天文件夹，若没有则创建 
                    string Date = String.Format("{0:yyyyMMdd}", DateTime.Now);
                    String strPath = Path.Combine(sLogDirPath, "Log", Date);
                    CreateLogFilePath(strPath);
                    String strPathName = Path.Combine(strPath, strMemoName.Replace(gsMemoName, "") + ".txt");
                    CurrentTextBox.Tag = cs.Length;
                    if (cs.Length > tag)
                    {
                        int nWriteLength = cs.Length - tag;
                        if (string.IsNullOrWhiteSpace(cs[cs.Length - 1]))
                        {
                            nWriteLength--;
                        }
                        string[] sWriteString = new string[nWriteLength];
                        //只保存新加的Memo记录
                        Array.Copy(cs, tag, sWriteString, 0, nWriteLength);
                        File.AppendAllLines(strPathName, sWriteString);                        
                        CurrentTextBox.Tag = nWriteLength + tag;
                    }
                }


            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 创建文件路径
        /// </summary>
        /// <param Name="sPath"></param>
        private void CreateLogFilePath(String sPath)
        {
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
        }


        /// <summary>
        /// 读取ini文件
        /// </summary>
        private void ReadIniFile(string str)
        {
            str += strfilename;
            AOI_COMMON.INIFile myini = new AOI_COMMON.INIFile(str);
            sLogDirPath = myini.IniReadValue(strfilename_section, strfilename_key1, strCurrentDirectory);
            nLinesToSaveFile = myini.ReadInteger(strfilename_section, strfilename_key2, 50);
        }

        /// <summary>
        /// 写入ini文件
        /// </summary>
        private void WriteIniFile(string str)
        {
            str += strfilename;
            AOI_COMMON.INIFile myini = new AOI_COMMON.INIFile(str);            
            myini.IniWriteValue(strfilename_section, strfilename_key1, sLogDirPath);
            myini.WriteInteger(strfilename_section, strfilename_key2, nLinesToSaveFile);
        }
        

        #endregion

        #region 按键消息
        /// <summary>
        /// 保存消息
        /// </summary>
        private void SaveMessage()
        {
            bool locked = false;
            try
            {
                Monitor.Enter(lockObj, ref locked);
                for (int i = 0; i < tab_ShowMessage.TabPages.Count; i++)
                {
                    foreach (Control CurrentControl in tab_ShowMessage.TabPages[i].Controls)
                    {
                        if (CheckFileNameFormatOK(tab_ShowMessage.TabPages[i].Text) && CurrentControl as RichTextBox != null)
                        {
                            SaveSingleMessage(CurrentControl as RichTextBox);
                        }
                    }
                }
            }
            finally
            {
                if (locked)
                    Monitor.Exit(lockObj);
            }

            
        }
        /// <summary>
        /// 检查创建文件夹名称是否合法。
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        private bool CheckFileNameFormatOK(String sFileName)
        {
            return (sFileName.IndexOf("\\") == -1 && sFileName.IndexOf("/") == -1 && sFileName.IndexOf(":") == -1 && sFileName.IndexOf("*") == -1 && sFileName.IndexOf("?") == -1 && sFileName.IndexOf("「") == -1 && sFileName.IndexOf("<") == -1 && sFileName.IndexOf(">") == -1 && sFileName.IndexOf("|") == -1);
        }


        #endregion

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int asciiCode = e.KeyChar;
                if (asciiCode < 48 || asciiCode > 57)
                {
                    if (asciiCode != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            bool locked = false;
            try
            {
                Monitor.Enter(lockObj, ref locked);
                List<TabPage> listDelTabPage = new List<TabPage>();
                for (int i = tab_ShowMessage.TabPages.Count - 1; i >= 0; i-- )
                {
                    string str = tab_ShowMessage.TabPages[i].Text.Substring(0, 13);
                    DateTime CellarDay = DateTime.ParseExact(str, "yyyy-MM-dd_HH", null);
                    string newtime = String.Format("{0:yyyy-MM-dd_HH}", DateTime.Now);
                    DateTime newDay = DateTime.ParseExact(newtime, "yyyy-MM-dd_HH", null);
                    if(newDay > CellarDay)
                    {
                        listDelTabPage.Add(tab_ShowMessage.TabPages[i]);
                    }
                }
                foreach(var page in listDelTabPage)
                {
                    foreach (Control CurrentControl in page.Controls)
                    {
                        if (CurrentControl is RichTextBox)
                        {
                            SaveSingleMessage(CurrentControl as RichTextBox);
                            //在删除前先处理完。
                            (CurrentControl as RichTextBox).Text = "";
                            (CurrentControl as RichTextBox).Tag = 0;
                        }
                    }
                    tab_ShowMessage.TabPages.Remove(page);
                }
            }
            finally
            {
                if (locked)
                    Monitor.Exit(lockObj);
            }
        }

        private void ShowLogMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
            SaveMessage();
        }
        /// <summary>
        /// 保存Log Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveLog_Click(object sender, EventArgs e)
        {
            SaveMessage();
        }
        /// <summary>
        /// 打开某个路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_selectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Fd = new FolderBrowserDialog();
            Fd.ShowDialog();
            //Fd.SelectedPath 即为选择的路径，如果取消选择则为空
            if (Fd.SelectedPath != "")
            {
                textBox2.Text = Fd.SelectedPath;
                sLogDirPath = textBox2.Text;

            }
            WriteIniFile(strCurrentDirectory);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        public void Draw_Panel_Line(PaintEventArgs e,Panel pp)
        {
            ControlPaint.DrawBorder(e.Graphics, pp.ClientRectangle, Color.Gray, 1, ButtonBorderStyle.Solid,
          Color.Gray, 1, ButtonBorderStyle.Solid,
          Color.Gray, 1, ButtonBorderStyle.Solid,
          Color.Gray, 1, ButtonBorderStyle.Solid);
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Draw_Panel_Line(e, panel2);
        }

        private void Form_Log_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveMessage();
        }

        private static void TestDriveInfo(ref string MaxDirversSizeName)
        {
            //获取驱动器信息
            DriveInfo[] drives = DriveInfo.GetDrives();
            long MaxDirversSize = 0;
            foreach (DriveInfo drive in drives)
            {
                //判断驱动器是否已准备
                if (drive.IsReady == false)
                {
                    continue;
                }
                
                //只取D盘或E盘
                if(drive.Name.Contains("D") || drive.Name.Contains("E"))
                {
                    //取得当前剩余空间
                    long freeSpace = drive.TotalFreeSpace;
                    if(freeSpace > MaxDirversSize)
                    {
                        MaxDirversSize = freeSpace;
                        MaxDirversSizeName = drive.Name;
                    }
                }
            }

            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Log));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tab_ShowMessage = new TabControl();
            this.panel2 = new Panel();
            this.textBox2 = new TextBox();
            this.btn_SaveLog = new Button();
            this.label3 = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tab_ShowMessage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 530);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tab_ShowMessage
            // 
            this.tab_ShowMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tab_ShowMessage.Location = new Point(3, 83);
            this.tab_ShowMessage.Name = "tab_ShowMessage";
            this.tab_ShowMessage.SelectedIndex = 0;
            this.tab_ShowMessage.Size = new Size(794, 444);
            this.tab_ShowMessage.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.btn_SaveLog);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(794, 74);
            this.panel2.TabIndex = 15;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(92, 26);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(600, 21);
            this.textBox2.TabIndex = 6;
            // 
            // btn_SaveLog
            // 
            this.btn_SaveLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_SaveLog.BackColor = Color.FromArgb(63, 166, 111);
            this.btn_SaveLog.FlatStyle = FlatStyle.Popup;
            this.btn_SaveLog.Location = new Point(701, 27);
            this.btn_SaveLog.MinimumSize = new Size(85, 0);
            this.btn_SaveLog.Name = "btn_SaveLog";
            this.btn_SaveLog.Size = new Size(92, 23);
            this.btn_SaveLog.TabIndex = 11;
            this.btn_SaveLog.Text = "Save Log";
            this.btn_SaveLog.UseVisualStyleBackColor = false;
            this.btn_SaveLog.Click += new EventHandler(this.btn_SaveLog_Click);
            // 
            // label3
            // 
            this.label3.BackColor = Color.MidnightBlue;
            this.label3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(6, 24);
            this.label3.MinimumSize = new Size(80, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 24);
            this.label3.TabIndex = 9;
            this.label3.Text = "Log Path:";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Form_Log
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 530);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Log";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "日志";
            this.FormClosing += new FormClosingEventHandler(this.Form_Log_FormClosing);
            this.Load += new EventHandler(this.Form_Log_Load);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
