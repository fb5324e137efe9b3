/*
 * Event data with no fields or payload; the type alone signals completion.
 */
using System;

namespace oneXCOutlookIntegrator
{
	public class ThreadCompletedEventArgs : EventArgs
	{
		public ThreadCompletedEventArgs()
		{
		}
	}
}
