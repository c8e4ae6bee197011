using System.IO;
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
            using (TestFolders folders = new TestFolders())
            {
                string dir = folders.Dir;
                Directory.CreateDirectory(dir + "auto");
                File.WriteAllText(dir + "auto/square.plt", "IN;SP1;PU0,0;PD4000,0,4000,4000,0,4000,0,0;");
                using (FrmMain form = folders.StartMain())
                {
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
        }
    }
}
