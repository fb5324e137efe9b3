/*
 * Event data carrying a single integer, the new count given to its constructor.
 */
using System;

namespace oneXCOutlookIntegrator
{
	public class ContactCountUpdatedEventArgs : EventArgs 
	{
		private int m_newCount;

		public ContactCountUpdatedEventArgs(int count)
		{
			m_newCount = count;
		}

		public int Count
		{
			get { return m_newCount; }
		}
	}
}
