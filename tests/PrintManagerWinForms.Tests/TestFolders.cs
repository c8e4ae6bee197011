using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrintManager;
using Xunit;

namespace PrintManagerWinForms.Tests
{
    // Set-up shared by the test classes: the settings file, the hot folders and the device stand-in's
    // output (PRINTSYSTEM_OUT) point into a fresh folder until Dispose empties the queue and puts the
    // old ones back. StartMain opens the main window there.
    sealed class TestFolders : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wf-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        readonly string oldOut = Environment.GetEnvironmentVariable("PRINTSYSTEM_OUT"), oldPath = GlobalVar.m_sFilePath, oldAuto = SystemParam.m_strAutoPrintDire,
            oldHand = SystemParam.m_strHandPrintDire, oldMerge = SystemParam.m_strMergePrintDire, oldMergeSave = SystemParam.m_strMergePrintSaveDire;

        public TestFolders()
        {
            Directory.CreateDirectory(Dir + "out");
            Environment.SetEnvironmentVariable("PRINTSYSTEM_OUT", Dir + "out");
            GlobalVar.m_sFilePath = Dir;
            SystemParam.m_strAutoPrintDire = Dir + "auto";
            SystemParam.m_strHandPrintDire = Dir + "hand";
            SystemParam.m_strMergePrintDire = Dir + "merge";
            SystemParam.m_strMergePrintSaveDire = Dir + "hand";
        }

        public FrmMain StartMain()
        {
            FrmMain form = new FrmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public void Dispose()
        {
            GlobalVar.FileInfoList.Clear();
            Environment.SetEnvironmentVariable("PRINTSYSTEM_OUT", oldOut);
            GlobalVar.m_sFilePath = oldPath;
            SystemParam.m_strAutoPrintDire = oldAuto;
            SystemParam.m_strHandPrintDire = oldHand;
            SystemParam.m_strMergePrintDire = oldMerge;
            SystemParam.m_strMergePrintSaveDire = oldMergeSave;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Pumps the messages (the program's threads Invoke onto its forms) until the condition holds
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }
    }
}
