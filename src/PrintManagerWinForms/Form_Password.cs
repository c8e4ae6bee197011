using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// Asks for the password of the factory parameters, SystemParam.m_sAccountPassword (settings
    /// file UI/Password). isOK tells the caller whether it was right.
    /// </summary>
    public class Form_Password : Form
    {
        public bool isOK = false;
        private TextBox textBox_Password = new TextBox { Location = new Point(20, 20), Width = 240, PasswordChar = '*' };

        public Form_Password()
        {
            bool english = SystemParam.m_nProgramLanguage == 1;
            Text = english ? "Password" : "密码";
            ClientSize = new Size(280, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = english ? "OK" : "确定", Location = new Point(100, 55) };
            Button cancel = new Button { Text = english ? "Cancel" : "取消", Location = new Point(185, 55), DialogResult = DialogResult.Cancel };
            ok.Click += button_OK_Click;
            Controls.AddRange(new Control[] { textBox_Password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            isOK = textBox_Password.Text == SystemParam.m_sAccountPassword;
            if (!isOK)
            {
                MessageBox.Show(GlobalVar.m_EString57, GlobalVar.m_EString39);
                textBox_Password.Text = "";
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
