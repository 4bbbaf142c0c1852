namespace CPPUTIL
{
    using System.Windows.Forms;

    public class WaitCursorControl
    {
        private bool bCursorChange = false;
        private Cursor oldCursor;

        /// <summary>
        /// Passing true saves the current cursor and shows the wait cursor; a true call while the
        /// wait cursor is already shown keeps the cursor saved first. Passing false restores the
        /// saved cursor only after an earlier true call, so repeated false calls do nothing.
        /// </summary>
        public void WaitCursorSet(bool bSet)
        {
            if (bSet)
            {
                if (!this.bCursorChange)
                    this.oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                this.bCursorChange = true;
            }
            else if (this.bCursorChange)
            {
                Cursor.Current = this.oldCursor;
                this.bCursorChange = false;
            }
        }
    }
}
