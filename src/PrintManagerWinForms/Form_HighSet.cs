using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// Distributor settings, opened after a login at level 0 or 1: the hot folders, file type,
    /// file name / time / head text, cleaning strips, page distance, mirror and rotation, paper
    /// width, print type, the IUT308 head enables, suction and colour. OK checks and saves them.
    /// Pages are always split at the paper width (ReadSystemParam forces m_bDevidePage on).
    /// </summary>
    public class Form_HighSet : Form
    {
        private bool english = SystemParam.m_nProgramLanguage == 1;
        private TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };
        public TextBox textBox_AutoDire, textBox_HandDire, textBox_MergeDire, textBox_MergeSaveDire, textBox_FileType, textBox_FileHeadText;
        public CheckBox checkBox_PrintFileName, checkBox_PrintSystemTime, checkBox_UseFileHead, checkBox_OfferClean, checkBox_SectionClean,
            checkBox_Mirror, checkBox_Rotate180, checkBox_RotatePage, checkBox_Suction, checkBox_Color;
        public CheckBox[] checkBox_Head = new CheckBox[4];
        public NumericUpDown num_CleanCount, num_PageDistance, num_PaperWidth;
        public ComboBox comboBox_PrintType;

        public Form_HighSet()
        {
            Text = T("Settings", "高级设置");
            ClientSize = new Size(560, 640);
            StartPosition = FormStartPosition.CenterParent;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));

            textBox_AutoDire = AddFolder(T("Automatic folder", "自动目录"), SystemParam.m_strAutoPrintDire);
            textBox_HandDire = AddFolder(T("Manual folder", "手动目录"), SystemParam.m_strHandPrintDire);
            textBox_MergeDire = AddFolder(T("Merge folder", "合并目录"), SystemParam.m_strMergePrintDire);
            textBox_MergeSaveDire = AddFolder(T("Merged files folder", "合并文件保存目录"), SystemParam.m_strMergePrintSaveDire);
            textBox_FileType = (TextBox)AddRow(T("File types", "文件类型"), new TextBox { Text = SystemParam.m_strFileType });
            checkBox_PrintFileName = AddCheck(T("Print the file name", "打印文件名"), SystemParam.m_bPrintFileName);
            checkBox_PrintSystemTime = AddCheck(T("Print the time", "打印时间"), SystemParam.m_bPrintSystemTime);
            checkBox_UseFileHead = AddCheck(T("Print the head text", "打印文件头"), SystemParam.m_bIsUseFileHead);
            textBox_FileHeadText = (TextBox)AddRow(T("Head text", "文件头内容"), new TextBox { Text = SystemParam.m_strFileHeadText });
            checkBox_OfferClean = AddCheck(T("Cleaning strip before printing", "打印前清洗条"), SystemParam.m_bPrintOfferClean);
            num_CleanCount = AddNumber(T("Cleaning strips", "清洗条数"), 0, 100, SystemParam.m_nBeforeDrawCleanCount);
            checkBox_SectionClean = AddCheck(T("Cleaning strip per section", "每段清洗"), SystemParam.m_bPerSectionClean);
            num_PageDistance = AddNumber(T("Page distance", "页间距"), 0, 100000, SystemParam.m_nPageDistance);
            checkBox_Mirror = AddCheck(T("Mirror", "镜像"), SystemParam.m_bMirrorImage);
            checkBox_Rotate180 = AddCheck(T("Rotate 180°", "旋转180°"), SystemParam.m_bRotate180Enabe);
            checkBox_RotatePage = AddCheck(T("Rotate pages", "分页旋转"), SystemParam.m_bRotatePagePrint);
            num_PaperWidth = AddNumber(T("Paper width (mm)", "纸宽(mm)"), 1, 100000, SystemParam.m_nPaperWidth);
            comboBox_PrintType = (ComboBox)AddRow(T("Print type", "打印类型"), new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboBox_PrintType.Items.AddRange(new object[] { T("Head printing", "喷头喷印"), T("8-ridge box", "打印8楞箱"), "XAAR1201", "IUT308" });
            comboBox_PrintType.SelectedIndex = Math.Max(0, Math.Min(3, MachineParam.m_nPrintType));
            bool[] heads = { MachineParam.m_bHead1EnabledIUT308, MachineParam.m_bHead2EnabledIUT308, MachineParam.m_bHead3EnabledIUT308, MachineParam.m_bHead4EnabledIUT308 };
            for (int i = 0; i < 4; i++)
            {
                checkBox_Head[i] = AddCheck("IUT308 " + T("head ", "喷头") + (i + 1), heads[i]);
            }
            checkBox_Suction = AddCheck(T("Suction", "吸风"), SystemParam.m_nSuctionEnable);
            checkBox_Color = AddCheck(T("Colour printing", "彩色打印"), SystemParam.m_bIsUseColorPrint);

            Button ok = new Button { Text = T("OK", "确定") };
            Button cancel = new Button { Text = T("Cancel", "取消"), DialogResult = DialogResult.Cancel };
            ok.Click += button_OK_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            Controls.Add(buttons);
        }

        private string T(string en, string zh)
        {
            return english ? en : zh;
        }

        private Control AddRow(string label, Control c)
        {
            table.RowCount++;
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount - 1);
            c.Dock = DockStyle.Fill;
            table.Controls.Add(c, 1, table.RowCount - 1);
            return c;
        }

        private CheckBox AddCheck(string label, bool value)
        {
            return (CheckBox)AddRow(label, new CheckBox { Checked = value });
        }

        private NumericUpDown AddNumber(string label, int min, int max, int value)
        {
            return (NumericUpDown)AddRow(label, new NumericUpDown { Minimum = min, Maximum = max, Value = Math.Max(min, Math.Min(max, value)) });
        }

        private TextBox AddFolder(string label, string value)
        {
            TextBox t = (TextBox)AddRow(label, new TextBox { Text = value });
            Button b = new Button { Text = "...", Width = 35 };
            b.Click += (s, e) =>
            {
                FolderBrowserDialog fd = new FolderBrowserDialog { Description = GlobalVar.m_EString46, SelectedPath = t.Text };
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    t.Text = fd.SelectedPath;
                }
            };
            table.Controls.Add(b, 2, table.RowCount - 1);
            return t;
        }

        private static bool SamePath(string a, string b)
        {
            return Path.GetFullPath(a).TrimEnd(Path.DirectorySeparatorChar) == Path.GetFullPath(b).TrimEnd(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Returns the message for wrong settings, or null when they can be saved.
        /// </summary>
        public string CheckSettings()
        {
            foreach (TextBox t in new[] { textBox_AutoDire, textBox_HandDire, textBox_MergeDire, textBox_MergeSaveDire })
            {
                if (t.Text.Trim() == "")
                {
                    return GlobalVar.m_EString45;
                }
            }
            if (SamePath(textBox_AutoDire.Text, textBox_HandDire.Text))
            {
                return GlobalVar.m_EString43;
            }
            if (SamePath(textBox_MergeDire.Text, textBox_AutoDire.Text) || SamePath(textBox_MergeDire.Text, textBox_HandDire.Text))
            {
                return GlobalVar.m_EString50;
            }
            // The enabled heads must follow one another: no enabled head after a gap.
            int first = Array.FindIndex(checkBox_Head, c => c.Checked);
            int last = Array.FindLastIndex(checkBox_Head, c => c.Checked);
            if (first < 0 || Array.FindIndex(checkBox_Head, first, last - first + 1, c => !c.Checked) >= 0)
            {
                return GlobalVar.m_EString48;
            }
            return null;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            string error = CheckSettings();
            if (error != null)
            {
                MessageBox.Show(error, GlobalVar.m_EString39);
                return;
            }
            SystemParam.m_strAutoPrintDire = textBox_AutoDire.Text.Trim();
            SystemParam.m_strHandPrintDire = textBox_HandDire.Text.Trim();
            SystemParam.m_strMergePrintDire = textBox_MergeDire.Text.Trim();
            SystemParam.m_strMergePrintSaveDire = textBox_MergeSaveDire.Text.Trim();
            SystemParam.m_strFileType = textBox_FileType.Text.Trim();
            SystemParam.m_bPrintFileName = checkBox_PrintFileName.Checked;
            SystemParam.m_bPrintSystemTime = checkBox_PrintSystemTime.Checked;
            SystemParam.m_bIsUseFileHead = checkBox_UseFileHead.Checked;
            SystemParam.m_strFileHeadText = textBox_FileHeadText.Text;
            SystemParam.m_bPrintOfferClean = checkBox_OfferClean.Checked;
            SystemParam.m_nBeforeDrawCleanCount = (int)num_CleanCount.Value;
            SystemParam.m_bPerSectionClean = checkBox_SectionClean.Checked;
            SystemParam.m_nPageDistance = (int)num_PageDistance.Value;
            SystemParam.m_bMirrorImage = checkBox_Mirror.Checked;
            SystemParam.m_bRotate180Enabe = checkBox_Rotate180.Checked;
            SystemParam.m_bRotatePagePrint = checkBox_RotatePage.Checked;
            SystemParam.m_nPaperWidth = (int)num_PaperWidth.Value;
            MachineParam.m_nPrintType = comboBox_PrintType.SelectedIndex;
            MachineParam.m_bHead1EnabledIUT308 = checkBox_Head[0].Checked;
            MachineParam.m_bHead2EnabledIUT308 = checkBox_Head[1].Checked;
            MachineParam.m_bHead3EnabledIUT308 = checkBox_Head[2].Checked;
            MachineParam.m_bHead4EnabledIUT308 = checkBox_Head[3].Checked;
            SystemParam.m_nSuctionEnable = checkBox_Suction.Checked;
            SystemParam.m_bIsUseColorPrint = checkBox_Color.Checked;
            foreach (string dire in new[] { SystemParam.m_strAutoPrintDire, SystemParam.m_strHandPrintDire, SystemParam.m_strMergePrintDire, SystemParam.m_strMergePrintSaveDire })
            {
                Directory.CreateDirectory(dire);
            }
            FileManager.WriteSystemFile();
            // Read back for the values that follow the print type (DPI, head count); the strip
            // bitmap grows to a wider paper as at the start.
            FileManager.ReadSystemParam();
            GlobalVar.FitStripBitmap();
            MessageBox.Show(GlobalVar.m_EString44, GlobalVar.m_EString39);
            DialogResult = DialogResult.OK;
        }
    }
}
