/*
 * Event data with no fields; only its type signals that indexing started.
 */
using System;

namespace oneXCOutlookIntegrator
{
	public class ContactIndexingStartedEventArgs : EventArgs 
	{
		public ContactIndexingStartedEventArgs()
		{

		}
	}
}
