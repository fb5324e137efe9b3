/*
 * Event arguments that pair a Windows Forms form with OPENED or CLOSED, both fixed at
 * construction.
 */
using System;
using System.Windows.Forms;

namespace VELNOLIA.XML
{
    public class TrayEventArgs : EventArgs
    {
        public enum STATE { OPENED, CLOSED }

        public readonly Form form;
        public readonly STATE state;

		public TrayEventArgs(Form form, STATE state)
        {
            this.form  = form;
            this.state = state;
        }
    }
}
