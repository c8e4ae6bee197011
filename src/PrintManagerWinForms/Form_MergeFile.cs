using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PrintManager
{
    /// <summary>
    /// 合并文件: merges the chosen files into one PLT, one after another along the print
    /// length (HPGLReaderDemo.MergePltFile) or side by side across it (MergePltFile2).
    /// </summary>
    public class Form_MergeFile : Form
    {
        ListBox listBox_Files = new ListBox() { Location = new Point(10, 10), Size = new Size(460, 160), HorizontalScrollbar = true };
        Button button_Add = new Button() { Location = new Point(10, 178), Size = new Size(150, 25) };
        RadioButton radioButton_Vertical = new RadioButton() { Location = new Point(10, 210), Size = new Size(200, 22), Checked = true };
        RadioButton radioButton_Horizontal = new RadioButton() { Location = new Point(220, 210), Size = new Size(200, 22) };
        TextBox textBox_Dire = new TextBox() { Location = new Point(10, 240), Size = new Size(460, 22) };
        TextBox textBox_Name = new TextBox() { Location = new Point(10, 270), Size = new Size(360, 22) };
        Button button_OK = new Button() { Location = new Point(380, 268), Size = new Size(90, 25), Text = "OK" };

        public Form_MergeFile()
        {
            Text = GlobalVar.m_EString42;
            ClientSize = new Size(480, 305);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            button_Add.Text = GlobalVar.m_EString41;
            radioButton_Vertical.Text = GlobalVar.m_EString42;
            radioButton_Horizontal.Text = GlobalVar.m_EString42_1;
            textBox_Dire.Text = SystemParam.m_strMergePrintSaveDire;
            button_Add.Click += button_Add_Click;
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new Control[] { listBox_Files, button_Add, radioButton_Vertical, radioButton_Horizontal, textBox_Dire, textBox_Name, button_OK });
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog() { Title = GlobalVar.m_EString41, Filter = GlobalVar.m_EString40 + "|" + SystemParam.m_strFileType, Multiselect = true };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                listBox_Files.Items.AddRange(dialog.FileNames);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            List<string> files = listBox_Files.Items.Cast<string>().ToList();
            if (files.Count == 0)
            {
                MessageBox.Show(GlobalVar.m_EString52);
                return;
            }
            if (!Directory.Exists(textBox_Dire.Text))
            {
                MessageBox.Show(GlobalVar.m_EString51);
                return;
            }
            string name = textBox_Name.Text.Trim();
            if (name == "")
            {
                name = (radioButton_Vertical.Checked ? radioButton_Vertical.Text : radioButton_Horizontal.Text) + Path.GetFileNameWithoutExtension(files[0]) + "_" + Path.GetFileNameWithoutExtension(files[files.Count - 1]) + files.Count;
            }
            string path = Path.Combine(textBox_Dire.Text, Path.HasExtension(name) ? name : name + ".plt");
            if (File.Exists(path))
            {
                MessageBox.Show(GlobalVar.m_EString53);
                return;
            }
            if (radioButton_Vertical.Checked)
            {
                HPGLReaderDemo.MergePltFile(files, path);
            }
            else
            {
                HPGLReaderDemo.MergePltFile2(files.Select(f => new FileInfolClass() { FileName = f }).ToList(), path);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
