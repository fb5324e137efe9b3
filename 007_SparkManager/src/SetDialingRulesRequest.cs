/*
 * Request message submitting a DialingRules object, serialized as a nested dialingRules element
 * and restored from its inner text, with equality comparing the rules after the base check.
 */
using System;

namespace SparkManager
{
	public class SetDialingRulesRequest : BaseRequest
	{
		public DialingRules dialingRules ;
	
	     public static bool operator==(SetDialingRulesRequest lhs,SetDialingRulesRequest rhs)
		{
		  if( (Object) lhs == null && (Object) rhs == null )
		  {
				return true;
		  }

				// Exactly one side is null at this point, so they cannot be equal.
				if( (Object) lhs == null || (Object) rhs == null )
		  {
				return false;
		  }
		
		  //fall back to standard comparison check
				return lhs.Equals(rhs);
		}
	
		public static bool operator!=(SetDialingRulesRequest lhs,SetDialingRulesRequest rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as SetDialingRulesRequest) == (SetDialingRulesRequest) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				SetDialingRulesRequest e = (SetDialingRulesRequest) obj;
	
				if (dialingRules != e.dialingRules) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add dialingRules
				if (dialingRules != null)
				{
					// The rules are written only when present; DialingRules itself emits the child
					// elements.
					xmlWriter.WriteStartElement(null, "dialingRules", null);
					dialingRules.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// For dialingRules... 
				string sxyzdialingRules = GetElement( sXML, "dialingRules" );
				
				// An empty string from GetElement keeps dialingRules unchanged, so a reused
				// instance can hold old rules.
				if (sxyzdialingRules != "")
				{
					dialingRules = new DialingRules();
					dialingRules.DeserializeProperties(sxyzdialingRules);
				}
		}
	}
}
