using System;
using System.Windows.Input;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// A wait cursors helper.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public class WaitCursor : IDisposable
    {
        // current cursors
        private readonly Cursor previousCursor;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitCursor" /> class.
        /// </summary>
        public WaitCursor()
        {
            // set wait cursor
            previousCursor = Mouse.OverrideCursor;
            // The previous override is kept so that nested wait cursors restore the outer one, not
            // the default, when disposed.
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // back to normal cursors
            Mouse.OverrideCursor = previousCursor;
        }
    }
}
