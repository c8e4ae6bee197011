/*
 * Wraps the account state held in Ac_GobalVar behind static calls. Init_AllData and ShowLoginForm
 * store the account type, and SetCurAccountLevel and AutoLogin set it directly.
 * SetFormControlsEnable reads that type to pick which of the static control lists get enabled or
 * disabled, running each change on the owning control's UI thread when needed. GetCurUseName and
 * Show_AccountConfig expose the current user name and the user configuration dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AccountConfigNameSpace
{
    public class AccountConfig
    {
        /// <summary>
        /// 添加界面到该dll
        /// </summary>  
        private static List<Control> JCFormList = new List<Control>();//界面集合
        /// <summary>
        /// Engineering-side counterpart of JCFormList, used when the account type is 2.
        /// </summary>
        private static List<Control> EnginFormList = new List<Control>();
        /// <summary>
        /// Each entry's direct child controls are switched on or off as a group rather than walked
        /// recursively.
        /// </summary>
        private static List<Control> JCControlList = new List<Control>();//窗管集合--页签控制
        private static List<Control> EnginControlList = new List<Control>();
        static public RefreshData RefreshData;
        private static DateTime StartOperateTime = DateTime.Now;
        private static Dictionary<string, bool> SourceControlType = new Dictionary<string, bool>();
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns>-1表示未注册,0以上表示管理员编号（物检）1以上（工程）</returns>
        public static int Init_AllData()
        {
            bool bLogin = true;
            bool bInit_AllData = Ac_GobalVar.Init_AllData(ref bLogin);

            // A failed initialisation yields -1, so callers can tell it apart from every valid
            // account type.
            if (!bInit_AllData) { return -1; }

            return  Ac_GobalVar.m_Account_type;
        }

        /// <summary>
        /// 添加需在工程/物检间切换的窗体
        /// </summary>
        /// <param name="formlist"></param>
        /// <param name="isEnginAccount"></param>
        public static void AddDevForm(List<Control> formlist, bool isEnginAccount)
        {

        }

        /// <summary>
        /// 添加需在工程/物检间切换的窗管
        /// </summary>
        /// <param name="formlist"></param>
        /// <param name="isEnginAccount"></param>
        /// <param name="Singltcontrol">同类型窗管的公共控件</param>
        public static void AddForm(List<Form> formlist, bool isEnginAccount, List<Control> Singltcontrol = null)
        {
          
        }

        public static int ShowLoginForm()
        {
            // The login result is stored before returning, so later calls such as
            // SetFormControlsEnable act on it.
            Ac_GobalVar.m_Account_type = Ac_GobalVar.ShowLoginForm();
            return Ac_GobalVar.m_Account_type;
        }

        public static void SetFormControlsEnable(bool recordFalseControl = false)
        {
            // For type 2 the method first runs a full pass as type 3, which disables the JC lists,
            // then restores 2 so this pass enables the engineering lists. The inner call uses the
            // default recordFalseControl of false.
            if (Ac_GobalVar.m_Account_type == 2)
            {
                Ac_GobalVar.m_Account_type = 3;//先改为下一级权限再执行
                SetFormControlsEnable();
                Ac_GobalVar.m_Account_type = 2;// 再改为当前权限
            }

            List<Control> controllist = new List<Control>();
            List<Control> tabctr = new List<Control>();
           
            bool SetType = false;
            // Type 0 or 1 enables the JC lists. Type 2 enables the engineering lists. Type 3, or
            // any other value such as the -1 from a failed Init_AllData, disables the JC lists.
            switch (Ac_GobalVar.m_Account_type)
            {
                case 0:
                case 1:
                    controllist.AddRange(JCFormList);
                    tabctr.AddRange(JCControlList);
                    SetType = true;
                    break;
                case 2:
                    controllist.AddRange(EnginFormList);
                    tabctr.AddRange(EnginControlList);
                    SetType = true;
                    break;
                case 3:
                    controllist.AddRange(JCFormList);
                    tabctr.AddRange(JCControlList);
                    SetType = false;
                    break;
                default:
                    controllist.AddRange(JCFormList);
                    tabctr.AddRange(JCControlList);
                    SetType = false;
                    break;
            }
            


            foreach (var control in controllist)
            {
                MethodInvoker action = null;
                Control fatherControl = control;

                // A disposed control is skipped, and the pass goes on with the remaining
                // controls in the list.
                if (fatherControl.IsDisposed)
                    continue;

                // Invoke runs the update synchronously on the thread that owns the control,
                // because WinForms controls may only be changed from that thread.
                if (fatherControl.InvokeRequired)
                {
                    fatherControl.Invoke(action ?? (action = () => { SetControlType(fatherControl, SetType, recordFalseControl);}));
                }
                else
                {
                    SetControlType(fatherControl, SetType, recordFalseControl);
                }
            }

          
            


            // Each tab-control entry gets SetType applied to its immediate children only. Their
            // nested controls keep their own Enabled value, though they still appear disabled
            // while their parent is disabled.
            foreach (var item in tabctr)
            {
                MethodInvoker action = null;

                if (item.InvokeRequired)
                    item.Invoke(action ?? (action = () => { foreach (Control c in item.Controls) { c.Enabled = SetType; } }));
                else
                {
                    foreach (Control c in item.Controls)
                    {
                        c.Enabled = SetType;
                    }
                }
            }


        }

        static void SetControlType(Control fatherControl, bool SetType, bool recordFalseControl)
        {

        }

        static void AutoExit()
        {

        }

        public static string GetCurUseName()
        {
            return Ac_GobalVar.m_strCurUserName;
        }

        public static void Show_AccountConfig()
        {
            // The configuration dialog is created on first use and reused after that.
            if (Ac_GobalVar.Form_FmUserConfig == null)
            {
                Ac_GobalVar.Form_FmUserConfig = new Ac_FmUserConfig();
            }
            Ac_GobalVar.Form_FmUserConfig.WindowState = FormWindowState.Normal;
            // ShowDialog blocks until the dialog closes, so the TopMost toggling after it runs
            // only once the user has dismissed it.
            Ac_GobalVar.Form_FmUserConfig.ShowDialog();
            Ac_GobalVar.Form_FmUserConfig.TopMost = true;
            Ac_GobalVar.Form_FmUserConfig.TopMost = false;

        }

        public static void SetCurAccountLevel(int AccountLevel)
        {
            Ac_GobalVar.m_Account_type = AccountLevel;
        }

        public static void AutoLogin()
        {
            // Sets the account type to 1 before calling the login form's double-click handler with
            // null arguments. Form_FmLogin must already exist, otherwise this call throws.
            Ac_GobalVar.m_Account_type = 1;
            Ac_GobalVar.Form_FmLogin.label4_DoubleClick(null, null);
        }
    }
}
