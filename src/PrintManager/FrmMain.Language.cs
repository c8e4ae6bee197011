/*
 * Puts the main window's visible text into English or Chinese and fills the shared GlobalVar
 * message strings that other code shows in prompts, status labels and dialogs. IsShowEnglish does
 * the relabelling: one branch per language assigns every caption, tooltip, column header and
 * message string, and the two directory labels are then copied into MyCommonClass. The two
 * language menu handlers do not relabel anything themselves. They save the new choice in
 * SystemParam, write the settings file, release the print library and log, and then end the
 * process, so the other language takes effect only at the next launch. The file also overrides the
 * form's Dispose.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace PrintManager
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// A flag of exactly 1 selects English and any other value, including 0 or a negative
        /// number, selects Chinese. Each branch overwrites the same shared strings, so the last
        /// call decides which language every GlobalVar message is in. Any new GlobalVar string or
        /// control caption must be added to both branches. Otherwise it keeps its old or default
        /// value in the branch that skips it.
        /// </summary>
        public void IsShowEnglish(int flag)
        {
            //这里flag为1显示英文      否则显示中文

            if (flag == 1)
            {
                // NotifyIcon.Text throws ArgumentException if the text is longer than the tray
                // tooltip limit (63 characters on .NET Framework). Both language versions of this
                // welcome text must stay short.
                this.notifyIcon1.Text = "Welcome to high speed plotter";
                this.菜单选项ToolStripMenuItem.Text = "File";
                this.参数设置ToolStripMenuItem.Text = "Edit";
                this.toolStripMenuItem_HighSet.Text = "Set";
                this.帮助toolStripMenuItem.Text = "Help";
                this.打开文件toolStripMenuItem.Text = "Open file";
                this.批量保存toolStripMenuItem.Text = "Save file";
                this.toolStripMenuItem_UserSet.Text = "For distributor";
                this.参数调试ToolStripMenuItem.Text = "Advanced settings";
                this.用户说明ToolStripMenuItem.Text = "Instructions";
                this.关于ToolStripMenuItem.Text = "About";
                this.语言ToolStripMenuItem.Text = "Language";
                // The two language menu items get the same captions in both branches, so each item
                // always shows its own language's name whichever language is active.
                this.中文ToolStripMenuItem.Text = "中文";
                this.英文ToolStripMenuItem.Text = "English";
                // ToolStrip buttons carry their own Text and ToolTipText. The English branch sets
                // both, but the Chinese branch sets only Text, so Chinese button tooltips keep
                // whatever values they had before this call.
                this.btn_OpenFile.Text = "Open";
                this.btn_Save.Text = "Save";
                this.btn_PrintStart.Text = "Print";
                this.btn_PrintSuspend.Text = "Pause";
                this.btn_PrintStop.Text = "Stop";
                this.toolStripButton_CombineFile.Text = "Merge";
                this.btn_Reset.Text = "Reset";
                this.btn_Left.Text = "Left";
                this.btn_Right.Text = "Right";
                this.btn_Setting.Text = "SET";
                this.btn_PaperFeed.Text = "IN";
                this.btn_PaperWithdrawal.Text = "OUT";
                this.toolStripButton_ShowPaginate.Text = "View";
                this.toolStripButton_TestPaginate.Text = "Plot";
                this.toolStripButton_Clear.Text = "Clean";
                this.btn_PartialPrinting.Text = "Cut";
                this.toolStripButton_SetIP.Text = "IP";
                this.btn_Testing.Text = "Test";
                this.btn_Automatic.Text = "Auto";
                // These ToolTipText values exist only in the English branch. If English labels get
                // longer, check the toolbar layout, since captions such as "Merge" are sized
                // against the font that is set for that button below.
                this.btn_OpenFile.ToolTipText = "Open file";
                this.btn_Save.ToolTipText = "Save file";
                this.btn_PrintStart.ToolTipText = "Start print";
                this.btn_PrintSuspend.ToolTipText = "Pause print";
                this.btn_PrintStop.ToolTipText = "Stop print";
                this.toolStripButton_CombineFile.ToolTipText = "Merge file";
                this.btn_Reset.ToolTipText = "Reset";
                this.btn_Left.ToolTipText = "Move left";
                this.btn_Right.ToolTipText = "Move right";
                this.btn_Setting.ToolTipText = "Settings";
                this.btn_PaperFeed.ToolTipText = "Forward";
                this.btn_PaperWithdrawal.ToolTipText = "Backward";
                this.toolStripButton_ShowPaginate.ToolTipText = "Preview";
                this.toolStripButton_TestPaginate.ToolTipText = "Trial drawing";
                this.toolStripButton_Clear.ToolTipText = "Clean nozzle";
                this.btn_PartialPrinting.ToolTipText = "Cut paper";
                this.toolStripButton_SetIP.ToolTipText = "IP setting";
                this.btn_Testing.ToolTipText = "Test";
                this.btn_Automatic.ToolTipText = "Auto printing";
                //合并按钮单独设置字体大小
                this.toolStripButton_CombineFile.Font = new Font("Microsoft YaHei UI", 10);
                // The merge button's font, set just above, is changed only in English. In the
                // Chinese branch that button keeps its existing font.
                this.label1.Text = "Ctrl";
                //右侧最下面 控制 几个快捷按钮提示
                this.toolTip1.SetToolTip(this.button_Updata, "Refresh");
                this.toolTip1.SetToolTip(this.button_CountAdd, "Add one copy");
                this.toolTip1.SetToolTip(this.button_CountDecrease, "Reduce one copy");
                this.toolTip1.SetToolTip(this.button_Delete, "Delet file");
                this.toolTip1.SetToolTip(this.button_Up, "Move to top");
                this.toolTip1.SetToolTip(this.button_Local_Magnification, "Full screen");
                this.toolTip1.SetToolTip(this.button_EnlargeImage, "Enlarge");
                this.toolTip1.SetToolTip(this.button_ReduceImage, "Zoom out");
                this.toolTip1.SetToolTip(this.button_RotataImage, "Rotate 90 degrees");
                this.toolTip1.SetToolTip(this.button6, "Move the view");
                this.toolTip1.SetToolTip(this.button7, "Choose it");
                this.toolTip1.SetToolTip(this.button8, "Move the line");
                this.toolTip1.SetToolTip(this.button_SetEndLine, "Set print end point");
                this.toolTip1.SetToolTip(this.button_SetBeginLine, "Set print start point");
                this.toolTip1.SetToolTip(this.button10, "Convert to inkjet line");
                this.toolTip1.SetToolTip(this.button11, "Convert to cut print lines");
                //列表
                this.Column_Index.HeaderText = "NO";
                // HeaderText changes only the caption shown above each grid column. Column names
                // and cell values are untouched, so code that reads cells by column is not
                // affected by the language.
                this.Column_Status.HeaderText = "Status";
                this.Column_FileFrom.HeaderText = "Directory";
                this.Column_Size.HeaderText = "Length *Width (mm)";
                this.Column_FileNumAndNumCount.HeaderText = "Copies";
                this.Column_BeginPlace.HeaderText = "Start position";
                this.Column_EndPlace.HeaderText = "End position";
                this.Column_FileModifyTime.HeaderText = "Revise date";
                this.Column_PressImgRatio.HeaderText= "Complete ratio";
                this.Column_FileName.HeaderText = "File name";
                this.LightLabel1.Text = "Coordinate:";

                //提示字符串
                GlobalVar.m_EString1 = "Close program? You will not be able to print automatically after the program is closed!";
                // From here on, the values live in static GlobalVar fields instead of on controls.
                // Any code that reads them before this method has run gets whatever they were
                // initialised to elsewhere, not these texts.
                GlobalVar.m_EString2 = "Duplicate files exist or the format does not meet the requirements。";
                GlobalVar.m_EString3 = "Add manually";
                GlobalVar.m_EString4 = "Waiting";
                GlobalVar.m_EString5 = "The device is printing.";
                GlobalVar.m_EString6 = ":This file has been deleted and cannot be viewed. Please delete it from the list!";
                GlobalVar.m_EString7 = "end";
                GlobalVar.m_EString8 = "View";   //平时是预览 
                GlobalVar.m_EString9 = "Pause";
                GlobalVar.m_EString10 = "Start";
                GlobalVar.m_EString11 = "This operation is currently unavailable";
                GlobalVar.m_EString12 = "No file selected for printing.";
                GlobalVar.m_EString13 = "There is nothing to print at present. Exit.";
                GlobalVar.m_EString14 = "Printing automatically";
                GlobalVar.m_EString15 = "The printer is not online and cannot be operated";
                GlobalVar.m_EString16 = "Printing";
                GlobalVar.m_EString17 = "The machine is encrypted and printing stops. Please contact your seller.";
                GlobalVar.m_EString18 = "Finish";
                GlobalVar.m_EString19 = "Exception";
                //连接状态
                GlobalVar.m_EString20 = "State:";
                // Strings 20 to 35 are the pieces of the connection and status display. They are
                // stored separately so that each label can be built from a caption plus a state
                // word in the active language.
                GlobalVar.m_EString21 = "Other PC";
                GlobalVar.m_EString22 = "Print  PC";
                GlobalVar.m_EString23 = "Machine idle";
                GlobalVar.m_EString24 = "offline";
                GlobalVar.m_EString25 = "Busy";
                GlobalVar.m_EString26 = "Printing";
                GlobalVar.m_EString27 = "online";  //联机
                GlobalVar.m_EString28 = "offline"; //脱机
                GlobalVar.m_EString29 = "PC IP:";
                GlobalVar.m_EString30 = "Plotter IP:";
                GlobalVar.m_EString31 = "Print status:";
                GlobalVar.m_EString32 = "normal";
                GlobalVar.m_EString33 = "abnormal";
                // This piece starts with a space, so it can be appended directly after a number
                // without extra spacing.
                GlobalVar.m_EString34 = " mm:";
                GlobalVar.m_EString35 = "coordinate";
                GlobalVar.m_EString36 = "Printing, please try again later.";
                GlobalVar.m_EString37 = "Not online, unable to log in.";
                GlobalVar.m_EString38 = "Not online, unable to log in.";
                GlobalVar.m_EString39 = "Tips";
                GlobalVar.m_EString40 = "(print document)";
                GlobalVar.m_EString41 = "Please select a file";
                // The merge wording is split into two strings, 42 and 42_1, one per direction. A
                // new merge direction would need a new string in both branches.
                GlobalVar.m_EString42 = "VerticalMerge";
                GlobalVar.m_EString42_1 = "HorizontalMerge";
                GlobalVar.m_EString43 = "Manual directory and automatic directory folder path cannot be the same, please reset.";
                GlobalVar.m_EString44 = "Saved successfully!";
                GlobalVar.m_EString45 = "Folder path cannot be empty.";
                GlobalVar.m_EString46 = "Please select the folder";
                GlobalVar.m_EString47 = "Manual directory and automatic directory paths cannot be the same";
                GlobalVar.m_EString48 = "A continuous nozzle must be selected.";
                GlobalVar.m_EString49 = "Note: do not cut the pressure paper when setting the starting point and ending point.";
                GlobalVar.m_EString50 = "Manual directory and automatic directory paths cannot be the same";
                GlobalVar.m_EString51 = "The synthetic file generation path does not exist";
                GlobalVar.m_EString52 = "No files selected to merge";
                GlobalVar.m_EString53 = "The composition file already exists";
                GlobalVar.m_EString54 = "The loaded file type does not meet the requirements. Exit loading: ";
                GlobalVar.m_EString55 = ";Only load";
                GlobalVar.m_EString56 = "Type file";
                GlobalVar.m_EString57 = "Password error!";
                GlobalVar.m_EString58 = "Please enter the correct IP address:";
                GlobalVar.m_EString59 = "Switching from manual mode to automatic mode requires restarting the software!";
                GlobalVar.m_EString60 = "When the IP is changed in manual mode, the software needs to be restarted!";
                GlobalVar.m_EString61 = "The network has been restored and the software needs to be restarted!";
                GlobalVar.m_EString62 = "The first number cannot be 0";
                GlobalVar.m_EString63 = "Only numbers from 0 to 255 can be entered!";
                GlobalVar.m_EString64 = "The end position must be after the start position";
                GlobalVar.m_EString65 = "Note:the file width exceeds the pagesize and will be paged";
                GlobalVar.m_EString66 = "Merge file exception.";
                GlobalVar.m_EString67 = "Manual directory";
                GlobalVar.m_EString68 = "Auto directory";
                GlobalVar.m_EString69 = "Please enter a positive integer！";
                GlobalVar.m_EString70 = "Error";
                // Strings 71, 72 and 73 form one range message as a set. In English the closing
                // piece 73 is only a space, while the Chinese 73 carries the closing words, so
                // they must be edited together in both branches to keep the sentence whole.
                GlobalVar.m_EString71 = "Is not a valid item. Please specify a value between";
                GlobalVar.m_EString72 = "and";
                GlobalVar.m_EString73 = " ";
                // This string is the confirmation text shown by both language menu handlers before
                // they end the program. Because it is filled here, the prompt appears in the
                // language currently in use, not the one being chosen.
                GlobalVar.m_EString74 = "The software needs to be restarted to switch languages. Do you want to switch?";
            }
            else
            {
                // Chinese branch, taken whenever flag is not 1. It covers the same captions, grid
                // headers and GlobalVar strings as the English branch, but not the toolbar
                // ToolTipText values or the merge button font.
                this.notifyIcon1.Text = "欢迎使用高速绘图仪";
                this.菜单选项ToolStripMenuItem.Text = "文件";
                this.参数设置ToolStripMenuItem.Text = "编辑";
                this.toolStripMenuItem_HighSet.Text = "设置";
                this.帮助toolStripMenuItem.Text = "帮助";
                this.打开文件toolStripMenuItem.Text = "打开文件";
                this.批量保存toolStripMenuItem.Text = "批量保存";
                this.toolStripMenuItem_UserSet.Text = "代理商设置";
                this.参数调试ToolStripMenuItem.Text = "高级设置";
                this.用户说明ToolStripMenuItem.Text = "用户说明";
                this.关于ToolStripMenuItem.Text = "关于";
                this.语言ToolStripMenuItem.Text = "语言";
                this.中文ToolStripMenuItem.Text = "中文";
                this.英文ToolStripMenuItem.Text = "English";
                this.btn_OpenFile.Text = "打开";
                this.btn_Save.Text = "保存";
                this.btn_PrintStart.Text = "打印";
                this.btn_PrintSuspend.Text = "暂停";
                this.btn_PrintStop.Text = "停止";
                this.toolStripButton_CombineFile.Text = "合并";
                this.btn_Reset.Text = "复位";
                this.btn_Left.Text = "左走";
                this.btn_Right.Text = "右走";
                this.btn_Setting.Text = "参数";
                this.btn_PaperFeed.Text = "进纸";
                this.btn_PaperWithdrawal.Text = "退纸";
                this.toolStripButton_ShowPaginate.Text = "预览";
                this.toolStripButton_TestPaginate.Text = "试绘";
                this.toolStripButton_Clear.Text = "清洗";
                this.btn_PartialPrinting.Text = "裁纸";
                this.toolStripButton_SetIP.Text = "网络";
                this.btn_Testing.Text = "测试";
                this.btn_Automatic.Text = "自动";
                this.label1.Text = "控制";
                //右侧最下面 控制 几个快捷按钮提示
                this.toolTip1.SetToolTip(this.button_Updata, "刷新");
                // These are the same toolTip1 entries as in the English branch, replaced with
                // Chinese text for the same controls.
                this.toolTip1.SetToolTip(this.button_CountAdd, "增加打印份数");
                this.toolTip1.SetToolTip(this.button_CountDecrease, "减少打印份数");
                this.toolTip1.SetToolTip(this.button_Delete, "删除文件");
                this.toolTip1.SetToolTip(this.button_Up, "文件置顶");
                this.toolTip1.SetToolTip(this.button_Local_Magnification, "全屏");
                this.toolTip1.SetToolTip(this.button_EnlargeImage, "放大");
                this.toolTip1.SetToolTip(this.button_ReduceImage, "缩小");
                this.toolTip1.SetToolTip(this.button_RotataImage, "旋转90度");
                this.toolTip1.SetToolTip(this.button6, "移动视图");
                this.toolTip1.SetToolTip(this.button7, "框选");
                this.toolTip1.SetToolTip(this.button8, "移动选中的线条");
                this.toolTip1.SetToolTip(this.button_SetEndLine, "设置终点");
                this.toolTip1.SetToolTip(this.button_SetBeginLine, "设置起点");
                this.toolTip1.SetToolTip(this.button10, "转换成喷墨");
                this.toolTip1.SetToolTip(this.button11, "转换成切割");
                //列表
                this.Column_Index.HeaderText = "序号";
                // The Chinese column headers replace the English ones for the same columns. Only
                // the display text differs between branches.
                this.Column_Status.HeaderText = "状态";
                this.Column_FileFrom.HeaderText = "打印目录";
                this.Column_Size.HeaderText = "图长*宽(mm)";
                this.Column_FileNumAndNumCount.HeaderText = "份数";
                this.Column_BeginPlace.HeaderText = "起始位置";
                this.Column_EndPlace.HeaderText = "终点位置";
                this.Column_FileModifyTime.HeaderText = "文件修改时间";
                this.Column_PressImgRatio.HeaderText = "完成比例";
                this.Column_FileName.HeaderText = "文件名称";
                this.LightLabel1.Text = "坐标:";

                //以下为全局变量 提示字符串
                GlobalVar.m_EString1 = "是否关闭程序？\r\n程序关闭后您将不能自动打印!";
                // Unlike the English version, the Chinese exit prompt in string 1 contains a CRLF,
                // so the dialog shows it on two lines.
                GlobalVar.m_EString2 = "存在重复文件或者格式不符合要求的文件!";
                GlobalVar.m_EString3 = "手动添加";
                GlobalVar.m_EString4 = "等待打印";
                GlobalVar.m_EString5 = "设备正在打印中";
                GlobalVar.m_EString6 = ":该文件已经被删除，无法查看，请从列表删除!";
                GlobalVar.m_EString7 = "结束";
                GlobalVar.m_EString8 = "预览";
                GlobalVar.m_EString9 = "暂停";
                GlobalVar.m_EString10 = "恢复";
                GlobalVar.m_EString11 = "当前不能进行该操作";
                GlobalVar.m_EString12 = "没有选中文件，无法进行打印!";
                GlobalVar.m_EString13 = "当前没有可以打印的内容，退出";
                GlobalVar.m_EString14 = "正在自动打印";
                GlobalVar.m_EString15 = "打印机没有联机，不能进行该操作";
                GlobalVar.m_EString16 = "正在打印";
                GlobalVar.m_EString17 = "机器处于加密状态，打印停止，请与你的销售商联系。";
                GlobalVar.m_EString18 = "打印完成";
                GlobalVar.m_EString19 = "打印异常";
                //连接状态
                GlobalVar.m_EString20 = "连接状态:"; //标签
                GlobalVar.m_EString21 = "其他电脑"; //标签  显示占用其他电脑
                GlobalVar.m_EString22 = "打印电脑";  //标签  显示被本机占用
                GlobalVar.m_EString23 = "机器空闲";//标签
                GlobalVar.m_EString24 = "断开";    //标签
                GlobalVar.m_EString25 = "正忙";    //标签
                GlobalVar.m_EString26 = "打印中";  //标签
                GlobalVar.m_EString27 = "联机";  //标签
                GlobalVar.m_EString28 = "脱机";  //标签
                GlobalVar.m_EString29 = "电脑IP:"; //标签
                GlobalVar.m_EString30 = "机器IP:"; //标签
                GlobalVar.m_EString31 = "工作状态:"; //标签 类型：状态
                GlobalVar.m_EString32 = "正常";  //标签  类型：状态
                GlobalVar.m_EString33 = "异常"; //标签   类型：状态
                GlobalVar.m_EString34 = " 毫米:";  //标签 类型：状态
                GlobalVar.m_EString35 = "坐标:";  //标签  类型：状态
                GlobalVar.m_EString36 = "正在打印，请稍后重试";
                GlobalVar.m_EString37 = "打印机未连接，不能进行试绘!";
                GlobalVar.m_EString38 = "未联机，不能登录。";
                GlobalVar.m_EString39 = "提示";  //messagebox或者exceptionbox title
                GlobalVar.m_EString40 = "(打印文件)";
                GlobalVar.m_EString41 = "请选择文件";
                GlobalVar.m_EString42 = "合并";
                GlobalVar.m_EString42_1 = "横向合并";
                GlobalVar.m_EString43 = "手动目录与自动目录文件夹路径不能相同 ，请重新设置。";
                GlobalVar.m_EString44 = "应用成功!";
                GlobalVar.m_EString45 = "文件夹路径不能为空";
                GlobalVar.m_EString46 = "请选择所在文件夹";
                GlobalVar.m_EString47 = "手动目录与自动目录路径不能相同";
                GlobalVar.m_EString48 = "必须选择连续的喷头";
                GlobalVar.m_EString49 = "注意：设置起点与终点时不要裁到压纸片。";
                GlobalVar.m_EString50 = "不能与手动目录或者自动目录路径相同";
                GlobalVar.m_EString51 = "合成文件生成路径不存在";
                GlobalVar.m_EString52 = "没有选择需要合并的文件";
                GlobalVar.m_EString53 = "合成文件已经存在";
                GlobalVar.m_EString54 = "加载的文件类型不符合要求，退出加载: ";
                GlobalVar.m_EString55 = ";只能加载";
                GlobalVar.m_EString56 = "类型文件";
                GlobalVar.m_EString57 = "密码输入错误!";
                GlobalVar.m_EString58 = "请输入正确的IP地址:";
                GlobalVar.m_EString59 = "从手动模式切换到自动模式，需要重启软件!";
                GlobalVar.m_EString60 = "手动模式下IP发生更改，需要重启软件!";
                GlobalVar.m_EString61 = "网络已经恢复，需要重启软件!";
                GlobalVar.m_EString62 = "第一个数字不能为0";
                GlobalVar.m_EString63 = "只能输入0到255的数字!";
                GlobalVar.m_EString64 = "终点位置必须在起点位置之后";
                GlobalVar.m_EString65 = "注意:文件宽度超过分页设定，将被分页";
                GlobalVar.m_EString66 = "合并文件异常";
                GlobalVar.m_EString67 = "手动目录";
                GlobalVar.m_EString68 = "自动目录";
                GlobalVar.m_EString69 = "请输入正整数！";
                GlobalVar.m_EString70 = "错误";
                GlobalVar.m_EString71 = "不是一个有效项目。请指定一个介于";
                GlobalVar.m_EString72 = "到";
                GlobalVar.m_EString73 = "之间的数值！";
                GlobalVar.m_EString74 = "切换语言需要重启软件，是否切换？";
            }
            // This runs after either branch. It copies the directory labels just chosen, strings
            // 68 and 67, into MyCommonClass, so those fields always match the active language. It
            // must stay after the branches; moved before them, the fields would hold the previous
            // values.
            MyCommonClass.AutoFileName = GlobalVar.m_EString68;
            MyCommonClass.HandFileName = GlobalVar.m_EString67;
        }
        /// <summary>
        /// Language codes follow what this and the English handler store: 0 means Chinese and 1
        /// means English.
        /// </summary>
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If Chinese is already active, the handler returns at once, with no prompt and no
            // restart.
            if (SystemParam.m_nProgramLanguage == 0)
            {
                return;
            }
            // The process ends only if the user answers Yes. Choosing No leaves the setting and
            // the running program unchanged.
            if (System.Windows.Forms.MessageBox.Show(GlobalVar.m_EString74, GlobalVar.m_EString39,
             System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // The new language is stored before WriteSystemFile is called, so the file saved
                // to disk already holds the choice that the next launch will read.
                SystemParam.m_nProgramLanguage = 0;
                FileManager.WriteSystemFile();
                // Print_Release is wrapped in try so that a failure is logged and does not stop
                // the shutdown. The steps after it still run and the process still ends.
                try { LoadDll.Print_Release(); }
                catch (Exception ex)
                {
                    LogManager.LogMessage("Print Iamge", "Print_Release:" + ex.ToString());
                }
                // Any exception from closing the log is ignored, because the process is about to
                // end anyway.
                try
                {
                    LogManager.ReleaseShowLog();
                }
                catch (Exception)
                { }
                // Process.Kill ends the process at once. No FormClosing handlers, finally blocks
                // or Dispose run after it, which is why the settings write and the releases all
                // happen first. Nothing here starts a new instance; the new language appears the
                // next time the program is launched.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        /// <summary>
        /// This mirrors the Chinese handler with code 1. Any change to the shutdown order must be
        /// made in both handlers.
        /// </summary>
        private void 英文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If English is already active, the handler returns without prompting.
            if (SystemParam.m_nProgramLanguage == 1)
            {
                return;
            }
            if (System.Windows.Forms.MessageBox.Show(GlobalVar.m_EString74, GlobalVar.m_EString39,
            System.Windows.Forms.MessageBoxButtons.YesNo,
           System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Saving 1 here means the next launch will read 1 and pass it to IsShowEnglish,
                // which then takes the English branch.
                SystemParam.m_nProgramLanguage = 1;
                FileManager.WriteSystemFile();
                try { LoadDll.Print_Release(); }
                catch (Exception ex)
                {
                    LogManager.LogMessage("Print Iamge", "Print_Release:" + ex.ToString());
                }
                try
                {
                    LogManager.ReleaseShowLog();
                }
                catch (Exception) 
                { }
                // The process ends just as in the Chinese handler, after the setting has been
                // saved and the print library and log have been released.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }

        }
        private void timer3_Tick(object sender, EventArgs e)
        {

        }

        private void btn_Right_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is the standard pattern for a form's Dispose. When disposing is true, the call came
        /// from Dispose() and managed resources are released. When it is false, the call came from
        /// finalization and only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the form has no designer components, so the null check
            // avoids an exception during disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases, so the form's controls and window handle are
            // always released.
            base.Dispose(disposing);
        }



    }
}
