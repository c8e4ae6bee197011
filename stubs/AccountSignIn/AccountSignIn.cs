// Stand-in for the outside sign-in library that AccountConfig.cs uses (Ac_GobalVar, the login
// form, Ac_FmUserConfig, RefreshData). It is not that library: a plain list of accounts kept in
// Accounts.txt beside the program, one "name;password;level" a line (level 0-1 administrator,
// 2-3 engineering), a login dialog that returns the level, and a dialog to add or delete
// accounts. Without the file there is one account: admin, password admin, level 0.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AccountConfigNameSpace
{
    public delegate void RefreshData();

    public class Ac_Account
    {
        public string Name;
        public string Password;
        public int Level;

        public override string ToString()
        {
            return Name + " (" + Level + ")";
        }
    }

    public static class Ac_GobalVar
    {
        public static int m_Account_type = -1;
        public static string m_strCurUserName = "";
        public static Ac_FmUserConfig Form_FmUserConfig;
        public static Ac_FmLogin Form_FmLogin;
        public static string m_strAccountFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Accounts.txt");
        public static List<Ac_Account> Accounts = new List<Ac_Account>();

        public static bool Init_AllData(ref bool bLogin)
        {
            LoadAccounts();
            return true;
        }

        /// <summary>
        /// Shows the login dialog; returns the level of the account that signed in, or -1.
        /// </summary>
        public static int ShowLoginForm()
        {
            LoadAccounts();
            Form_FmLogin = new Ac_FmLogin();
            return Form_FmLogin.ShowDialog() == DialogResult.OK ? m_Account_type : -1;
        }

        /// <summary>
        /// Returns the account's level and makes it the current user, or -1 for a wrong name or password.
        /// </summary>
        public static int Login(string name, string password)
        {
            Ac_Account a = Accounts.Find(x => x.Name == name && x.Password == password);
            if (a == null)
            {
                return -1;
            }
            m_strCurUserName = a.Name;
            m_Account_type = a.Level;
            return a.Level;
        }

        public static void LoadAccounts()
        {
            Accounts.Clear();
            if (!File.Exists(m_strAccountFile))
            {
                Accounts.Add(new Ac_Account { Name = "admin", Password = "admin", Level = 0 });
                return;
            }
            foreach (string line in File.ReadAllLines(m_strAccountFile))
            {
                string[] s = line.Split(';');
                int level;
                if (s.Length == 3 && s[0] != "" && int.TryParse(s[2], out level))
                {
                    Accounts.Add(new Ac_Account { Name = s[0], Password = s[1], Level = level });
                }
            }
        }

        public static void SaveAccounts()
        {
            File.WriteAllLines(m_strAccountFile, Accounts.ConvertAll(a => a.Name + ";" + a.Password + ";" + a.Level).ToArray());
        }
    }

    public class Ac_FmLogin : Form
    {
        private TextBox textBox_User = new TextBox { Location = new Point(100, 15), Width = 160 };
        private TextBox textBox_Password = new TextBox { Location = new Point(100, 45), Width = 160, PasswordChar = '*' };
        private Label label4 = new Label { Text = "Password", Location = new Point(15, 48), AutoSize = true };

        public Ac_FmLogin()
        {
            Text = "Login";
            ClientSize = new Size(280, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "OK", Location = new Point(100, 80) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(185, 80), DialogResult = DialogResult.Cancel };
            ok.Click += button_OK_Click;
            label4.DoubleClick += label4_DoubleClick;
            Controls.AddRange(new Control[] { new Label { Text = "User", Location = new Point(15, 18), AutoSize = true },
                textBox_User, label4, textBox_Password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (Ac_GobalVar.Login(textBox_User.Text, textBox_Password.Text) < 0)
            {
                MessageBox.Show("Wrong user name or password.");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Signs in at the level already set in Ac_GobalVar.m_Account_type.
        /// </summary>
        public void label4_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }

    public class Ac_FmUserConfig : Form
    {
        private ListBox listBox_User = new ListBox { Location = new Point(15, 15), Size = new Size(160, 160) };
        private TextBox textBox_User = new TextBox { Location = new Point(260, 15), Width = 120 };
        private TextBox textBox_Password = new TextBox { Location = new Point(260, 45), Width = 120, PasswordChar = '*' };
        private ComboBox comboBox_Level = new ComboBox { Location = new Point(260, 75), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };

        public Ac_FmUserConfig()
        {
            Text = "Accounts";
            ClientSize = new Size(400, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Button add = new Button { Text = "Add", Location = new Point(190, 150) };
            Button delete = new Button { Text = "Delete", Location = new Point(305, 150) };
            comboBox_Level.Items.AddRange(new object[] { 0, 1, 2, 3 });
            comboBox_Level.SelectedIndex = 0;
            add.Click += button_Add_Click;
            delete.Click += button_Delete_Click;
            Controls.AddRange(new Control[] { listBox_User,
                new Label { Text = "User", Location = new Point(190, 18), AutoSize = true }, textBox_User,
                new Label { Text = "Password", Location = new Point(190, 48), AutoSize = true }, textBox_Password,
                new Label { Text = "Level", Location = new Point(190, 78), AutoSize = true }, comboBox_Level, add, delete });
            VisibleChanged += (s, e) => { if (Visible) RefreshList(); };
        }

        private void RefreshList()
        {
            Ac_GobalVar.LoadAccounts();
            listBox_User.Items.Clear();
            listBox_User.Items.AddRange(Ac_GobalVar.Accounts.ToArray());
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (textBox_User.Text == "" || textBox_User.Text.Contains(";") || textBox_Password.Text.Contains(";"))
            {
                MessageBox.Show("Enter a user name; names and passwords may not hold ';'.");
                return;
            }
            Ac_GobalVar.Accounts.RemoveAll(a => a.Name == textBox_User.Text);
            Ac_GobalVar.Accounts.Add(new Ac_Account { Name = textBox_User.Text, Password = textBox_Password.Text, Level = comboBox_Level.SelectedIndex });
            Ac_GobalVar.SaveAccounts();
            RefreshList();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (listBox_User.SelectedItem != null)
            {
                Ac_GobalVar.Accounts.Remove((Ac_Account)listBox_User.SelectedItem);
                Ac_GobalVar.SaveAccounts();
                RefreshList();
            }
        }
    }
}
