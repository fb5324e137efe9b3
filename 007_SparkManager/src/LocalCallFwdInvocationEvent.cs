/*
 * Message type carrying one state string, written as a single state element and read back with one
 * lookup. Equality requires BaseMessage's Equals to agree before state is compared.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class LocalCallFwdInvocationEvent: BaseMessage
	{
		public LocalCallFwdInvocationEvent()
		{

		}

		public string state;

		public static bool operator ==(LocalCallFwdInvocationEvent lhs, LocalCallFwdInvocationEvent rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(LocalCallFwdInvocationEvent lhs, LocalCallFwdInvocationEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			LocalCallFwdInvocationEvent target = obj as LocalCallFwdInvocationEvent;
			if ((object)target == null)
				return false;
			// Base fields are compared first, so two events with equal state but different base
			// data are unequal.
			if (!base.Equals(obj))
				return false;
			if (this.state != target.state)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			// state is written even when null, unlike the optional strings in other types here.
			xmlWriter.WriteElementString("state", state);
		}

		public override void DeserializeProperties(string sXML)
		{
			state = GetElement(sXML, "state");
		}
	}
}
