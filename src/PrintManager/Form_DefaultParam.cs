/*
 * Edits the printer's default parameters, which live in static fields of DefaultParam, through a
 * fixed-size dialog of numeric spinners. The constructor first builds the controls with their
 * designer ranges and defaults, then sets the labels for the current language, then loads the
 * stored DefaultParam values into the spinners. Clicking the apply button copies the spinners back
 * into DefaultParam, writes the system file and loads that parameter file through LoadDll. It also
 * sends the file name to the machine when the status call returns 1. The exit button closes the
 * dialog without saving.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace PrintManager
{
    /// <summary>
    ///   Form_DefaultParam 的摘要说明。
    /// </summary>
    public class Form_DefaultParam : Form
    {
        /// <summary>
        ///   必需的设计器变量。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Designer-created controls; each num_ spinner is paired with one DefaultParam field by
        /// Init_Widget and Save_Widget, so adding a setting means touching both methods.
        /// </summary>
        private GroupBox groupBox21;
        private Label label48;
        private Label label47;
        private Label label44;
        private Label label46;
        private GroupBox groupBox1;
        private Label label3;
        private Label label4;
        private NumericUpDown num_MotorHighSpd;
        private Label label1;
        private NumericUpDown num_MotorMidSpd;
        private NumericUpDown num_MotorLowSpd;
        private GroupBox groupBox2;
        private NumericUpDown num_PaperHighSpd;
        private Label label2;
        private NumericUpDown num_PaperLowSpd;
        private Label label6;
        private GroupBox groupBox3;
        private NumericUpDown num_RestartSpd;
        private Label label5;
        private NumericUpDown num_MotorMoveSpd;
        private NumericUpDown num_PaperMoveSpd;
        private Label label7;
        private Label label8;
        private Button button2;
        private Button button_Use;
        private GroupBox groupBox4;
        private NumericUpDown num_shanpencishu;
        private Label label10;
        private NumericUpDown num_PageWidthActual;
        private NumericUpDown num_PageWidthDesign;
        private NumericUpDown num_PageLengthActual;
        private NumericUpDown num_PageLengthDesign;
        private GroupBox groupBox5;
        private NumericUpDown num_jiansukeduHP45;
        private Label label9;
        private NumericUpDown num_jiansukeduTX806;
        private Label label12;
        private NumericUpDown num_jiansukeduTX800;
        private Label label11;
        private NumericUpDown num_PrintFinishRestartSpd;
        private Label label13;
        private GroupBox groupBox6;
        private NumericUpDown num_MotorHighSpdHP45;
        private Label label14;
        private NumericUpDown num_MotorMidSpdHP45;
        private Label label15;

        public Form_DefaultParam()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();

            // Must run after InitializeComponent, because the labels and group boxes it renames do
            // not exist before that call.
            IsShowEnglish(SystemParam.m_nProgramLanguage);

            // Runs after InitializeComponent so the stored values replace designer defaults such
            // as 1000 for the page sizes.
            Init_Widget();

            label47.Focus();
        }

        /// <summary>
        /// Setting NumericUpDown.Value outside the control's Minimum..Maximum throws
        /// ArgumentOutOfRangeException, so every stored DefaultParam value must already sit inside
        /// the range set in InitializeComponent.
        /// </summary>
        public void Init_Widget()
        {
            // The float page sizes are cast to int, which drops any fraction: a stored 297.6 shows
            // as 297, and Save_Widget would then write back 297. Their range is 1..500000.
            num_PageLengthActual.Value = (int) DefaultParam.m_nPaperRealLength;
            num_PageLengthDesign.Value = (int) DefaultParam.m_nPaperDesignLength;
            num_PageWidthActual.Value = (int) DefaultParam.m_nPaperRealWidth;
            num_PageWidthDesign.Value = (int) DefaultParam.m_nPaperDesignWidth;

            // Ranges here: high speed 30..100 (no Maximum is set, so the NumericUpDown default of
            // 100 applies), middle 10..50, low 5..30, and the HP45 pair likewise 30..100 and
            // 10..50.
            num_MotorHighSpd.Value = DefaultParam.m_nMotorHighSpeed;
            num_MotorMidSpd.Value = DefaultParam.m_nMotorMiddleSpeed;
            num_MotorLowSpd.Value = DefaultParam.m_nMotorLowSpeed;
            num_MotorMidSpdHP45.Value = DefaultParam.m_nMotorMiddleSpeedHP45;
            num_MotorHighSpdHP45.Value = DefaultParam.m_nMotorHighSpeedHP45;
            num_PaperLowSpd.Value = DefaultParam.m_nPaperLowSpeed;
            num_PaperHighSpd.Value = DefaultParam.m_nPaperHighSpeed;
            num_PaperMoveSpd.Value = DefaultParam.m_nPaperMoveSpeed;
            num_MotorMoveSpd.Value = DefaultParam.m_nMotorMoveSpeed;

            // Both reset speeds accept 10..70.
            num_RestartSpd.Value = DefaultParam.m_nMotorResetSpeed;
            num_PrintFinishRestartSpd.Value = DefaultParam.m_nMotorPrintFinishResetSpeed;

            // Accepts 1..500.
            num_shanpencishu.Value = DefaultParam.m_nshanpencishu;

            // The three early slow-down values accept 0..15, using the NumericUpDown default
            // Minimum of 0.
            num_jiansukeduHP45.Value = DefaultParam.m_njiansukedu;
            num_jiansukeduTX800.Value = DefaultParam.m_njiansukeduTX800;
            num_jiansukeduTX806.Value = DefaultParam.m_njiansukeduTX806;
        }

        /// <summary>
        /// Changes only the in-memory DefaultParam fields; nothing reaches disk or the machine
        /// until button_Use_Click writes the system file.
        /// </summary>
        public void Save_Widget()
        {
            // Converts the decimal spinner value back to the float field, so 297 becomes 297f.
            DefaultParam.m_nPaperRealLength = Convert.ToSingle(num_PageLengthActual.Value);
            DefaultParam.m_nPaperDesignLength = Convert.ToSingle(num_PageLengthDesign.Value);
            DefaultParam.m_nPaperRealWidth = Convert.ToSingle(num_PageWidthActual.Value);
            DefaultParam.m_nPaperDesignWidth = Convert.ToSingle(num_PageWidthDesign.Value);

            DefaultParam.m_nMotorHighSpeed = Convert.ToInt32(num_MotorHighSpd.Value);
            DefaultParam.m_nMotorMiddleSpeed = Convert.ToInt32(num_MotorMidSpd.Value);
            DefaultParam.m_nMotorLowSpeed = Convert.ToInt32(num_MotorLowSpd.Value);

            DefaultParam.m_nMotorHighSpeedHP45 = Convert.ToInt32(num_MotorHighSpdHP45.Value);
            DefaultParam.m_nMotorMiddleSpeedHP45 = Convert.ToInt32(num_MotorMidSpdHP45.Value);

            DefaultParam.m_nPaperLowSpeed = Convert.ToInt32(num_PaperLowSpd.Value);
            DefaultParam.m_nPaperHighSpeed = Convert.ToInt32(num_PaperHighSpd.Value);

            DefaultParam.m_nPaperMoveSpeed = Convert.ToInt32(num_PaperMoveSpd.Value);
            DefaultParam.m_nMotorMoveSpeed = Convert.ToInt32(num_MotorMoveSpd.Value);

            DefaultParam.m_nMotorResetSpeed = Convert.ToInt32(num_RestartSpd.Value);
            DefaultParam.m_nMotorPrintFinishResetSpeed = Convert.ToInt32(num_PrintFinishRestartSpd.Value);
            DefaultParam.m_nshanpencishu = Convert.ToInt32(num_shanpencishu.Value);

            DefaultParam.m_njiansukedu = Convert.ToInt32(num_jiansukeduHP45.Value);
            DefaultParam.m_njiansukeduTX800 = Convert.ToInt32(num_jiansukeduTX800.Value);
            DefaultParam.m_njiansukeduTX806 = Convert.ToInt32(num_jiansukeduTX806.Value);
        }

        /// <summary>
        /// Order matters: Save_Widget must come before WriteSystemFile so the file holds the edited
        /// values, and the file must be written before Print_LoadFile reads it.
        /// </summary>
        private void button_Use_Click(object sender, EventArgs e)
        {
            Save_Widget();
            FileManager.WriteSystemFile();

            // The path is plain string concatenation, so m_sFilePath has to carry its own trailing
            // separator.
            LoadDll.Print_LoadFile(GlobalVar.m_sFilePath + GlobalVar.m_sSystemParameterFileName);

            // Only a status of 1 sends the file name to the machine; for any other status the file
            // is still loaded but nothing is sent.
            if (LoadDll.Print_GetMachineStatus() == 1)
            {
                LoadDll.Print_SendFileName(GlobalVar.m_sFilePath + GlobalVar.m_sSystemParameterFileName);
            }
            // Shown whether or not the file name was sent.
            MessageBox.Show(GlobalVar.m_EString44);
        }

        /// <summary>
        /// Only flag 1 selects English; every other value, including 0 and negatives, falls through
        /// to the Chinese texts.
        /// </summary>
        public void IsShowEnglish(int flag)
        {
            if (flag == 1)
            {
                this.Text = "Default parameter";

                groupBox21.Text = "Scale";
                label48.Text = "Printed";
                label47.Text = "Designed";
                label44.Text = "Width(mm):";
                label46.Text = "Length(mm):";

                groupBox1.Text = "TX800/TX806 Print speed";
                label1.Text = "Fast:";
                label3.Text = "Normal:";
                label4.Text = "Slow:";

                groupBox2.Text = "Paper speed";
                label2.Text = "Fast:";
                label6.Text = "Slow:";

                groupBox3.Text = "Key setting";
                label5.Text = "Reset speed:";
                label7.Text = "Ink car\n speed:";
                label8.Text = "Paper speed:";

                button_Use.Text = "Update";
                groupBox4.Text = "Flash jet";
                label10.Text = "Time:";

                groupBox5.Text = "Slow down early";
                label12.Text = "TX806:";
                label11.Text = "TX800:";
                label9.Text = "HP45:";
                button2.Text = "Exit";

                groupBox6.Text = "HP45 Print speed";
                label15.Text = "Normal:";
                label14.Text = "Fast:";
                label13.Text = "Inktruck \nreset speed:";
            }
            else
            {
                Text = "默认参数设置";

                groupBox21.Text = "图形设置比例";
                label48.Text = "实测尺寸";
                label47.Text = "设计尺寸";
                label44.Text = "纸宽(mm):";
                label46.Text = "纸长(mm):";

                groupBox1.Text = "TX800/806速度设置";
                label1.Text = "高速:";
                label3.Text = "中速:";
                label4.Text = "低速:";

                groupBox2.Text = "进纸速度设置";
                label2.Text = "高速:";
                label6.Text = "低速:";

                groupBox3.Text = "按键速度设置";
                label5.Text = "复位速度:";
                label7.Text = "小车速度:";
                label8.Text = "走纸速度:";

                button_Use.Text = "应用";
                groupBox4.Text = "闪喷次数设置";
                label10.Text = "次数:";

                groupBox5.Text = "提前减速";
                label12.Text = "TX806提前减速(mm)";
                label11.Text = "TX800提前减速(mm)";
                label9.Text = "HP45提前减速(mm)";
                button2.Text = "退出";


                groupBox6.Text = "HP45速度设置";
                label15.Text = "中速";
                label14.Text = "高速";

                label13.Text = "打印完\n复位速度:";
            }
        }

        /// <summary>
        /// Closes without calling Save_Widget, so edits made since the last apply click are
        /// discarded.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///   清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only when disposing is true are the components container's members released; the
            // base call always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///   设计器支持所需的方法 - 不要使用代码编辑器修改
        ///   此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.num_PageWidthActual = new System.Windows.Forms.NumericUpDown();
            this.num_PageWidthDesign = new System.Windows.Forms.NumericUpDown();
            this.num_PageLengthActual = new System.Windows.Forms.NumericUpDown();
            this.num_PageLengthDesign = new System.Windows.Forms.NumericUpDown();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_MotorHighSpd = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.num_MotorMidSpd = new System.Windows.Forms.NumericUpDown();
            this.num_MotorLowSpd = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.num_PaperHighSpd = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.num_PaperLowSpd = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.num_PrintFinishRestartSpd = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.num_RestartSpd = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.num_MotorMoveSpd = new System.Windows.Forms.NumericUpDown();
            this.num_PaperMoveSpd = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button_Use = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.num_shanpencishu = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.num_jiansukeduTX806 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.num_jiansukeduTX800 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.num_jiansukeduHP45 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.num_MotorHighSpdHP45 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.num_MotorMidSpdHP45 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageWidthActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageWidthDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageLengthActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageLengthDesign)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorHighSpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorMidSpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorLowSpd)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaperHighSpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaperLowSpd)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PrintFinishRestartSpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RestartSpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorMoveSpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaperMoveSpd)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_shanpencishu)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiansukeduTX806)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiansukeduTX800)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiansukeduHP45)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorHighSpdHP45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorMidSpdHP45)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.num_PageWidthActual);
            this.groupBox21.Controls.Add(this.num_PageWidthDesign);
            this.groupBox21.Controls.Add(this.num_PageLengthActual);
            this.groupBox21.Controls.Add(this.num_PageLengthDesign);
            this.groupBox21.Controls.Add(this.label48);
            this.groupBox21.Controls.Add(this.label47);
            this.groupBox21.Controls.Add(this.label44);
            this.groupBox21.Controls.Add(this.label46);
            this.groupBox21.Location = new System.Drawing.Point(12, 12);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(352, 110);
            this.groupBox21.TabIndex = 30;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "图形设置比例";
            // 
            // num_PageWidthActual
            // 
            this.num_PageWidthActual.Location = new System.Drawing.Point(204, 77);
            this.num_PageWidthActual.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.num_PageWidthActual.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageWidthActual.Name = "num_PageWidthActual";
            this.num_PageWidthActual.Size = new System.Drawing.Size(100, 21);
            this.num_PageWidthActual.TabIndex = 40;
            this.num_PageWidthActual.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // num_PageWidthDesign
            // 
            this.num_PageWidthDesign.Location = new System.Drawing.Point(87, 77);
            this.num_PageWidthDesign.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.num_PageWidthDesign.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageWidthDesign.Name = "num_PageWidthDesign";
            this.num_PageWidthDesign.Size = new System.Drawing.Size(100, 21);
            this.num_PageWidthDesign.TabIndex = 37;
            this.num_PageWidthDesign.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // num_PageLengthActual
            // 
            this.num_PageLengthActual.Location = new System.Drawing.Point(204, 47);
            this.num_PageLengthActual.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.num_PageLengthActual.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageLengthActual.Name = "num_PageLengthActual";
            this.num_PageLengthActual.Size = new System.Drawing.Size(100, 21);
            this.num_PageLengthActual.TabIndex = 39;
            this.num_PageLengthActual.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // num_PageLengthDesign
            // 
            this.num_PageLengthDesign.Location = new System.Drawing.Point(87, 47);
            this.num_PageLengthDesign.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.num_PageLengthDesign.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageLengthDesign.Name = "num_PageLengthDesign";
            this.num_PageLengthDesign.Size = new System.Drawing.Size(100, 21);
            this.num_PageLengthDesign.TabIndex = 38;
            this.num_PageLengthDesign.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(222, 23);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(53, 12);
            this.label48.TabIndex = 33;
            this.label48.Text = "实测尺寸";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(106, 23);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 32;
            this.label47.Text = "设计尺寸";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(11, 82);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(59, 12);
            this.label44.TabIndex = 28;
            this.label44.Text = "纸宽(mm):";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(11, 51);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(59, 12);
            this.label46.TabIndex = 0;
            this.label46.Text = "纸长(mm):";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.num_MotorHighSpd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.num_MotorMidSpd);
            this.groupBox1.Controls.Add(this.num_MotorLowSpd);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 135);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TX800/806速度设置";
            // 
            // num_MotorHighSpd
            // 
            this.num_MotorHighSpd.Location = new System.Drawing.Point(87, 89);
            this.num_MotorHighSpd.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_MotorHighSpd.Name = "num_MotorHighSpd";
            this.num_MotorHighSpd.Size = new System.Drawing.Size(71, 21);
            this.num_MotorHighSpd.TabIndex = 42;
            this.num_MotorHighSpd.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "高速:";
            // 
            // num_MotorMidSpd
            // 
            this.num_MotorMidSpd.Location = new System.Drawing.Point(87, 56);
            this.num_MotorMidSpd.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.num_MotorMidSpd.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_MotorMidSpd.Name = "num_MotorMidSpd";
            this.num_MotorMidSpd.Size = new System.Drawing.Size(71, 21);
            this.num_MotorMidSpd.TabIndex = 40;
            this.num_MotorMidSpd.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // num_MotorLowSpd
            // 
            this.num_MotorLowSpd.Location = new System.Drawing.Point(87, 25);
            this.num_MotorLowSpd.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_MotorLowSpd.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_MotorLowSpd.Name = "num_MotorLowSpd";
            this.num_MotorLowSpd.Size = new System.Drawing.Size(71, 21);
            this.num_MotorLowSpd.TabIndex = 39;
            this.num_MotorLowSpd.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "中速:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "低速:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.num_PaperHighSpd);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.num_PaperLowSpd);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(191, 217);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(173, 71);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "进纸速度设置";
            // 
            // num_PaperHighSpd
            // 
            this.num_PaperHighSpd.Location = new System.Drawing.Point(72, 47);
            this.num_PaperHighSpd.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_PaperHighSpd.Name = "num_PaperHighSpd";
            this.num_PaperHighSpd.Size = new System.Drawing.Size(86, 21);
            this.num_PaperHighSpd.TabIndex = 42;
            this.num_PaperHighSpd.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 41;
            this.label2.Text = "高速:";
            // 
            // num_PaperLowSpd
            // 
            this.num_PaperLowSpd.Location = new System.Drawing.Point(72, 19);
            this.num_PaperLowSpd.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_PaperLowSpd.Name = "num_PaperLowSpd";
            this.num_PaperLowSpd.Size = new System.Drawing.Size(86, 21);
            this.num_PaperLowSpd.TabIndex = 39;
            this.num_PaperLowSpd.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "低速:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.num_PrintFinishRestartSpd);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.num_RestartSpd);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.num_MotorMoveSpd);
            this.groupBox3.Controls.Add(this.num_PaperMoveSpd);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(12, 269);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(173, 170);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "按键速度设置";
            // 
            // num_PrintFinishRestartSpd
            // 
            this.num_PrintFinishRestartSpd.Location = new System.Drawing.Point(87, 125);
            this.num_PrintFinishRestartSpd.Maximum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_PrintFinishRestartSpd.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_PrintFinishRestartSpd.Name = "num_PrintFinishRestartSpd";
            this.num_PrintFinishRestartSpd.Size = new System.Drawing.Size(71, 21);
            this.num_PrintFinishRestartSpd.TabIndex = 42;
            this.num_PrintFinishRestartSpd.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 122);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 24);
            this.label13.TabIndex = 41;
            this.label13.Text = "打印完\r\n复位速度:";
            // 
            // num_RestartSpd
            // 
            this.num_RestartSpd.Location = new System.Drawing.Point(87, 89);
            this.num_RestartSpd.Maximum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_RestartSpd.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_RestartSpd.Name = "num_RestartSpd";
            this.num_RestartSpd.Size = new System.Drawing.Size(71, 21);
            this.num_RestartSpd.TabIndex = 42;
            this.num_RestartSpd.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 41;
            this.label5.Text = "复位速度:";
            // 
            // num_MotorMoveSpd
            // 
            this.num_MotorMoveSpd.Location = new System.Drawing.Point(87, 56);
            this.num_MotorMoveSpd.Maximum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.num_MotorMoveSpd.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_MotorMoveSpd.Name = "num_MotorMoveSpd";
            this.num_MotorMoveSpd.Size = new System.Drawing.Size(71, 21);
            this.num_MotorMoveSpd.TabIndex = 40;
            this.num_MotorMoveSpd.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // num_PaperMoveSpd
            // 
            this.num_PaperMoveSpd.Location = new System.Drawing.Point(87, 25);
            this.num_PaperMoveSpd.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_PaperMoveSpd.Name = "num_PaperMoveSpd";
            this.num_PaperMoveSpd.Size = new System.Drawing.Size(71, 21);
            this.num_PaperMoveSpd.TabIndex = 39;
            this.num_PaperMoveSpd.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "小车速度:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "走纸速度:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(281, 445);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(83, 28);
            this.button2.TabIndex = 45;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_Use
            // 
            this.button_Use.Location = new System.Drawing.Point(169, 445);
            this.button_Use.Name = "button_Use";
            this.button_Use.Size = new System.Drawing.Size(83, 28);
            this.button_Use.TabIndex = 0;
            this.button_Use.Text = "应用";
            this.button_Use.UseVisualStyleBackColor = true;
            this.button_Use.Click += new System.EventHandler(this.button_Use_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.num_shanpencishu);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(191, 294);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(173, 45);
            this.groupBox4.TabIndex = 44;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "闪喷次数设置";
            // 
            // num_shanpencishu
            // 
            this.num_shanpencishu.Location = new System.Drawing.Point(72, 19);
            this.num_shanpencishu.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num_shanpencishu.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_shanpencishu.Name = "num_shanpencishu";
            this.num_shanpencishu.Size = new System.Drawing.Size(86, 21);
            this.num_shanpencishu.TabIndex = 39;
            this.num_shanpencishu.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "次数:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.num_jiansukeduTX806);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.num_jiansukeduTX800);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.num_jiansukeduHP45);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Location = new System.Drawing.Point(191, 344);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(173, 95);
            this.groupBox5.TabIndex = 45;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "提前减速";
            // 
            // num_jiansukeduTX806
            // 
            this.num_jiansukeduTX806.Location = new System.Drawing.Point(116, 73);
            this.num_jiansukeduTX806.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.num_jiansukeduTX806.Name = "num_jiansukeduTX806";
            this.num_jiansukeduTX806.Size = new System.Drawing.Size(56, 21);
            this.num_jiansukeduTX806.TabIndex = 39;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(113, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "TX806提前减速(mm):";
            // 
            // num_jiansukeduTX800
            // 
            this.num_jiansukeduTX800.Location = new System.Drawing.Point(116, 45);
            this.num_jiansukeduTX800.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.num_jiansukeduTX800.Name = "num_jiansukeduTX800";
            this.num_jiansukeduTX800.Size = new System.Drawing.Size(56, 21);
            this.num_jiansukeduTX800.TabIndex = 39;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "TX800提前减速(mm):";
            // 
            // num_jiansukeduHP45
            // 
            this.num_jiansukeduHP45.Location = new System.Drawing.Point(116, 18);
            this.num_jiansukeduHP45.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.num_jiansukeduHP45.Name = "num_jiansukeduHP45";
            this.num_jiansukeduHP45.Size = new System.Drawing.Size(56, 21);
            this.num_jiansukeduHP45.TabIndex = 39;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "HP45提前减速(mm):";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.num_MotorHighSpdHP45);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.num_MotorMidSpdHP45);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Location = new System.Drawing.Point(191, 128);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(172, 83);
            this.groupBox6.TabIndex = 46;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "HP45速度设置";
            // 
            // num_MotorHighSpdHP45
            // 
            this.num_MotorHighSpdHP45.Location = new System.Drawing.Point(74, 53);
            this.num_MotorHighSpdHP45.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_MotorHighSpdHP45.Name = "num_MotorHighSpdHP45";
            this.num_MotorHighSpdHP45.Size = new System.Drawing.Size(86, 21);
            this.num_MotorHighSpdHP45.TabIndex = 46;
            this.num_MotorHighSpdHP45.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 45;
            this.label14.Text = "高速:";
            // 
            // num_MotorMidSpdHP45
            // 
            this.num_MotorMidSpdHP45.Location = new System.Drawing.Point(74, 20);
            this.num_MotorMidSpdHP45.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.num_MotorMidSpdHP45.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_MotorMidSpdHP45.Name = "num_MotorMidSpdHP45";
            this.num_MotorMidSpdHP45.Size = new System.Drawing.Size(86, 21);
            this.num_MotorMidSpdHP45.TabIndex = 44;
            this.num_MotorMidSpdHP45.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 43;
            this.label15.Text = "中速:";
            // 
            // Form_DefaultParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 486);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_Use);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox21);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_DefaultParam";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "默认参数设置";
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageWidthActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageWidthDesign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageLengthActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PageLengthDesign)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorHighSpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorMidSpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorLowSpd)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaperHighSpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaperLowSpd)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PrintFinishRestartSpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RestartSpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorMoveSpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaperMoveSpd)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_shanpencishu)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiansukeduTX806)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiansukeduTX800)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiansukeduHP45)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorHighSpdHP45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MotorMidSpdHP45)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
