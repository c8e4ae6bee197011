/*
 * Backs the format adjustment dialog, building on BaseCfgViewModel. It exposes command properties,
 * four string inputs and label strings for XAML binding, and declares OnCloseRequest using the
 * base CloseRequest delegate. Every command and label getter returns null, so bound buttons
 * receive no command and bound labels show no text. The indexer reports no error for any property,
 * and ValidateAll reports success, so the dialog passes validation for any input.
 */
using System;
using System.Windows;
using MelnoLia.MvvmLight.Observable;
using GalaSoft.MvvmLight.CommandWpf;
using PrintManager.Model;
using System.Windows.Threading;
using PrintManager.HelperClasses;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using static MelnoLia.MvvmLight.Observable.DependencyViewModelBase;
using System.Runtime.CompilerServices;
using NLog;
using PrintManager.View;
using GalaSoft.MvvmLight;
using MelnoLia.Wpf;
using System.Windows.Controls;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Shares the base Errors list and the IDataErrorInfo contract.
    /// </summary>
    internal class FormatAdjustmentViewModel : BaseCfgViewModel
    {                           

        private RelayCommand cmdClose;        
        private RelayCommand cmdOk;
        private RelayCommand cmdCalibrationPrint;
        private RelayCommand cmdCalculate;
        private RelayCommand cmdReset;

        private bool showValidation = false;

        private FormatCfg formatCfg;

        /// <summary>
        /// Calibration offsets held as decimal; CmdReset's DependsOn names properties matching
        /// these four.
        /// </summary>
        private decimal positionAdjustmentX;
        private decimal positionAdjustmentY;
        private decimal sizeAdjustmentX;
        private decimal sizeAdjustmentY;
        
        /// <summary>
        /// Handlers receive true when the dialog was accepted, per the base CloseRequest delegate.
        /// </summary>
        public event CloseRequest OnCloseRequest;
       
        private void ShowValidationMessage(String message, bool warning)
        {            

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculateAndApplyCorrection()
        {            

        }

        /// <summary>
        /// The getter returns true whatever is assigned, and the setter discards the value.
        /// </summary>
        public bool ShowValidation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

            }
        }

        /// <summary>
        /// MvvmLight's SimpleIoc uses this constructor when it resolves the type from the
        /// container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [GalaSoft.MvvmLight.Ioc.PreferredConstructor]
        public FormatAdjustmentViewModel()
        {            

        }

        /// <summary>
        /// Null for every column, so binding never shows a validation error on this dialog.
        /// </summary>
        public override string this[string columnName]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {             
                return null;
            }
        }        

        /// <summary>
        /// Returns true without running validate, so Errors stays as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateAll()
        {            

            return true;
        }        

        /// <summary>
        /// Constructor used by FormatAdjustmentView; it chains to the parameterless base
        /// constructor and leaves formatCfg unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormatAdjustmentViewModel(FormatCfg formatCfg)
        {
  
        }

        #region Barcode Validation Properties        

        /// <summary>
        /// Auto-properties raise no PropertyChanged, so a binding reads them when created but is
        /// not told of later changes made from code.
        /// </summary>
        public string AValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string BValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string CValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string DValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion        

        /// <summary>
        /// A button bound to this receives no command, so clicking it runs nothing.
        /// </summary>
        public RelayCommand CmdOk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public RelayCommand CmdClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public RelayCommand CmdCalibrationPrint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public RelayCommand CmdApply
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// DependsOn takes the four adjustment names as one comma-separated string.
        /// </summary>
        [DependsOn("PositionAdjustmentX,PositionAdjustmentY,SizeAdjustmentX,SizeAdjustmentY")]
        public RelayCommand CmdReset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdCloseMethod()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdApplyMethod()
        {

        }                

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdOkMethod()
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdCalibrationPrintMethod()
        {

        }

        /// <summary>
        /// Returns true, so reset is offered whatever the adjustment values are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool cmdResetCanMethod()
        {
            return true;
        }

        /// <summary>
        /// These label getters return null, so text bound to them renders empty.
        /// </summary>
        public string OkButtonString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string CancelButtonString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string ApplyButtonString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string CalibrationWrongValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string CalibrationExceedString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string CalibrationProcessTitleString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string PrintCalibrationPageString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string PrintNowButtonString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string ReadValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string ClickToCalculateString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string AdjustmentTitleString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string ResetButtonString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string PositionString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public string SizeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
    }
}
