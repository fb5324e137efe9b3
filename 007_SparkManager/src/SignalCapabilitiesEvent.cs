/*
 * An event that carries two optional integer ids and three arrays of MediaInformation named tx, rx
 * and farEnd. Each array entry is written as its own repeated element named after the array, so
 * two tx entries become two tx elements in a row. Reading scans sXML with a position cursor to
 * collect every occurrence of a name in order, then copies the results into a new array. Equality
 * checks the ids and flags, then checks each array for null, then length, then compares entry by
 * entry with MediaInformation's != operator.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class SignalCapabilitiesEvent : BaseMessage
	{
		public int connectionId;
		public bool connectionIdSpecified = false;
		public int sessionId;
		public bool sessionIdSpecified = false;
		/// <summary>
		/// A null array and an empty array both serialize to nothing, and reading zero elements
		/// does not assign the field, so the two cases cannot be told apart after a round trip.
		/// </summary>
		public MediaInformation[] tx;
		public MediaInformation[] rx;
		public MediaInformation[] farEnd;

		public static bool operator == (SignalCapabilitiesEvent lhs, SignalCapabilitiesEvent rhs) 
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}

			if (((object)lhs == null && (object)rhs != null) || ((object)lhs != null && (object)rhs == null))
			{
				return false;
			}

			return (lhs.Equals(rhs));
		}

		public static bool operator != (SignalCapabilitiesEvent lhs, SignalCapabilitiesEvent rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as SignalCapabilitiesEvent == null)
			{
				return false;
			}
			// arguments are definitely of SignalCapabilitiesEvent type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			SignalCapabilitiesEvent castObj = (SignalCapabilitiesEvent)obj;
			if (connectionId != castObj.connectionId)
			{
				return false;
			}
			if (connectionIdSpecified != castObj.connectionIdSpecified)
			{
				return false;
			}
			if (sessionId != castObj.sessionId)
			{
				return false;
			}
			if (sessionIdSpecified != castObj.sessionIdSpecified)
			{
				return false;
			}
			// Exactly one null array means unequal, while two null arrays pass straight on to the
			// rx check.
			if ((tx == null && castObj.tx != null) || (tx != null && castObj.tx == null))
			{
				return false;
			}
			if ((tx != null && castObj.tx != null))
			{
				// Lengths are compared before the loop so that indexing castObj.tx with ix1 stays
				// in range.
				if (tx.Length != castObj.tx.Length)
				{
					return false;
				}
				for (int ix1 = 0; ix1 < tx.Length; ix1++)
				{
					if (tx[ix1] != castObj.tx[ix1])
					{
						return false;
					}
				}
			}
			if ((rx == null && castObj.rx != null) || (rx != null && castObj.rx == null))
			{
				return false;
			}
			if ((rx != null && castObj.rx != null))
			{
				if (rx.Length != castObj.rx.Length)
				{
					return false;
				}
				for (int ix1 = 0; ix1 < rx.Length; ix1++)
				{
					if (rx[ix1] != castObj.rx[ix1])
					{
						return false;
					}
				}
			}
			if ((farEnd == null && castObj.farEnd != null) || (farEnd != null && castObj.farEnd == null))
			{
				return false;
			}
			if ((farEnd != null && castObj.farEnd != null))
			{
				if (farEnd.Length != castObj.farEnd.Length)
				{
					return false;
				}
				for (int ix1 = 0; ix1 < farEnd.Length; ix1++)
				{
					if (farEnd[ix1] != castObj.farEnd[ix1])
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Only the base hash is returned, so neither the ids nor the three arrays affect it.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if (connectionIdSpecified)
			{
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			}
			if (sessionIdSpecified)
			{
				xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
			}
			if (tx != null)
			{
				// Null entries are skipped. For example, tx = [a, null, b] writes two tx elements
				// and reads back with length 2, which no longer equals the original under Equals.
				foreach (MediaInformation temp in tx)
				{
					if (temp != null)
					{
						xmlWriter.WriteStartElement(null, "tx", null);
						temp.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			if (rx != null)
			{
				foreach (MediaInformation temp in rx)
				{
					if (temp != null)
					{
						xmlWriter.WriteStartElement(null, "rx", null);
						temp.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			if (farEnd != null)
			{
				foreach (MediaInformation temp in farEnd)
				{
					if (temp != null)
					{
						xmlWriter.WriteStartElement(null, "farEnd", null);
						temp.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// conv is shared by the two id reads, so each Specified flag is assigned right after
			// its own call.
			bool conv = false;
			ArrayList temp;
			int pos;
			string val;
			connectionId = GetElementAsInt(sXML, "connectionId", ref conv);
			connectionIdSpecified = conv;
			sessionId = GetElementAsInt(sXML, "sessionId", ref conv);
			sessionIdSpecified = conv;
			// pos is reset to 0 so the scan for tx starts at the beginning of sXML. Each
			// GetElement call moves pos forward, so the next call finds the next tx occurrence.
			pos = 0;
			(temp = new ArrayList()).Clear();
			val = GetElement(sXML, "tx", ref pos);
			// The loop ends at the first empty result, so an occurrence that reads as empty stops
			// collection, and later tx elements are not read.
			while (val != "")
			{
				MediaInformation temp1 = new MediaInformation();
				temp1.DeserializeProperties(val);
				temp.Add(temp1);
				val = GetElement(sXML, "tx", ref pos);
			}
			// The field is replaced only when at least one element was found. Otherwise tx keeps
			// whatever it held before.
			if (temp.Count > 0)
			{
				tx = new MediaInformation[temp.Count];
				for (int ix1 = 0; ix1 < temp.Count; ix1++)
				{
					tx[ix1] = (MediaInformation)temp[ix1];
				}
			}
			// The cursor is reset again, so the rx scan starts at the beginning of sXML and does
			// not depend on where the tx scan stopped.
			pos = 0;
			(temp = new ArrayList()).Clear();
			val = GetElement(sXML, "rx", ref pos);
			while (val != "")
			{
				MediaInformation temp1 = new MediaInformation();
				temp1.DeserializeProperties(val);
				temp.Add(temp1);
				val = GetElement(sXML, "rx", ref pos);
			}
			if (temp.Count > 0)
			{
				rx = new MediaInformation[temp.Count];
				for (int ix1 = 0; ix1 < temp.Count; ix1++)
				{
					rx[ix1] = (MediaInformation)temp[ix1];
				}
			}
			// The farEnd scan starts from position 0 and uses a fresh list, following the same
			// rules as tx and rx.
			pos = 0;
			(temp = new ArrayList()).Clear();
			val = GetElement(sXML, "farEnd", ref pos);
			while (val != "")
			{
				MediaInformation temp1 = new MediaInformation();
				temp1.DeserializeProperties(val);
				temp.Add(temp1);
				val = GetElement(sXML, "farEnd", ref pos);
			}
			if (temp.Count > 0)
			{
				farEnd = new MediaInformation[temp.Count];
				for (int ix1 = 0; ix1 < temp.Count; ix1++)
				{
					farEnd[ix1] = (MediaInformation)temp[ix1];
				}
			}
		}	
	}
}
