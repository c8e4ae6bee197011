using System;
using System.IO;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// 主界面: the queue jobs that the other parts of FrmMain call (open, print, pause, row click,
    /// grid rebuild).
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 打开文件: adds the chosen files to the end of the queue as manually added files
        /// </summary>
        private void Btn_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = GlobalVar.m_EString40;
            dialog.Filter = GlobalVar.m_EString40 + "|" + SystemParam.m_strFileType;
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            bool isRefused = false;
            foreach (string fileName in dialog.FileNames)
            {
                if (!IsPrintFileType(fileName))
                {
                    MessageBox.Show(GlobalVar.m_EString54 + Path.GetFileName(fileName) + GlobalVar.m_EString55 + SystemParam.m_strFileType + GlobalVar.m_EString56);
                    return;
                }
                lock (MyCommonClass.listlocker)
                {
                    if (GlobalVar.FileInfoList.Find(a => a.FileName == fileName) != null)
                    {
                        isRefused = true;
                        continue;
                    }
                    FileInfolClass tempClass = NewQueueEntry(fileName, GlobalVar.m_EString3);
                    tempClass.FileIndex = GlobalVar.FileInfoList.Count;
                    GlobalVar.FileInfoList.Add(tempClass);
                    AddFileRow(tempClass.FileIndex, tempClass);
                    DataGridView_FileList.ClearSelection();
                    DataGridView_FileList.Rows[DataGridView_FileList.RowCount - 1].Selected = true;
                }
            }
            if (isRefused)
            {
                MessageBox.Show(GlobalVar.m_EString2);
            }
            dg_FileList_CellClick(sender, new DataGridViewCellEventArgs(0, DataGridView_FileList.RowCount - 1));
        }

        /// <summary>
        /// 打印选中文件
        /// </summary>
        private void btn_PrintStart_Click(object sender, EventArgs e)
        {
            int nIndex = GetSelectRowIndex();
            if (nIndex == -1)
            {
                MessageBox.Show(GlobalVar.m_EString12);
                return;
            }
            PrintPLTFile(GlobalVar.FileInfoList[nIndex].FileName);
        }

        /// <summary>
        /// 暂停/恢复: the device toggles between paused and running on each call
        /// </summary>
        private void btn_PrintSuspend_Click(object sender, EventArgs e)
        {
            if (DevicePrintEnable == 1)
            {
                MessageBox.Show(GlobalVar.m_EString5);
                return;
            }
            LoadDll.Print_PausePrint();
            if ((string)btn_PrintSuspend.Tag == "暂停")
            {
                btn_PrintSuspend.Text = GlobalVar.m_EString10;
                btn_PrintSuspend.Tag = "恢复";
            }
            else
            {
                btn_PrintSuspend.Text = GlobalVar.m_EString9;
                btn_PrintSuspend.Tag = "暂停";
            }
        }

        /// <summary>
        /// 选中行: selects the row and shows its file in the preview (the print jobs pass row 0,
        /// the file auto printing takes)
        /// </summary>
        private void dg_FileList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int nIndex = e.RowIndex;
            if (nIndex < 0 || nIndex >= DataGridView_FileList.RowCount || nIndex >= GlobalVar.FileInfoList.Count)
            {
                return;
            }
            FileInfolClass file = null;
            // A click on the grid may arrive before the row is selected. The print threads call this
            // too, so the row is checked again on the UI thread, where the watchers and the delete
            // button remove rows.
            this.Invoke(new MethodInvoker(() =>
            {
                lock (MyCommonClass.listlocker)
                {
                    if (nIndex < DataGridView_FileList.RowCount && nIndex < GlobalVar.FileInfoList.Count)
                    {
                        DataGridView_FileList.ClearSelection();
                        DataGridView_FileList.Rows[nIndex].Selected = true;
                        file = GlobalVar.FileInfoList[nIndex];
                    }
                }
            }));
            if (file == null)
            {
                return;
            }
            if (!File.Exists(file.FileName))
            {
                MessageBox.Show(file.FileName + GlobalVar.m_EString6);
                return;
            }
            ShowPrintDataInfo(file.IsPaginate, false);
        }

        /// <summary>
        /// 按GlobalVar.FileInfoList重建文件列表 (the callers hold MyCommonClass.listlocker)
        /// </summary>
        public void Init_dg_FIleList()
        {
            DataGridView_FileList.Rows.Clear();
            for (int i = 0; i < GlobalVar.FileInfoList.Count; i++)
            {
                AddFileRow(i, GlobalVar.FileInfoList[i]);
            }
        }

        private void AddFileRow(int index, FileInfolClass f)
        {
            DataGridView_FileList.Rows.Add(index, f.FileStatus, f.FileFrom, f.FileWidthAndHeight, f.FileNumAndNumCount,
                f.Beginplace, f.Endplace, f.FileModifyTime, f.PressImgRatio, f.FileName);
        }

        /// <summary>
        /// Writes a cell of the selected row; the preview sets the start and end marks through it.
        /// </summary>
        public void SetSelectRowCell(string column, string value)
        {
            int nIndex = GetSelectRowIndex();
            if (nIndex >= 0)
            {
                DataGridView_FileList.Rows[nIndex].Cells[column].Value = value;
            }
        }
    }
}
