using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// 主界面：字段与启动
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 字段
        private int AccountLevel;
        private byte[,] CurrentData, DataR, DataG, DataB;
        //1 = 设备正忙或被其他电脑占用
        private int DevicePrintEnable, nLastDevicePrintEnable;
        private int IsPrintIn;
        private int m_nLastLink;
        private int m_CurrentPrintIndex;
        private int m_bMergeCheckCount;
        //两次读取光栅位置之间的间隔(ms)
        private int m_nWatieOriTimes = 500;
        private int oldMachinePos;
        private float oldProgess;
        private string oldRatioProgess;
        private bool ExitGetMachineStatus, IsbuttontoolStripButton_ShowPaginate, MachinefinishFlag, PrintIsRunFlag, bsAutoConnect;
        private bool m_GetPrintRatioIsStart, m_StopRun, m_bAutoPrintThreadStop, m_bCloseWindows, m_bCurPrintStatus;
        private bool m_bDeleteFileRun, m_bMergeCheckFlag, m_bMutilPrintIng, m_bfirst;
        private bool m_bPrintOKContinue = true;
        private List<HPGLPoint> ShowHPGLPointTemp = new List<HPGLPoint>();
        private double ShowVariationRate;
        private const int WM_SYSCOMMAND = 0x0112;
        private List<FileInfolClass> m_ListMergeFile = new List<FileInfolClass>();
        private PrintDataInfo m_PrintDataInfo;
        private string m_sFilePathTmp, m_strmachineIP, strAddressIP;
        //自动获取IP的回调，保存在字段中以免被回收
        private SetIPFun m_SetIPFun;
        private List<FileSystemWatcher> m_Watchers = new List<FileSystemWatcher>();
        #endregion

        public FrmMain()
        {
            InitializeComponent();
            MianParam.frmMain = this;
            Control.CheckForIllegalCrossThreadCalls = false;

            FileManager.ReadSystemParam();
            FileManager.ReadVersionInformation();
            GlobalVar.FitStripBitmap();

            IsShowEnglish(SystemParam.m_nProgramLanguage);
            LogManager.InitShowLog();

            LoadDll.Print_Init();
            m_SetIPFun = new SetIPFun(SetMachineIP);
            LoadDll.Print_SetAutoIP(SystemParam.m_nConnectType, SystemParam.m_strMachineIP, m_SetIPFun);
            strAddressIP = GetLocalIP();
        }

        /// <summary>
        /// 设备库找到机器后回调
        /// </summary>
        private void SetMachineIP(string ip)
        {
            m_strmachineIP = ip;
            bsAutoConnect = true;
        }

        private static string GetLocalIP()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                {
                    if (ua.Address.AddressFamily == AddressFamily.InterNetwork)
                        return ua.Address.ToString();
                }
            }
            return "127.0.0.1";
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            //启动时已在自动与手动目录中的文件加入队列：自动目录按时间先后，手动目录最新的在前
            lock (MyCommonClass.listlocker)
            {
                GlobalVar.FileInfoList.AddRange(ScanFolder(SystemParam.m_strAutoPrintDire, MyCommonClass.AutoFileName).OrderBy(a => a.FileModifyTime));
                GlobalVar.FileInfoList.AddRange(ScanFolder(SystemParam.m_strHandPrintDire, MyCommonClass.HandFileName).OrderByDescending(a => a.FileModifyTime));
                for (int i = 0; i < GlobalVar.FileInfoList.Count; i++)
                    GlobalVar.FileInfoList[i].FileIndex = i;
                Init_dg_FIleList();
            }

            foreach (string dir in new string[] { SystemParam.m_strAutoPrintDire, SystemParam.m_strHandPrintDire })
            {
                FileSystemWatcher fs = new FileSystemWatcher(dir);
                fs.Created += FileSystemWatcher_Created;
                fs.Renamed += FileSystemWatcher_Renamed;
                fs.Deleted += FileSystemWatcher_Deleted;
                m_Watchers.Add(fs);
            }
            if (!string.IsNullOrEmpty(SystemParam.m_strMergePrintDire))
            {
                Directory.CreateDirectory(SystemParam.m_strMergePrintDire);
                FileSystemWatcher fs = new FileSystemWatcher(SystemParam.m_strMergePrintDire);
                fs.Created += MergeFileSystemWatcher_Created;
                m_Watchers.Add(fs);
            }
            m_Watchers.ForEach(a => a.EnableRaisingEvents = true);

            new Thread(CheckMergeFileFun) { IsBackground = true }.Start();

            timer_StatusInfo.Start();
            timer1.Start();
            timer2.Start();
        }

        /// <summary>
        /// 目录中符合文件类型的文件
        /// </summary>
        private static List<FileInfolClass> ScanFolder(string dir, string fileFrom)
        {
            return new DirectoryInfo(dir).GetFiles().Where(f => IsPrintFileType(f.Name)).Select(f => NewQueueEntry(f.FullName, fileFrom)).ToList();
        }

        /// <summary>
        /// 文件类型是否在 m_strFileType 中（"*.*" 为全部类型）
        /// </summary>
        private static bool IsPrintFileType(string fileName)
        {
            return SystemParam.m_strFileType.Split(';').Any(a => a.ToUpper() == "*.*" || a.ToUpper() == "*" + Path.GetExtension(fileName).ToUpper());
        }

        /// <summary>
        /// 等待打印的队列项
        /// </summary>
        private static FileInfolClass NewQueueEntry(string fileName, string fileFrom)
        {
            return new FileInfolClass()
            {
                FileFrom = fileFrom,
                FileStatus = GlobalVar.m_EString4,
                FileNumAndNumCount = "0" + "/" + "1",
                FileModifyTime = File.GetLastWriteTime(fileName),
                PressImgRatio = MyCommonClass.CreatProgessImage(0),
                FileName = fileName,
                FileWidthAndHeight = "0x0"
            };
        }

        /// <summary>
        /// imageList2 的图标：0/1 自动开/关，3 模拟，8/9 整体/分页预览，11 联机空闲，12 脱机，13 正忙
        /// </summary>
        private static Image[] CreateStateImages()
        {
            Color[] colors = { Color.LimeGreen, Color.Gray, Color.Gray, Color.DodgerBlue, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
                Color.SteelBlue, Color.DarkOrange, Color.Gray, Color.LimeGreen, Color.Red, Color.Orange };
            return colors.Select((c, i) =>
            {
                Bitmap bmp = new Bitmap(24, 24);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Brush b = new SolidBrush(c))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    if (i == 8 || i == 9)
                    {
                        g.FillRectangle(b, 3, 3, 18, 18);
                        if (i == 9)
                            g.DrawLine(Pens.White, 12, 3, 12, 21);
                    }
                    else
                        g.FillEllipse(b, 3, 3, 18, 18);
                }
                return (Image)bmp;
            }).ToArray();
        }

        /// <summary>
        /// 关于：显示版本信息
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(string.Join(Environment.NewLine, new string[] { GlobalVar.m_strVersionText1, GlobalVar.m_strVersionText2, GlobalVar.m_strVersionText3,
                GlobalVar.m_strVersionText4, GlobalVar.m_strVersionText5, GlobalVar.m_strVersionText6 }.Where(a => a != null)), 关于ToolStripMenuItem.Text);
        }
    }
}
