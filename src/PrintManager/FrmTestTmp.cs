/*
 * A manual test window for the print hardware: each button calls one LoadDll routine with fixed
 * arguments, on the UI thread, and any exception is written to LogManager instead of being shown
 * to the user. Closing the window by hand only hides it, so the same instance and its controls
 * stay alive and can be shown again.
 */
using System;
using System.Windows.Forms;

namespace PrintManager
{
    public partial class FrmTestTmp : Form
    {
        public FrmTestTmp()
        {
            InitializeComponent();
            // The static property is turned off for the whole process, not just this form, so
            // controls anywhere can be touched from worker threads without the
            // InvalidOperationException the check would otherwise raise while debugging.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void btn_StableTest_Click(object sender, EventArgs e)
        {
            // Every handler follows this pattern: the exception is swallowed after logging, so a
            // failing routine leaves the window open and the next button still usable, but gives
            // no on-screen feedback.
            try
            {
                LoadDll.Print_StableTest();
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_StableTest:" + ex.ToString());
            }
        }

        private void btn_InkUpDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike most routines here, which are called with 1, this one receives 0 as its
                // single argument.
                LoadDll.Print_InkUpDown(0);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_InkUpDown:" + ex.ToString());
            }
        }

        private void btn_HeadFlashSpray_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_HeadFlashSpray(1);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HeadFlashSpray:" + ex.ToString());
            }
        }

        private void btn_HeadInkDraw_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_HeadInkDraw(1);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HeadInkDraw:" + ex.ToString());
            }
        }

        private void btn_HeadMove_Click(object sender, EventArgs e)
        {
            try
            {
                // HeadMove and InkMove take a leading 0 plus 5000, while PaperMove and the H and V
                // motor moves take 5000 alone.
                LoadDll.Print_HeadMove(0, 5000);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HeadMove:" + ex.ToString());
            }
        }

        private void btn_PaperMove_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_PaperMove(5000);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_PaperMove:" + ex.ToString());
            }
        }

        private void btn_InkMove_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_InkMove(0, 5000);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_InkMove:" + ex.ToString());
            }
        }

        private void btn_HMotorMove_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_HMotorMove(5000);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HMotorMove:" + ex.ToString());
            }
        }

        private void btn_VMotorMove_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_VMotorMove(5000);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_VMotorMove:" + ex.ToString());
            }
        }

        private void btn_HHeadPosCheck_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_HHeadPosCheck(1);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HHeadPosCheck:" + ex.ToString());
            }
        }

        private void btn_VHeadPosCheck_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_VHeadPosCheck(1);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_VHeadPosCheck:" + ex.ToString());
            }
        }

        private void btn_HeadMovepaperCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the only routine here called with three arguments; its first two, 100
                // and 1, are the same pair passed to HeadDobulePrintCheck.
                LoadDll.Print_HeadMovepaperCheck(100,1,5000);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HeadMovepaperCheck:" + ex.ToString());
            }
        }

        private void btn_HeadDobulePrintCheck_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_HeadDobulePrintCheck(100, 1);
            }
            catch (Exception ex)
            {
                LogManager.LogMessage("Print Iamge", "Print_HeadDobulePrintCheck:" + ex.ToString());
            }
        }

        private void btn_HeadStatusCheck_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDll.Print_HeadStatusCheck(1);
            }
            catch (Exception ex)
            {
                // The log text starts with this handler's name, where the other handlers start
                // with the name of the routine they called.
                LogManager.LogMessage("Print Iamge", "btn_HeadStatusCheck_Click:" + ex.ToString());
            }
        }

        private void FrmTestTmp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is intercepted; closes caused by application exit,
            // system shutdown or an owner form fall through, so those still close the form.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            // Cancelling the close keeps the form from being disposed, and Hide then removes it
            // from view.
            e.Cancel = true;
            Hide();
        }
    }
}
