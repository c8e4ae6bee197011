/*
 * Edits the shared static MachineParam settings in one dialog: head enable flags and positions,
 * paper and motor speed choices, a high/middle/low grid of motion corrections, and the head count
 * with one value per count. Init_Widget copies MachineParam into the controls, and Save_Widget
 * copies them back. After a successful Save_Widget, the Apply, OK and silent save paths each call
 * FileManager.WriteSystemFile. InitializeComponent must run first, because every control field is
 * null until it creates them. Cancel only hides the form, so the instance survives and the public
 * Init_Widget can refill it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Media;

namespace PrintManager
{
    public class FrmMachineSet : Form
    {
        /// <summary>
        /// Disposed together with the form in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// groupBox1 holds four rows, one per head, each with an enable check box and a position
        /// text box that map to m_bHeadNEnabled and m_nHeadNPos.
        /// </summary>
        private GroupBox groupBox1;
        private TextBox textBox_Head4Pos;
        private Label label4;
        private CheckBox checkBox_Head4;
        private TextBox textBox_Head3Pos;
        private Label label3;
        private CheckBox checkBox_Head3;
        private TextBox textBox_Head2Pos;
        private Label label2;
        private CheckBox checkBox_Head2;
        private TextBox textBox_Head1Pos;
        private Label label1;
        private CheckBox checkBox_Head1;
        /// <summary>
        /// The checked button maps to m_nPaperSpeed: 0 for ZouzhiHighSpeed and 1 for
        /// ZouzhiLowSpeed.
        /// </summary>
        private GroupBox groupBox2;
        private RadioButton radioButton_ZouzhiLowSpeed;
        private RadioButton radioButton_ZouzhiHighSpeed;
        /// <summary>
        /// Three motor choices map to m_nMotorSpeed 0, 1 and 2 for high, middle and low.
        /// </summary>
        private GroupBox groupBox3;
        private RadioButton radioButton_MotorMiddleSpeed;
        private RadioButton radioButton_MotorLowSpeed;
        private RadioButton radioButton_MotorHighSpeed;
        /// <summary>
        /// groupBox4 is a grid of text boxes with one measure per row. The columns under label9,
        /// label10 and label11, at x 119, 250 and 383, hold the High, Middle and Low variants.
        /// </summary>
        private GroupBox groupBox4;
        private TextBox tb_RightLineHigh;
        private Label label5;
        private TextBox tb_LeftSpeedHigh;
        private Label label6;
        private TextBox tb_LeftLineHigh;
        private Label label7;
        private TextBox tb_DoubleDisHigh;
        private Label label8;
        private Label label11;
        private Label label10;
        private Label label9;
        private TextBox tb_RightLineLow;
        private TextBox tb_LeftSpeedLow;
        private TextBox tb_LeftLineLow;
        private TextBox tb_DoubleDisLow;
        private TextBox tb_RightLineMiddle;
        private TextBox tb_LeftSpeedMiddle;
        private TextBox tb_LeftLineMiddle;
        private TextBox tb_DoubleDisMiddle;
        private TextBox tb_RightBufferLow;
        private TextBox tb_LeftBufferLow;
        private TextBox tb_RightSpeedLow;
        private TextBox tb_RightBufferMiddle;
        private TextBox tb_LeftBufferMiddle;
        private TextBox tb_RightSpeedMiddle;
        private TextBox tb_RightBufferHigh;
        private Label label13;
        private TextBox tb_LeftBufferHigh;
        private Label label14;
        private TextBox tb_RightSpeedHigh;
        private Label label15;
        /// <summary>
        /// rBtn_One to rBtn_Four set m_nHeadNum to 1 through 4, and the four text boxes beneath
        /// them hold m_nHead1Zouzhimaichong to m_nHead4Zouzhimaichong.
        /// </summary>
        private GroupBox groupBox5;
        private RadioButton rBtn_Four;
        private RadioButton rBtn_Two;
        private RadioButton rBtn_Three;
        private RadioButton rBtn_One;
        private TextBox tb_FourHeadzouzhi;
        private TextBox tb_ThreeHeadzouzhi;
        private TextBox tb_TwoHeadzouzhi;
        private TextBox tb_SingleHeadzouzhi;
        private Button button_Use;
        private Button button2;
        private Button button_OK;

        public FrmMachineSet()
        {
            InitializeComponent();

            // This static switch turns off the WinForms check that throws when a control is
            // touched from a thread other than its creator, and it applies to every form in the
            // process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Must follow InitializeComponent, because the controls it fills are created there.
            Init_Widget();
        }

        public void Init_Widget()
        {

            // Any exception is shown in a message box. Controls set before the failing line keep
            // their MachineParam values, and the rest keep their designer values.
            try
            {
                checkBox_Head1.Checked = MachineParam.m_bHead1Enabled;
                checkBox_Head2.Checked = MachineParam.m_bHead2Enabled;
                checkBox_Head3.Checked = MachineParam.m_bHead3Enabled;
                checkBox_Head4.Checked = MachineParam.m_bHead4Enabled;

                textBox_Head1Pos.Text = MachineParam.m_nHead1Pos.ToString();
                textBox_Head2Pos.Text = MachineParam.m_nHead2Pos.ToString();
                textBox_Head3Pos.Text = MachineParam.m_nHead3Pos.ToString();
                textBox_Head4Pos.Text = MachineParam.m_nHead4Pos.ToString();

                // Only 0 selects high. Any other value, for example 7, shows as low and a later
                // save writes it back as 1.
                if (MachineParam.m_nPaperSpeed == 0)
                {
                    radioButton_ZouzhiHighSpeed.Checked = true;
                }
                else
                {
                    radioButton_ZouzhiLowSpeed.Checked = true;
                }

                // 0 and 1 pick high and middle. Every other value, negatives included, shows as
                // low and saves back as 2.
                if (MachineParam.m_nMotorSpeed == 0)
                {
                    radioButton_MotorHighSpeed.Checked = true;
                }
                else if (MachineParam.m_nMotorSpeed == 1)
                {
                    radioButton_MotorMiddleSpeed.Checked = true;
                }
                else
                {
                    radioButton_MotorLowSpeed.Checked = true;
                }

                tb_DoubleDisHigh.Text = MachineParam.m_nDoublePrintError_High.ToString();
                tb_DoubleDisMiddle.Text = MachineParam.m_nDoublePrintError_Middle.ToString();
                tb_DoubleDisLow.Text = MachineParam.m_nDoublePrintError_Low.ToString();
                tb_LeftLineHigh.Text = MachineParam.m_nLeftLineCheck_High.ToString();
                tb_LeftLineMiddle.Text = MachineParam.m_nLeftLineCheck_Middle.ToString();
                tb_LeftLineLow.Text = MachineParam.m_nLeftLineCheck_Low.ToString();
                tb_LeftSpeedHigh.Text = MachineParam.m_nLeftSpeedDis_High.ToString();
                tb_LeftSpeedMiddle.Text = MachineParam.m_nLeftSpeedDis_Middle.ToString();
                tb_LeftSpeedLow.Text = MachineParam.m_nLeftSpeedDis_Low.ToString();
                tb_RightLineHigh.Text = MachineParam.m_nRightLineCheck_High.ToString();
                tb_RightLineMiddle.Text = MachineParam.m_nRightLineCheck_Middle.ToString();
                tb_RightLineLow.Text = MachineParam.m_nRightLineCheck_Low.ToString();
                tb_RightSpeedHigh.Text = MachineParam.m_nRightSpeedDis_High.ToString();
                tb_RightSpeedMiddle.Text = MachineParam.m_nRightSpeedDis_Middle.ToString();
                tb_RightSpeedLow.Text = MachineParam.m_nRightSpeedDis_Low.ToString();
                tb_LeftBufferHigh.Text = MachineParam.m_nLeftBufferDis_High.ToString();
                tb_LeftBufferMiddle.Text = MachineParam.m_nLeftBufferDis_Middle.ToString();
                tb_LeftBufferLow.Text = MachineParam.m_nLeftBufferDis_Low.ToString();
                tb_RightBufferHigh.Text = MachineParam.m_nRightBufferDis_High.ToString();
                tb_RightBufferMiddle.Text = MachineParam.m_nRightBufferDis_Middle.ToString();
                tb_RightBufferLow.Text = MachineParam.m_nRightBufferDis_Low.ToString();

                // There is no default branch, so a head count outside 1 to 4 leaves the designer's
                // choice, rBtn_Two, checked, and saving would then store 2.
                switch (MachineParam.m_nHeadNum)
                {
                    case 1:
                        rBtn_One.Checked = true;
                        break;
                    case 2:
                        rBtn_Two.Checked = true;
                        break;
                    case 3:
                        rBtn_Three.Checked = true;
                        break;
                    case 4:
                        rBtn_Four.Checked = true;
                        break;
                }

                tb_SingleHeadzouzhi.Text = MachineParam.m_nHead1Zouzhimaichong.ToString();
                tb_TwoHeadzouzhi.Text = MachineParam.m_nHead2Zouzhimaichong.ToString();
                tb_ThreeHeadzouzhi.Text = MachineParam.m_nHead3Zouzhimaichong.ToString();
                tb_FourHeadzouzhi.Text = MachineParam.m_nHead4Zouzhimaichong.ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the controls back to MachineParam in order. Convert.ToInt32 throws on empty,
        /// non-numeric or out-of-range text. Fields before the failing box keep their new values
        /// and later ones stay unchanged. The exception is shown and false returned, so the caller
        /// writes no file.
        /// </summary>
        public bool Save_Widget()
        {
            try
            {
                // These four flags come from check boxes and cannot throw, so they are stored even
                // when a later text box fails to convert.
                MachineParam.m_bHead1Enabled = checkBox_Head1.Checked;
                MachineParam.m_bHead2Enabled = checkBox_Head2.Checked;
                MachineParam.m_bHead3Enabled = checkBox_Head3.Checked;
                MachineParam.m_bHead4Enabled = checkBox_Head4.Checked;
                MachineParam.m_nHead1Pos = Convert.ToInt32(textBox_Head1Pos.Text);
                MachineParam.m_nHead2Pos = Convert.ToInt32(textBox_Head2Pos.Text);
                MachineParam.m_nHead3Pos = Convert.ToInt32(textBox_Head3Pos.Text);
                MachineParam.m_nHead4Pos = Convert.ToInt32(textBox_Head4Pos.Text);

                if (radioButton_ZouzhiHighSpeed.Checked)
                {
                    MachineParam.m_nPaperSpeed = 0;
                }
                else
                {
                    MachineParam.m_nPaperSpeed = 1;
                }

                // If no motor button is checked, m_nMotorSpeed keeps its previous value. The
                // head-count chain below behaves the same way.
                if (radioButton_MotorHighSpeed.Checked)
                {
                    MachineParam.m_nMotorSpeed = 0;
                }
                else if (radioButton_MotorMiddleSpeed.Checked)
                {
                    MachineParam.m_nMotorSpeed = 1;
                }
                else if (radioButton_MotorLowSpeed.Checked)
                {
                    MachineParam.m_nMotorSpeed = 2;
                }

                MachineParam.m_nDoublePrintError_High = Convert.ToInt32(tb_DoubleDisHigh.Text);
                MachineParam.m_nDoublePrintError_Middle = Convert.ToInt32(tb_DoubleDisMiddle.Text);
                MachineParam.m_nDoublePrintError_Low = Convert.ToInt32(tb_DoubleDisLow.Text);
                MachineParam.m_nLeftLineCheck_High = Convert.ToInt32(tb_LeftLineHigh.Text);
                MachineParam.m_nLeftLineCheck_Middle = Convert.ToInt32(tb_LeftLineMiddle.Text);
                MachineParam.m_nLeftLineCheck_Low = Convert.ToInt32(tb_LeftLineLow.Text);
                MachineParam.m_nLeftSpeedDis_High = Convert.ToInt32(tb_LeftSpeedHigh.Text);
                MachineParam.m_nLeftSpeedDis_Middle = Convert.ToInt32(tb_LeftSpeedMiddle.Text);
                MachineParam.m_nLeftSpeedDis_Low = Convert.ToInt32(tb_LeftSpeedLow.Text);
                MachineParam.m_nRightLineCheck_High = Convert.ToInt32(tb_RightLineHigh.Text);
                MachineParam.m_nRightLineCheck_Middle = Convert.ToInt32(tb_RightLineMiddle.Text);
                MachineParam.m_nRightLineCheck_Low = Convert.ToInt32(tb_RightLineLow.Text);
                MachineParam.m_nRightSpeedDis_High = Convert.ToInt32(tb_RightSpeedHigh.Text);
                MachineParam.m_nRightSpeedDis_Middle = Convert.ToInt32(tb_RightSpeedMiddle.Text);
                MachineParam.m_nRightSpeedDis_Low = Convert.ToInt32(tb_RightSpeedLow.Text);

                MachineParam.m_nLeftBufferDis_High = Convert.ToInt32(tb_LeftBufferHigh.Text);
                MachineParam.m_nLeftBufferDis_Middle = Convert.ToInt32(tb_LeftBufferMiddle.Text);
                MachineParam.m_nLeftBufferDis_Low = Convert.ToInt32(tb_LeftBufferLow.Text);
                MachineParam.m_nRightBufferDis_High = Convert.ToInt32(tb_RightBufferHigh.Text);
                MachineParam.m_nRightBufferDis_Middle = Convert.ToInt32(tb_RightBufferMiddle.Text);
                MachineParam.m_nRightBufferDis_Low = Convert.ToInt32(tb_RightBufferLow.Text);

                if (rBtn_One.Checked)
                {
                    MachineParam.m_nHeadNum = 1;
                }
                else if (rBtn_Two.Checked)
                {
                    MachineParam.m_nHeadNum = 2;
                }
                else if (rBtn_Three.Checked)
                {
                    MachineParam.m_nHeadNum = 3;
                }
                else if (rBtn_Four.Checked)
                {
                    MachineParam.m_nHeadNum = 4;
                }
                // All four values are converted whatever m_nHeadNum is, so an empty box for an
                // unselected head count still fails the whole save.
                MachineParam.m_nHead1Zouzhimaichong = Convert.ToInt32(tb_SingleHeadzouzhi.Text);
                MachineParam.m_nHead2Zouzhimaichong = Convert.ToInt32(tb_TwoHeadzouzhi.Text);
                MachineParam.m_nHead3Zouzhimaichong = Convert.ToInt32(tb_ThreeHeadzouzhi.Text);
                MachineParam.m_nHead4Zouzhimaichong = Convert.ToInt32(tb_FourHeadzouzhi.Text);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Apply saves the controls, writes the file and confirms with a message box while the form
        /// stays open. A failed Save_Widget returns before the file write, so no confirmation
        /// appears.
        /// </summary>
        public void button_Use_Click(object sender, EventArgs e)
        {
            if (!Save_Widget())
                return;
            FileManager.WriteSystemFile();
            MessageBox.Show("应用成功!");
        }

        /// <summary>
        /// Follows the same save-and-write path as Apply but shows no message on success.
        /// Save_Widget still shows its own error box on failure.
        /// </summary>
        public void button_AutoStatus_Click(object sender, EventArgs e)
        {
            if (!Save_Widget())
                return;
            FileManager.WriteSystemFile();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Hide rather than Close keeps the form and its controls alive. Nothing is saved, and
            // unsaved text stays in the boxes until Init_Widget refills them.
            Hide();
        }

        public void button_OK_Click(object sender, EventArgs e)
        {
            // On a failed save this returns before Hide, so the dialog stays open with the entered
            // values for correction.
            if (!Save_Widget())
                return;
            FileManager.WriteSystemFile();
            MessageBox.Show("保存成功!");
            Hide();
        }

        /// <summary>
        /// Public silent save with the same steps as button_AutoStatus_Click, callable without an
        /// event sender or arguments.
        /// </summary>
        public void SaveAutoStaus()
        {
            if (!Save_Widget())
                return;
            FileManager.WriteSystemFile();
        }

        /// <summary>
        /// Releases components when disposing is true, then lets Form release its child controls
        /// and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control, sets its initial text or check state, and wires Click
        /// handlers for button_Use, button2 and button_OK. The SuspendLayout and ResumeLayout pairs
        /// batch layout until all children are added. The form becomes a fixed tool window centred
        /// on its parent, with no maximize box or icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_Head4Pos = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_Head4 = new System.Windows.Forms.CheckBox();
            this.textBox_Head3Pos = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_Head3 = new System.Windows.Forms.CheckBox();
            this.textBox_Head2Pos = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_Head2 = new System.Windows.Forms.CheckBox();
            this.textBox_Head1Pos = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_Head1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_ZouzhiLowSpeed = new System.Windows.Forms.RadioButton();
            this.radioButton_ZouzhiHighSpeed = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_MotorMiddleSpeed = new System.Windows.Forms.RadioButton();
            this.radioButton_MotorLowSpeed = new System.Windows.Forms.RadioButton();
            this.radioButton_MotorHighSpeed = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tb_RightBufferLow = new System.Windows.Forms.TextBox();
            this.tb_LeftBufferLow = new System.Windows.Forms.TextBox();
            this.tb_RightSpeedLow = new System.Windows.Forms.TextBox();
            this.tb_RightBufferMiddle = new System.Windows.Forms.TextBox();
            this.tb_LeftBufferMiddle = new System.Windows.Forms.TextBox();
            this.tb_RightSpeedMiddle = new System.Windows.Forms.TextBox();
            this.tb_RightBufferHigh = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_LeftBufferHigh = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_RightSpeedHigh = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_RightLineLow = new System.Windows.Forms.TextBox();
            this.tb_LeftSpeedLow = new System.Windows.Forms.TextBox();
            this.tb_LeftLineLow = new System.Windows.Forms.TextBox();
            this.tb_DoubleDisLow = new System.Windows.Forms.TextBox();
            this.tb_RightLineMiddle = new System.Windows.Forms.TextBox();
            this.tb_LeftSpeedMiddle = new System.Windows.Forms.TextBox();
            this.tb_LeftLineMiddle = new System.Windows.Forms.TextBox();
            this.tb_DoubleDisMiddle = new System.Windows.Forms.TextBox();
            this.tb_RightLineHigh = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_LeftSpeedHigh = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_LeftLineHigh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_DoubleDisHigh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tb_FourHeadzouzhi = new System.Windows.Forms.TextBox();
            this.tb_ThreeHeadzouzhi = new System.Windows.Forms.TextBox();
            this.rBtn_Four = new System.Windows.Forms.RadioButton();
            this.tb_TwoHeadzouzhi = new System.Windows.Forms.TextBox();
            this.rBtn_Two = new System.Windows.Forms.RadioButton();
            this.tb_SingleHeadzouzhi = new System.Windows.Forms.TextBox();
            this.rBtn_Three = new System.Windows.Forms.RadioButton();
            this.rBtn_One = new System.Windows.Forms.RadioButton();
            this.button_Use = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Head4Pos);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.checkBox_Head4);
            this.groupBox1.Controls.Add(this.textBox_Head3Pos);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBox_Head3);
            this.groupBox1.Controls.Add(this.textBox_Head2Pos);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBox_Head2);
            this.groupBox1.Controls.Add(this.textBox_Head1Pos);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBox_Head1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 193);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "喷头位置设置";
            // 
            // textBox_Head4Pos
            // 
            this.textBox_Head4Pos.Location = new System.Drawing.Point(97, 163);
            this.textBox_Head4Pos.Name = "textBox_Head4Pos";
            this.textBox_Head4Pos.Size = new System.Drawing.Size(112, 25);
            this.textBox_Head4Pos.TabIndex = 11;
            this.textBox_Head4Pos.Text = "1104";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "喷头4:";
            // 
            // checkBox_Head4
            // 
            this.checkBox_Head4.AutoSize = true;
            this.checkBox_Head4.Location = new System.Drawing.Point(61, 171);
            this.checkBox_Head4.Name = "checkBox_Head4";
            this.checkBox_Head4.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Head4.TabIndex = 9;
            this.checkBox_Head4.UseVisualStyleBackColor = true;
            // 
            // textBox_Head3Pos
            // 
            this.textBox_Head3Pos.Location = new System.Drawing.Point(97, 118);
            this.textBox_Head3Pos.Name = "textBox_Head3Pos";
            this.textBox_Head3Pos.Size = new System.Drawing.Size(112, 25);
            this.textBox_Head3Pos.TabIndex = 8;
            this.textBox_Head3Pos.Text = "736";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "喷头3:";
            // 
            // checkBox_Head3
            // 
            this.checkBox_Head3.AutoSize = true;
            this.checkBox_Head3.Location = new System.Drawing.Point(61, 126);
            this.checkBox_Head3.Name = "checkBox_Head3";
            this.checkBox_Head3.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Head3.TabIndex = 6;
            this.checkBox_Head3.UseVisualStyleBackColor = true;
            // 
            // textBox_Head2Pos
            // 
            this.textBox_Head2Pos.Location = new System.Drawing.Point(97, 74);
            this.textBox_Head2Pos.Name = "textBox_Head2Pos";
            this.textBox_Head2Pos.Size = new System.Drawing.Size(112, 25);
            this.textBox_Head2Pos.TabIndex = 5;
            this.textBox_Head2Pos.Text = "372";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "喷头2:";
            // 
            // checkBox_Head2
            // 
            this.checkBox_Head2.AutoSize = true;
            this.checkBox_Head2.Checked = true;
            this.checkBox_Head2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Head2.Location = new System.Drawing.Point(61, 82);
            this.checkBox_Head2.Name = "checkBox_Head2";
            this.checkBox_Head2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Head2.TabIndex = 3;
            this.checkBox_Head2.UseVisualStyleBackColor = true;
            // 
            // textBox_Head1Pos
            // 
            this.textBox_Head1Pos.Location = new System.Drawing.Point(97, 31);
            this.textBox_Head1Pos.Name = "textBox_Head1Pos";
            this.textBox_Head1Pos.Size = new System.Drawing.Size(112, 25);
            this.textBox_Head1Pos.TabIndex = 2;
            this.textBox_Head1Pos.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "喷头1:";
            // 
            // checkBox_Head1
            // 
            this.checkBox_Head1.AutoSize = true;
            this.checkBox_Head1.Checked = true;
            this.checkBox_Head1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Head1.Location = new System.Drawing.Point(61, 39);
            this.checkBox_Head1.Name = "checkBox_Head1";
            this.checkBox_Head1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Head1.TabIndex = 0;
            this.checkBox_Head1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_ZouzhiLowSpeed);
            this.groupBox2.Controls.Add(this.radioButton_ZouzhiHighSpeed);
            this.groupBox2.Location = new System.Drawing.Point(12, 221);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 65);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "送纸速度(步进)";
            // 
            // radioButton_ZouzhiLowSpeed
            // 
            this.radioButton_ZouzhiLowSpeed.AutoSize = true;
            this.radioButton_ZouzhiLowSpeed.Location = new System.Drawing.Point(87, 34);
            this.radioButton_ZouzhiLowSpeed.Name = "radioButton_ZouzhiLowSpeed";
            this.radioButton_ZouzhiLowSpeed.Size = new System.Drawing.Size(41, 24);
            this.radioButton_ZouzhiLowSpeed.TabIndex = 1;
            this.radioButton_ZouzhiLowSpeed.Text = "低";
            this.radioButton_ZouzhiLowSpeed.UseVisualStyleBackColor = true;
            // 
            // radioButton_ZouzhiHighSpeed
            // 
            this.radioButton_ZouzhiHighSpeed.AutoSize = true;
            this.radioButton_ZouzhiHighSpeed.Checked = true;
            this.radioButton_ZouzhiHighSpeed.Location = new System.Drawing.Point(11, 34);
            this.radioButton_ZouzhiHighSpeed.Name = "radioButton_ZouzhiHighSpeed";
            this.radioButton_ZouzhiHighSpeed.Size = new System.Drawing.Size(41, 24);
            this.radioButton_ZouzhiHighSpeed.TabIndex = 0;
            this.radioButton_ZouzhiHighSpeed.TabStop = true;
            this.radioButton_ZouzhiHighSpeed.Text = "高";
            this.radioButton_ZouzhiHighSpeed.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_MotorMiddleSpeed);
            this.groupBox3.Controls.Add(this.radioButton_MotorLowSpeed);
            this.groupBox3.Controls.Add(this.radioButton_MotorHighSpeed);
            this.groupBox3.Location = new System.Drawing.Point(12, 303);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(225, 65);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "喷车运行(伺服)";
            // 
            // radioButton_MotorMiddleSpeed
            // 
            this.radioButton_MotorMiddleSpeed.AutoSize = true;
            this.radioButton_MotorMiddleSpeed.Location = new System.Drawing.Point(87, 34);
            this.radioButton_MotorMiddleSpeed.Name = "radioButton_MotorMiddleSpeed";
            this.radioButton_MotorMiddleSpeed.Size = new System.Drawing.Size(41, 24);
            this.radioButton_MotorMiddleSpeed.TabIndex = 2;
            this.radioButton_MotorMiddleSpeed.Text = "中";
            this.radioButton_MotorMiddleSpeed.UseVisualStyleBackColor = true;
            // 
            // radioButton_MotorLowSpeed
            // 
            this.radioButton_MotorLowSpeed.AutoSize = true;
            this.radioButton_MotorLowSpeed.Location = new System.Drawing.Point(158, 34);
            this.radioButton_MotorLowSpeed.Name = "radioButton_MotorLowSpeed";
            this.radioButton_MotorLowSpeed.Size = new System.Drawing.Size(41, 24);
            this.radioButton_MotorLowSpeed.TabIndex = 1;
            this.radioButton_MotorLowSpeed.Text = "低";
            this.radioButton_MotorLowSpeed.UseVisualStyleBackColor = true;
            // 
            // radioButton_MotorHighSpeed
            // 
            this.radioButton_MotorHighSpeed.AutoSize = true;
            this.radioButton_MotorHighSpeed.Checked = true;
            this.radioButton_MotorHighSpeed.Location = new System.Drawing.Point(11, 34);
            this.radioButton_MotorHighSpeed.Name = "radioButton_MotorHighSpeed";
            this.radioButton_MotorHighSpeed.Size = new System.Drawing.Size(41, 24);
            this.radioButton_MotorHighSpeed.TabIndex = 0;
            this.radioButton_MotorHighSpeed.TabStop = true;
            this.radioButton_MotorHighSpeed.Text = "高";
            this.radioButton_MotorHighSpeed.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tb_RightBufferLow);
            this.groupBox4.Controls.Add(this.tb_LeftBufferLow);
            this.groupBox4.Controls.Add(this.tb_RightSpeedLow);
            this.groupBox4.Controls.Add(this.tb_RightBufferMiddle);
            this.groupBox4.Controls.Add(this.tb_LeftBufferMiddle);
            this.groupBox4.Controls.Add(this.tb_RightSpeedMiddle);
            this.groupBox4.Controls.Add(this.tb_RightBufferHigh);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.tb_LeftBufferHigh);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.tb_RightSpeedHigh);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.tb_RightLineLow);
            this.groupBox4.Controls.Add(this.tb_LeftSpeedLow);
            this.groupBox4.Controls.Add(this.tb_LeftLineLow);
            this.groupBox4.Controls.Add(this.tb_DoubleDisLow);
            this.groupBox4.Controls.Add(this.tb_RightLineMiddle);
            this.groupBox4.Controls.Add(this.tb_LeftSpeedMiddle);
            this.groupBox4.Controls.Add(this.tb_LeftLineMiddle);
            this.groupBox4.Controls.Add(this.tb_DoubleDisMiddle);
            this.groupBox4.Controls.Add(this.tb_RightLineHigh);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.tb_LeftSpeedHigh);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.tb_LeftLineHigh);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.tb_DoubleDisHigh);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(261, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(509, 257);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "运动接线校正";
            // 
            // tb_RightBufferLow
            // 
            this.tb_RightBufferLow.Location = new System.Drawing.Point(383, 229);
            this.tb_RightBufferLow.Name = "tb_RightBufferLow";
            this.tb_RightBufferLow.Size = new System.Drawing.Size(112, 25);
            this.tb_RightBufferLow.TabIndex = 37;
            this.tb_RightBufferLow.Text = "0";
            // 
            // tb_LeftBufferLow
            // 
            this.tb_LeftBufferLow.Location = new System.Drawing.Point(383, 198);
            this.tb_LeftBufferLow.Name = "tb_LeftBufferLow";
            this.tb_LeftBufferLow.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftBufferLow.TabIndex = 36;
            this.tb_LeftBufferLow.Text = "0";
            // 
            // tb_RightSpeedLow
            // 
            this.tb_RightSpeedLow.Location = new System.Drawing.Point(383, 168);
            this.tb_RightSpeedLow.Name = "tb_RightSpeedLow";
            this.tb_RightSpeedLow.Size = new System.Drawing.Size(112, 25);
            this.tb_RightSpeedLow.TabIndex = 35;
            this.tb_RightSpeedLow.Text = "1500";
            // 
            // tb_RightBufferMiddle
            // 
            this.tb_RightBufferMiddle.Location = new System.Drawing.Point(250, 227);
            this.tb_RightBufferMiddle.Name = "tb_RightBufferMiddle";
            this.tb_RightBufferMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_RightBufferMiddle.TabIndex = 33;
            this.tb_RightBufferMiddle.Text = "0";
            // 
            // tb_LeftBufferMiddle
            // 
            this.tb_LeftBufferMiddle.Location = new System.Drawing.Point(250, 196);
            this.tb_LeftBufferMiddle.Name = "tb_LeftBufferMiddle";
            this.tb_LeftBufferMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftBufferMiddle.TabIndex = 32;
            this.tb_LeftBufferMiddle.Text = "0";
            // 
            // tb_RightSpeedMiddle
            // 
            this.tb_RightSpeedMiddle.Location = new System.Drawing.Point(250, 166);
            this.tb_RightSpeedMiddle.Name = "tb_RightSpeedMiddle";
            this.tb_RightSpeedMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_RightSpeedMiddle.TabIndex = 31;
            this.tb_RightSpeedMiddle.Text = "2000";
            // 
            // tb_RightBufferHigh
            // 
            this.tb_RightBufferHigh.Location = new System.Drawing.Point(119, 227);
            this.tb_RightBufferHigh.Name = "tb_RightBufferHigh";
            this.tb_RightBufferHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_RightBufferHigh.TabIndex = 28;
            this.tb_RightBufferHigh.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 230);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 20);
            this.label13.TabIndex = 27;
            this.label13.Text = "右边缓冲量:";
            // 
            // tb_LeftBufferHigh
            // 
            this.tb_LeftBufferHigh.Location = new System.Drawing.Point(119, 196);
            this.tb_LeftBufferHigh.Name = "tb_LeftBufferHigh";
            this.tb_LeftBufferHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftBufferHigh.TabIndex = 26;
            this.tb_LeftBufferHigh.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 199);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 20);
            this.label14.TabIndex = 25;
            this.label14.Text = "左边缓冲量:";
            // 
            // tb_RightSpeedHigh
            // 
            this.tb_RightSpeedHigh.Location = new System.Drawing.Point(119, 166);
            this.tb_RightSpeedHigh.Name = "tb_RightSpeedHigh";
            this.tb_RightSpeedHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_RightSpeedHigh.TabIndex = 24;
            this.tb_RightSpeedHigh.Text = "2000";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 169);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 20);
            this.label15.TabIndex = 23;
            this.label15.Text = "右边变速距离:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(409, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 20);
            this.label11.TabIndex = 22;
            this.label11.Text = "低";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(279, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 20);
            this.label10.TabIndex = 21;
            this.label10.Text = "中";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(150, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 20);
            this.label9.TabIndex = 20;
            this.label9.Text = "高";
            // 
            // tb_RightLineLow
            // 
            this.tb_RightLineLow.Location = new System.Drawing.Point(383, 134);
            this.tb_RightLineLow.Name = "tb_RightLineLow";
            this.tb_RightLineLow.Size = new System.Drawing.Size(112, 25);
            this.tb_RightLineLow.TabIndex = 19;
            this.tb_RightLineLow.Text = "0";
            // 
            // tb_LeftSpeedLow
            // 
            this.tb_LeftSpeedLow.Location = new System.Drawing.Point(383, 103);
            this.tb_LeftSpeedLow.Name = "tb_LeftSpeedLow";
            this.tb_LeftSpeedLow.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftSpeedLow.TabIndex = 18;
            this.tb_LeftSpeedLow.Text = "1500";
            // 
            // tb_LeftLineLow
            // 
            this.tb_LeftLineLow.Location = new System.Drawing.Point(383, 72);
            this.tb_LeftLineLow.Name = "tb_LeftLineLow";
            this.tb_LeftLineLow.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftLineLow.TabIndex = 17;
            this.tb_LeftLineLow.Text = "0";
            // 
            // tb_DoubleDisLow
            // 
            this.tb_DoubleDisLow.Location = new System.Drawing.Point(383, 42);
            this.tb_DoubleDisLow.Name = "tb_DoubleDisLow";
            this.tb_DoubleDisLow.Size = new System.Drawing.Size(112, 25);
            this.tb_DoubleDisLow.TabIndex = 16;
            this.tb_DoubleDisLow.Text = "10";
            // 
            // tb_RightLineMiddle
            // 
            this.tb_RightLineMiddle.Location = new System.Drawing.Point(250, 132);
            this.tb_RightLineMiddle.Name = "tb_RightLineMiddle";
            this.tb_RightLineMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_RightLineMiddle.TabIndex = 15;
            this.tb_RightLineMiddle.Text = "0";
            // 
            // tb_LeftSpeedMiddle
            // 
            this.tb_LeftSpeedMiddle.Location = new System.Drawing.Point(250, 101);
            this.tb_LeftSpeedMiddle.Name = "tb_LeftSpeedMiddle";
            this.tb_LeftSpeedMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftSpeedMiddle.TabIndex = 14;
            this.tb_LeftSpeedMiddle.Text = "2000";
            // 
            // tb_LeftLineMiddle
            // 
            this.tb_LeftLineMiddle.Location = new System.Drawing.Point(250, 70);
            this.tb_LeftLineMiddle.Name = "tb_LeftLineMiddle";
            this.tb_LeftLineMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftLineMiddle.TabIndex = 13;
            this.tb_LeftLineMiddle.Text = "0";
            // 
            // tb_DoubleDisMiddle
            // 
            this.tb_DoubleDisMiddle.Location = new System.Drawing.Point(250, 40);
            this.tb_DoubleDisMiddle.Name = "tb_DoubleDisMiddle";
            this.tb_DoubleDisMiddle.Size = new System.Drawing.Size(112, 25);
            this.tb_DoubleDisMiddle.TabIndex = 12;
            this.tb_DoubleDisMiddle.Text = "10";
            // 
            // tb_RightLineHigh
            // 
            this.tb_RightLineHigh.Location = new System.Drawing.Point(119, 132);
            this.tb_RightLineHigh.Name = "tb_RightLineHigh";
            this.tb_RightLineHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_RightLineHigh.TabIndex = 11;
            this.tb_RightLineHigh.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "右边接线校正:";
            // 
            // tb_LeftSpeedHigh
            // 
            this.tb_LeftSpeedHigh.Location = new System.Drawing.Point(119, 101);
            this.tb_LeftSpeedHigh.Name = "tb_LeftSpeedHigh";
            this.tb_LeftSpeedHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftSpeedHigh.TabIndex = 8;
            this.tb_LeftSpeedHigh.Text = "2000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "左边变速距离:";
            // 
            // tb_LeftLineHigh
            // 
            this.tb_LeftLineHigh.Location = new System.Drawing.Point(119, 70);
            this.tb_LeftLineHigh.Name = "tb_LeftLineHigh";
            this.tb_LeftLineHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_LeftLineHigh.TabIndex = 5;
            this.tb_LeftLineHigh.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 20);
            this.label7.TabIndex = 4;
            this.label7.Text = "左边接线校正:";
            // 
            // tb_DoubleDisHigh
            // 
            this.tb_DoubleDisHigh.Location = new System.Drawing.Point(119, 40);
            this.tb_DoubleDisHigh.Name = "tb_DoubleDisHigh";
            this.tb_DoubleDisHigh.Size = new System.Drawing.Size(112, 25);
            this.tb_DoubleDisHigh.TabIndex = 2;
            this.tb_DoubleDisHigh.Text = "10";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "喷头回来接线:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tb_FourHeadzouzhi);
            this.groupBox5.Controls.Add(this.tb_ThreeHeadzouzhi);
            this.groupBox5.Controls.Add(this.rBtn_Four);
            this.groupBox5.Controls.Add(this.tb_TwoHeadzouzhi);
            this.groupBox5.Controls.Add(this.rBtn_Two);
            this.groupBox5.Controls.Add(this.tb_SingleHeadzouzhi);
            this.groupBox5.Controls.Add(this.rBtn_Three);
            this.groupBox5.Controls.Add(this.rBtn_One);
            this.groupBox5.Location = new System.Drawing.Point(261, 278);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(509, 90);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "喷车运行(伺服)";
            // 
            // tb_FourHeadzouzhi
            // 
            this.tb_FourHeadzouzhi.Location = new System.Drawing.Point(404, 58);
            this.tb_FourHeadzouzhi.Name = "tb_FourHeadzouzhi";
            this.tb_FourHeadzouzhi.Size = new System.Drawing.Size(78, 25);
            this.tb_FourHeadzouzhi.TabIndex = 42;
            this.tb_FourHeadzouzhi.Text = "2850";
            // 
            // tb_ThreeHeadzouzhi
            // 
            this.tb_ThreeHeadzouzhi.Location = new System.Drawing.Point(271, 60);
            this.tb_ThreeHeadzouzhi.Name = "tb_ThreeHeadzouzhi";
            this.tb_ThreeHeadzouzhi.Size = new System.Drawing.Size(78, 25);
            this.tb_ThreeHeadzouzhi.TabIndex = 41;
            this.tb_ThreeHeadzouzhi.Text = "2138";
            // 
            // rBtn_Four
            // 
            this.rBtn_Four.AutoSize = true;
            this.rBtn_Four.Location = new System.Drawing.Point(421, 28);
            this.rBtn_Four.Name = "rBtn_Four";
            this.rBtn_Four.Size = new System.Drawing.Size(55, 24);
            this.rBtn_Four.TabIndex = 3;
            this.rBtn_Four.TabStop = true;
            this.rBtn_Four.Text = "四喷";
            this.rBtn_Four.UseVisualStyleBackColor = true;
            // 
            // tb_TwoHeadzouzhi
            // 
            this.tb_TwoHeadzouzhi.Location = new System.Drawing.Point(143, 58);
            this.tb_TwoHeadzouzhi.Name = "tb_TwoHeadzouzhi";
            this.tb_TwoHeadzouzhi.Size = new System.Drawing.Size(78, 25);
            this.tb_TwoHeadzouzhi.TabIndex = 40;
            this.tb_TwoHeadzouzhi.Text = "1425";
            // 
            // rBtn_Two
            // 
            this.rBtn_Two.AutoSize = true;
            this.rBtn_Two.Checked = true;
            this.rBtn_Two.Location = new System.Drawing.Point(160, 28);
            this.rBtn_Two.Name = "rBtn_Two";
            this.rBtn_Two.Size = new System.Drawing.Size(55, 24);
            this.rBtn_Two.TabIndex = 2;
            this.rBtn_Two.TabStop = true;
            this.rBtn_Two.Text = "双喷";
            this.rBtn_Two.UseVisualStyleBackColor = true;
            // 
            // tb_SingleHeadzouzhi
            // 
            this.tb_SingleHeadzouzhi.Location = new System.Drawing.Point(14, 58);
            this.tb_SingleHeadzouzhi.Name = "tb_SingleHeadzouzhi";
            this.tb_SingleHeadzouzhi.Size = new System.Drawing.Size(78, 25);
            this.tb_SingleHeadzouzhi.TabIndex = 39;
            this.tb_SingleHeadzouzhi.Text = "713";
            // 
            // rBtn_Three
            // 
            this.rBtn_Three.AutoSize = true;
            this.rBtn_Three.Location = new System.Drawing.Point(284, 28);
            this.rBtn_Three.Name = "rBtn_Three";
            this.rBtn_Three.Size = new System.Drawing.Size(55, 24);
            this.rBtn_Three.TabIndex = 1;
            this.rBtn_Three.TabStop = true;
            this.rBtn_Three.Text = "三喷";
            this.rBtn_Three.UseVisualStyleBackColor = true;
            // 
            // rBtn_One
            // 
            this.rBtn_One.AutoSize = true;
            this.rBtn_One.Location = new System.Drawing.Point(30, 28);
            this.rBtn_One.Name = "rBtn_One";
            this.rBtn_One.Size = new System.Drawing.Size(55, 24);
            this.rBtn_One.TabIndex = 0;
            this.rBtn_One.TabStop = true;
            this.rBtn_One.Text = "单喷";
            this.rBtn_One.UseVisualStyleBackColor = true;
            // 
            // button_Use
            // 
            this.button_Use.Location = new System.Drawing.Point(417, 384);
            this.button_Use.Name = "button_Use";
            this.button_Use.Size = new System.Drawing.Size(83, 42);
            this.button_Use.TabIndex = 15;
            this.button_Use.Text = "应用";
            this.button_Use.UseVisualStyleBackColor = true;
            this.button_Use.Click += new System.EventHandler(this.button_Use_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(527, 384);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(83, 42);
            this.button2.TabIndex = 16;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(644, 384);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(83, 42);
            this.button_OK.TabIndex = 17;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // FrmMachineSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 435);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_Use);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "FrmMachineSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "机器及运行参数设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
