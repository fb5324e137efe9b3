/*
 * Event arguments that carry a single integer hash code, fixed at construction and read back
 * through HashCode.
 */
using System;

namespace oneXCOutlookIntegrator
{
    public class XEventArgs : EventArgs
    {
        private readonly int myHashCode;

        public int HashCode
        {
            get
            {
                return myHashCode;
            }
        }

        public XEventArgs(int hashCode)
        {
            myHashCode = hashCode;
        }
    }
}
