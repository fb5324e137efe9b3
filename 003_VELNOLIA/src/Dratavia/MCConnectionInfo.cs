/*
 * Holds a name paired with an IP address for one connection.
 */
using MCSYSLib;
using System.Net;

namespace VELNOLIA.Dratavia
{
	public class MCConnectionInfo{
		public string Name;
		public System.Net.IPAddress IP;
	}
}
