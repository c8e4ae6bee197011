using System;
using System.IO;
using System.Windows.Forms;
using PrintManager;
using Xunit;

namespace PrintManagerWinForms.Tests
{
    [Collection("PrintManager static state")]
    public class StartTests
    {
        // The program's start: FrmMain's constructor and Load read the settings, initialise the device
        // (stand-in stubs/PrintSystem, call log in PRINTSYSTEM_OUT) and queue the files already in the hot folders.
        [Fact]
        public void StartInitialisesDeviceAndQueuesHotFolderFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wf-start-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string oldOut = Environment.GetEnvironmentVariable("PRINTSYSTEM_OUT"), oldPath = GlobalVar.m_sFilePath, oldAuto = SystemParam.m_strAutoPrintDire, oldHand = SystemParam.m_strHandPrintDire, oldMerge = SystemParam.m_strMergePrintDire;
            Directory.CreateDirectory(dir + "out");
            Directory.CreateDirectory(dir + "auto");
            File.WriteAllText(dir + "auto/square.plt", "IN;SP1;PU0,0;PD4000,0,4000,4000,0,4000,0,0;");
            Environment.SetEnvironmentVariable("PRINTSYSTEM_OUT", dir + "out");
            GlobalVar.m_sFilePath = dir;
            SystemParam.m_strAutoPrintDire = dir + "auto";
            SystemParam.m_strHandPrintDire = dir + "hand";
            SystemParam.m_strMergePrintDire = dir + "merge";
            try
            {
                using (FrmMain form = new FrmMain())
                {
                    form.Show();
                    Application.DoEvents();

                    string[] calls = File.ReadAllLines(dir + "out/PrintSystem.log");
                    Assert.Equal("Print_Init", calls[0]);
                    Assert.StartsWith("Print_SetAutoIP", calls[1]);
                    Assert.Same(form, MianParam.frmMain);
                    Assert.True(Directory.Exists(dir + "hand"));
                    FileInfolClass queued = Assert.Single(GlobalVar.FileInfoList);
                    Assert.Equal(MyCommonClass.AutoFileName, queued.FileFrom);
                    Assert.Equal(100, queued.EndProportion);
                    form.Close();
                }
            }
            finally
            {
                GlobalVar.FileInfoList.Clear();
                Environment.SetEnvironmentVariable("PRINTSYSTEM_OUT", oldOut);
                GlobalVar.m_sFilePath = oldPath;
                SystemParam.m_strAutoPrintDire = oldAuto;
                SystemParam.m_strHandPrintDire = oldHand;
                SystemParam.m_strMergePrintDire = oldMerge;
            }
        }
    }
}
