using System;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// For temporary change of forms cursor to Cursors.WaitCursor.
    /// When the instance is disposed, the original cursor is restored.
    /// </summary>
    internal class CursorWait : IDisposable
    {
        /// <summary>
        /// The form.
        /// </summary>
        private Form form;

        /// <summary>
        /// The cursor.
        /// </summary>
        private readonly Cursor lastCursor;

        /// <summary>
        /// CursorWait constructor.
        /// </summary>
        /// <param name="form"></param>
        public CursorWait(Form form)
        {
            this.form = form;
            // The form's current cursor is read before it is overwritten, so Dispose restores
            // whatever was set before, not just the default cursor.
            lastCursor = form.Cursor;
            form.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Implementation of IDisposable.Dispose.
        /// </summary>
        public void Dispose()
        {
            // Clearing the form after the restore makes a second Dispose do nothing, so it cannot
            // undo a cursor set after the first one.
            if (form != null)
            {
                form.Cursor = lastCursor;
                form = null;
            }
        }
    }
}
