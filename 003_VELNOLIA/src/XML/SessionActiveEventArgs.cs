/*
 * Event arguments carrying a single read-only flag, isActive, set at construction.
 */
using System;

namespace VELNOLIA.XML
{
    public class SessionActiveEventArgs : EventArgs
    {
        public readonly bool isActive;

        public SessionActiveEventArgs(bool isActive)
        {
            this.isActive = isActive;
        }
    }
}
