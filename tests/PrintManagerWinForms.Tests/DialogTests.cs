using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AccountConfigNameSpace;
using PrintManager;
using Xunit;
using static PrintManagerWinForms.Tests.TestFolders;

namespace PrintManagerWinForms.Tests
{
    // The dialogs of the main window, the settings file behind them and the log viewer.
    [Collection("PrintManager static state")]
    public class DialogTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // Runs act while a timer answers the windows it opens: each new form goes once to handle (then is
        // closed unless handle closed it); each message box's text is collected and the box closed.
        internal static List<string> Answering(Action act, Action<Form> handle = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible || !seen.Add(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Field<string>(f, "msgbox_text"));
                        f.Close();
                        continue;
                    }
                    // Outside the tick, so that the timer can answer the message boxes it opens
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        if (handle != null)
                            handle(f);
                        if (!f.IsDisposed && f.Visible)
                            f.Close();
                    }));
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        static void Click(object form, string menuItem)
        {
            Field<ToolStripItem>(form, menuItem).PerformClick();
        }

        static bool Listening(int port)
        {
            // (Mono's GetActiveTcpListeners also lists the port's connections)
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Any(c => c.State == TcpState.Listen && c.LocalEndPoint.Port == port);
        }

        static string[] DeviceCalls(string dir)
        {
            return File.ReadAllLines(dir + "out/PrintSystem.log").Where(l => !l.StartsWith("Print_Get")).ToArray();
        }

        [Fact]
        public void SettingsFileKeepsEveryMemberAcrossRestart()
        {
            TestFolders folders = new TestFolders();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Type[] holders = { typeof(SystemParam), typeof(MachineParam), typeof(DefaultParam) };
            // Not in the file: the DPI values and the head count follow the print type; pages are always split.
            string[] derived = { "m_nPrintDPI", "m_nPrintDPIX", "m_nPrintDPIY", "m_nHeadNum", "m_bDevidePage" };
            FieldInfo[] fields = holders.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !derived.Contains(f.Name)).ToArray();
            object[] saved = fields.Select(f => f.GetValue(null)).ToArray();
            try
            {
                // A comma-decimal culture, and values away from the defaults
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                for (int i = 0; i < fields.Length; i++)
                {
                    FieldInfo f = fields[i];
                    object v = f.FieldType == typeof(bool) ? (object)!(bool)saved[i]
                        : f.FieldType == typeof(int) ? (object)(i % 9 + 1)
                        : f.FieldType == typeof(float) ? (object)(i + 0.5f)
                        : f.FieldType == typeof(double) ? (object)(i + 0.25)
                        : "v" + i;
                    f.SetValue(null, v);
                }
                object[] expected = fields.Select(f => f.GetValue(null)).ToArray();
                FileManager.WriteSystemFile();
                for (int i = 0; i < fields.Length; i++)
                    fields[i].SetValue(null, saved[i]);

                FileManager.ReadSystemParam();

                for (int i = 0; i < fields.Length; i++)
                    Assert.True(Equals(expected[i], fields[i].GetValue(null)), fields[i].DeclaringType.Name + "." + fields[i].Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                for (int i = 0; i < fields.Length; i++)
                    fields[i].SetValue(null, saved[i]);
                folders.Dispose();
            }
        }

        [Fact]
        public void SetIPRefusesWrongAddressesAndSavesTheMachineIP()
        {
            TestFolders folders = new TestFolders();
            string dir = folders.Dir;
            string oldIP = SystemParam.m_strMachineIP;
            int oldType = SystemParam.m_nConnectType;
            GlobalVar.m_EString58 = "Please enter the correct IP address:";
            GlobalVar.m_EString60 = "restart";
            GlobalVar.m_EString62 = "first not 0";
            GlobalVar.m_EString63 = "0 to 255";
            try
            {
                SystemParam.m_nConnectType = 0;
                using (Form_SetIP form = new Form_SetIP())
                {
                    form.Show();
                    Field<RadioButton>(form, "radioButton_Hand").Checked = true;
                    TextBox[] ip = Field<TextBox[]>(form, "textBox_IP");
                    Func<string, List<string>> ok = text =>
                    {
                        string[] parts = text.Split('.');
                        for (int i = 0; i < 4; i++)
                            ip[i].Text = parts[i];
                        return Answering(() => Field<Button>(form, "button_OK").PerformClick());
                    };
                    Assert.Equal(new[] { "first not 0" }, ok("0.1.2.3"));
                    Assert.Equal(new[] { "0 to 255" }, ok("10.1.2.256"));
                    Assert.Equal(new[] { "Please enter the correct IP address:10.x.2.3" }, ok("10.x.2.3"));
                    Assert.False(File.Exists(dir + GlobalVar.m_sSystemParameterFileName));

                    Assert.Equal(new[] { "restart" }, ok("10.1.2.3"));
                }
                SystemParam.m_nConnectType = 0;
                SystemParam.m_strMachineIP = "";
                FileManager.ReadSystemParam();
                Assert.Equal(1, SystemParam.m_nConnectType);
                Assert.Equal("10.1.2.3", SystemParam.m_strMachineIP);
            }
            finally
            {
                folders.Dispose();
                SystemParam.m_strMachineIP = oldIP;
                SystemParam.m_nConnectType = oldType;
            }
        }

        [Fact]
        public void PasswordOpensFactoryParametersWhoseApplyHandsTheFileToTheDevice()
        {
            TestFolders folders = new TestFolders();
            string dir = folders.Dir;
            string oldPassword = SystemParam.m_sAccountPassword;
            int oldCount = DefaultParam.m_nshanpencishu;
            SystemParam.m_sAccountPassword = "secret";
            try
            {
                using (FrmMain main = folders.StartMain())
                {
                    List<string> shown = new List<string>();
                    List<string> messages = Answering(() => Click(main, "参数调试ToolStripMenuItem"), f =>
                    {
                        shown.Add(f.GetType().Name);
                        if (f is Form_Password)
                        {
                            TextBox password = f.Controls.OfType<TextBox>().Single();
                            password.Text = "wrong";
                            f.AcceptButton.PerformClick();
                            password.Text = "secret";
                            f.AcceptButton.PerformClick();
                        }
                        else if (f is Form_DefaultParam)
                        {
                            Field<NumericUpDown>(f, "num_shanpencishu").Value = 42;
                            Field<Button>(f, "button_Use").PerformClick();
                        }
                    });
                    Assert.Equal(new[] { GlobalVar.m_EString57, GlobalVar.m_EString44 }, messages);
                    Assert.Equal(new[] { "Form_Password", "Form_DefaultParam" }, shown);
                    string file = dir + GlobalVar.m_sSystemParameterFileName;
                    string[] calls = DeviceCalls(dir);
                    Assert.Equal(new[] { "Print_LoadFile " + file, "Print_SendFileName " + file }, calls.Skip(calls.Length - 2));
                    DefaultParam.m_nshanpencishu = 1;
                    FileManager.ReadSystemParam();
                    Assert.Equal(42, DefaultParam.m_nshanpencishu);
                    main.Close();
                }
            }
            finally
            {
                folders.Dispose();
                SystemParam.m_sAccountPassword = oldPassword;
                DefaultParam.m_nshanpencishu = oldCount;
            }
        }

        [Fact]
        public void DistributorSettingsNeedALoginAndAreCheckedAndSaved()
        {
            TestFolders folders = new TestFolders();
            string dir = folders.Dir;
            string oldAccounts = Ac_GobalVar.m_strAccountFile;
            bool oldMirror = SystemParam.m_bMirrorImage;
            Ac_GobalVar.m_strAccountFile = dir + "Accounts.txt";
            try
            {
                using (FrmMain main = folders.StartMain())
                {
                    List<string> shown = new List<string>();
                    List<string> messages = Answering(() => Click(main, "toolStripMenuItem_UserSet"), f =>
                    {
                        shown.Add(f.GetType().Name);
                        if (f is Ac_FmLogin)
                        {
                            Field<TextBox>(f, "textBox_User").Text = "admin";
                            Field<TextBox>(f, "textBox_Password").Text = "admin";
                            f.AcceptButton.PerformClick();
                        }
                        else if (f is Form_HighSet)
                        {
                            Form_HighSet h = (Form_HighSet)f;
                            string hand = h.textBox_HandDire.Text;
                            h.textBox_HandDire.Text = h.textBox_AutoDire.Text;
                            h.AcceptButton.PerformClick();
                            h.textBox_HandDire.Text = hand;
                            h.checkBox_Head[2].Checked = true;
                            h.AcceptButton.PerformClick();
                            h.checkBox_Head[2].Checked = false;
                            h.checkBox_Mirror.Checked = !oldMirror;
                            h.AcceptButton.PerformClick();
                        }
                    });
                    Assert.Equal(new[] { "Ac_FmLogin", "Form_HighSet" }, shown);
                    Assert.Equal(new[] { GlobalVar.m_EString43, GlobalVar.m_EString48, GlobalVar.m_EString44 }, messages);
                    SystemParam.m_bMirrorImage = oldMirror;
                    FileManager.ReadSystemParam();
                    Assert.Equal(!oldMirror, SystemParam.m_bMirrorImage);
                    main.Close();
                }
            }
            finally
            {
                folders.Dispose();
                Ac_GobalVar.m_strAccountFile = oldAccounts;
                SystemParam.m_bMirrorImage = oldMirror;
            }
        }

        [Fact]
        public void MachineSettingsOpenFromTheEditMenuAndAreSaved()
        {
            TestFolders folders = new TestFolders();
            bool oldHead2 = MachineParam.m_bHead2Enabled;
            try
            {
                using (FrmMain main = folders.StartMain())
                {
                    Click(main, "机器设置ToolStripMenuItem");
                    FrmMachineSet set = Application.OpenForms.OfType<FrmMachineSet>().Single();
                    Assert.True(set.Visible);
                    Field<CheckBox>(set, "checkBox_Head2").Checked = !oldHead2;
                    // A box that holds no number: only the error is shown, no file is written and
                    // the dialog stays open.
                    string file = GlobalVar.m_sFilePath + GlobalVar.m_sSystemParameterFileName;
                    string before = File.Exists(file) ? File.ReadAllText(file) : null;
                    string pos = Field<TextBox>(set, "textBox_Head1Pos").Text;
                    Field<TextBox>(set, "textBox_Head1Pos").Text = "x";
                    List<string> messages = Answering(() => Field<Button>(set, "button_OK").PerformClick());
                    Assert.DoesNotContain("保存成功!", Assert.Single(messages));
                    Assert.True(set.Visible);
                    Assert.Equal(before, File.Exists(file) ? File.ReadAllText(file) : null);
                    Field<TextBox>(set, "textBox_Head1Pos").Text = pos;
                    messages = Answering(() => Field<Button>(set, "button_OK").PerformClick());
                    Assert.Single(messages);
                    Assert.False(set.Visible);
                    MachineParam.m_bHead2Enabled = oldHead2;
                    FileManager.ReadSystemParam();
                    Assert.Equal(!oldHead2, MachineParam.m_bHead2Enabled);
                    set.Dispose();
                    main.Close();
                }
            }
            finally
            {
                folders.Dispose();
                MachineParam.m_bHead2Enabled = oldHead2;
            }
        }

        [Fact]
        public void TestWindowButtonsReachTheDeviceAndClosingGivesTheMainWindowBack()
        {
            using (TestFolders folders = new TestFolders())
            using (FrmMain main = folders.StartMain())
            {
                Click(main, "testingToolStripMenuItem");
                FrmTestTmp test = Application.OpenForms.OfType<FrmTestTmp>().Single();
                Field<Button>(test, "btn_HeadMove").PerformClick();
                Field<Button>(test, "btn_HeadMovepaperCheck").PerformClick();
                Assert.Equal(new[] { "Print_HeadMove 0 5000", "Print_HeadMovepaperCheck 100 1 5000" }, DeviceCalls(folders.Dir).Skip(DeviceCalls(folders.Dir).Length - 2));
                test.Close();
                Assert.False(test.Visible);
                List<string> shown = new List<string>();
                Answering(() => Field<ToolStripItem>(main, "toolStripButton_SetIP").PerformClick(), f => shown.Add(f.GetType().Name));
                Assert.Equal(new[] { "Form_SetIP" }, shown);
                Click(main, "testingToolStripMenuItem");
                Assert.Same(test, Application.OpenForms.OfType<FrmTestTmp>().Single());
                Assert.True(test.Visible);
                test.Dispose();
                main.Close();
            }
        }

        [Fact]
        public void LogLinesReachTheViewerAndItsDayFile()
        {
            // The viewer's port is the machine's: another run's viewer holds it until that run ends
            WaitFor(() => !Listening(23455), 180);
            using (TestFolders folders = new TestFolders())
            using (Form_Log viewer = new Form_Log())
            {
                string dir = folders.Dir;
                viewer.Show();
                viewer.GetType().GetField("sLogDirPath", Any).SetValue(viewer, dir);
                // Its thread starts listening after the constructor; a line sent before is dropped.
                // The program's log client then connects anew.
                WaitFor(() => Listening(23455));
                LogManager.ReleaseShowLog();
                LogManager.InitShowLog();
                LogManager.LogMessage("UIInformation", "dialog test line");
                TabControl tabs = Field<TabControl>(viewer, "tab_ShowMessage");
                string tab = DateTime.Now.ToString("yyyy-MM-dd_HH_") + "UIInformation";
                WaitFor(() => tabs.TabPages.Cast<TabPage>().Any(p => p.Text == tab));

                Field<Button>(viewer, "btn_SaveLog").PerformClick();
                string[] lines = File.ReadAllLines(Path.Combine(dir, "Log", DateTime.Now.ToString("yyyyMMdd"), tab + ".txt"));
                Assert.EndsWith("dialog test line", Assert.Single(lines));
                viewer.Close();
            }
        }
    }
}
