using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// Network settings: automatic connection (SystemParam.m_nConnectType 0) or a manual machine IP
    /// (SystemParam.m_strMachineIP). Saved to the settings file; the device gets them through
    /// Print_SetAutoIP at the next start.
    /// </summary>
    public class Form_SetIP : Form
    {
        private RadioButton radioButton_Auto = new RadioButton { Location = new Point(20, 15), AutoSize = true };
        private RadioButton radioButton_Hand = new RadioButton { Location = new Point(20, 45), AutoSize = true };
        private TextBox[] textBox_IP = new TextBox[4];
        private Button button_OK = new Button { Location = new Point(150, 120) };
        private Button button_Cancel = new Button { Location = new Point(235, 120), DialogResult = DialogResult.Cancel };

        public Form_SetIP()
        {
            bool english = SystemParam.m_nProgramLanguage == 1;
            Text = english ? "Network" : "网络设置";
            radioButton_Auto.Text = english ? "Connect automatically" : "自动连接";
            radioButton_Hand.Text = english ? "Machine IP" : "手动IP";
            button_OK.Text = english ? "OK" : "确定";
            button_Cancel.Text = english ? "Cancel" : "取消";
            ClientSize = new Size(320, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { radioButton_Auto, radioButton_Hand, button_OK, button_Cancel });

            string[] ip = (SystemParam.m_strMachineIP ?? "").Split('.');
            for (int i = 0; i < 4; i++)
            {
                textBox_IP[i] = new TextBox { Location = new Point(40 + i * 65, 75), Width = 50, MaxLength = 3 };
                textBox_IP[i].Text = ip.Length == 4 ? ip[i] : "";
                Controls.Add(textBox_IP[i]);
            }
            radioButton_Auto.Checked = SystemParam.m_nConnectType == 0;
            radioButton_Hand.Checked = SystemParam.m_nConnectType != 0;
            radioButton_Hand.CheckedChanged += (s, e) => Array.ForEach(textBox_IP, t => t.Enabled = radioButton_Hand.Checked);
            Array.ForEach(textBox_IP, t => t.Enabled = radioButton_Hand.Checked);
            button_OK.Click += button_OK_Click;
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        /// <summary>
        /// Returns the message for a wrong address, or null when the four parts form a valid IP.
        /// </summary>
        public static string CheckIP(string[] parts)
        {
            for (int i = 0; i < parts.Length; i++)
            {
                int n;
                if (!int.TryParse(parts[i], out n))
                {
                    return GlobalVar.m_EString58 + string.Join(".", parts);
                }
                if (n < 0 || n > 255)
                {
                    return GlobalVar.m_EString63;
                }
                if (i == 0 && n == 0)
                {
                    return GlobalVar.m_EString62;
                }
            }
            return null;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            string[] parts = Array.ConvertAll(textBox_IP, t => t.Text.Trim());
            string ip = string.Join(".", parts);
            if (radioButton_Hand.Checked)
            {
                string error = CheckIP(parts);
                if (error != null)
                {
                    MessageBox.Show(error, GlobalVar.m_EString39);
                    return;
                }
            }
            int oldType = SystemParam.m_nConnectType;
            string oldIP = SystemParam.m_strMachineIP;
            SystemParam.m_nConnectType = radioButton_Auto.Checked ? 0 : 1;
            if (radioButton_Hand.Checked)
            {
                SystemParam.m_strMachineIP = ip;
            }
            FileManager.WriteSystemFile();

            if (oldType != 0 && SystemParam.m_nConnectType == 0)
            {
                MessageBox.Show(GlobalVar.m_EString59, GlobalVar.m_EString39);
            }
            else if (SystemParam.m_nConnectType != 0 && (oldType == 0 || oldIP != ip))
            {
                MessageBox.Show(GlobalVar.m_EString60, GlobalVar.m_EString39);
            }
            else
            {
                MessageBox.Show(GlobalVar.m_EString44, GlobalVar.m_EString39);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
