using System;
using System.Diagnostics;
using System.Drawing;
using MelnoLia.SDKPrinters.HelperClasses;

namespace MelnoLia.SDKPrinters
{
    public abstract class PrintDocument : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private readonly string _printerName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private readonly string _documentName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private short _copies;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private bool _landscapeMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private bool _isFromDryLab;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private long _lastAccessTick;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]	private bool _isPageOpened = false;

        protected PrintDocument(string printerName, string documentName)
        {
            _printerName = printerName;
            _documentName = documentName;
        }

        public string PrinterName
        {
            get {return _printerName;}
        }

        public string DocumentName
        {
            get { return _documentName; }
        }

	    public virtual short Copies
        {
            get {return _copies;}
            set { _copies = value;}
        }

        public virtual bool LandscapeMode
        {
            get {return _landscapeMode;}
            set { _landscapeMode = value;}
        }

        public virtual bool IsFromDryLab
        {
            get { return _isFromDryLab; }
            set { _isFromDryLab = value; }
        }

        public long LastAccessTick
        {
            get {return _lastAccessTick;}
            protected set { _lastAccessTick = value;}
        }

        public bool IsPageOpened
        {
            get { return _isPageOpened; }
            protected set { _isPageOpened = value; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            ActionBeforeDispose();
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// action delegate for sub class.
        /// </summary>
	    protected virtual void ActionBeforeDispose() { }
        protected virtual void Dispose(bool disposing)
        {

        }

        #endregion

        #region Abstract Methods

        public abstract Graphics StartPage(decimal? logicalDpi);

        public abstract void EndPage(FileInfo fInfo = null);

        public abstract void EndDocument();

        #endregion
    }
}
