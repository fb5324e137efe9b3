/*
 * Event arguments with no data; the event itself is the whole signal.
 */
using System;

namespace VELNOLIA.XML
{
    public class FeatureChangedEventArgs : EventArgs
    {
        public FeatureChangedEventArgs()
        {
        }
    }
}
