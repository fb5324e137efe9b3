/*
 * Builds a request to show a screen from integer title, prompt and application identifiers, a
 * message box type, and three optional values: priority, timeout and identifier. Each optional
 * value has a Specified flag that decides whether SerializeProperties writes it.
 * DeserializeProperties sets each flag from the bSpecified result of reading that element. Equals
 * compares every field, flags included, after the type and base checks.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// PMShowScreenRequest p = new PMShowScreenRequest();
	/// p.titleID = 123;
	/// p.promptID = 123;
	/// p.applicationID = 123;
	/// p.timeout = 123;
	/// p.identifier = 123;
	/// </code>
	/// </example>
	public class PMShowScreenRequest : BaseRequest
	{
		public int titleID;
		public int promptID;
		public int applicationID;
		public MessageBoxType.TYPE type;
		/// <summary>
		/// priority starts at 5 but is written only when prioritySpecified is true, so a request
		/// left at its defaults sends no priority element.
		/// </summary>
		public int priority = 5;
		public bool prioritySpecified;
		public int timeout;
		public bool timeoutSpecified;
		public int identifier;
		public bool identifierSpecified;

		public static bool operator == ( PMShowScreenRequest lhs, PMShowScreenRequest rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (PMShowScreenRequest) rhs));
		}
		public static bool operator != ( PMShowScreenRequest lhs, PMShowScreenRequest rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as PMShowScreenRequest) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			PMShowScreenRequest objTmp = (PMShowScreenRequest) obj;

			if (this.titleID != objTmp.titleID)  // Test titleID for object equality
					return false;
			if (this.promptID != objTmp.promptID)  // Test promptID for object equality
					return false;
			if (this.applicationID != objTmp.applicationID)  // Test applicationID for object equality
					return false;
			if (this.type != objTmp.type)  // Test type for object equality
					return false;
			if (this.priority != objTmp.priority)  // Test priority for object equality
					return false;
			// Flags are part of equality, so two requests with priority 5 differ if only one has
			// prioritySpecified set.
			if (this.prioritySpecified != objTmp.prioritySpecified)  // Test prioritySpecified for object equality
					return false;
			if (this.timeout != objTmp.timeout)  // Test timeout for object equality
					return false;
			if (this.timeoutSpecified != objTmp.timeoutSpecified)  // Test timeoutSpecified for object equality
					return false;
			if (this.identifier != objTmp.identifier)  // Test identifier for object equality
					return false;
			if (this.identifierSpecified != objTmp.identifierSpecified)  // Test identifierSpecified for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("titleID", Convert.ToString(titleID) );
			xmlWriter.WriteElementString("promptID", Convert.ToString(promptID) );
			xmlWriter.WriteElementString("applicationID", Convert.ToString(applicationID) );
			// type travels as a name: MessageBoxType.GetNameFromType writes it, and
			// GetTypeFromName turns it back in DeserializeProperties.
			xmlWriter.WriteElementString("type", MessageBoxType.GetNameFromType(type) );
			// Optional elements appear only when their flag is set; for example, timeout 30 with
			// timeoutSpecified false writes nothing for timeout.
			if (prioritySpecified)
			{
				xmlWriter.WriteElementString("priority", Convert.ToString(priority) );
			}
			if (timeoutSpecified)
			{
				xmlWriter.WriteElementString("timeout", Convert.ToString(timeout) );
			}
			if (identifierSpecified)
			{
				xmlWriter.WriteElementString("identifier", Convert.ToString(identifier) );
			}
		}
		public override void DeserializeProperties( string sXML )
		{
			// One bSpecified variable is shared by the three optional reads. Each flag must
			// therefore be copied right after its own read, before the next call passes bSpecified
			// by reference again.
			bool bSpecified = false;
			titleID = GetElementAsInt(sXML, "titleID" );
			promptID = GetElementAsInt(sXML, "promptID" );
			applicationID = GetElementAsInt(sXML, "applicationID" );
			type = MessageBoxType.GetTypeFromName(GetElement(sXML, "type"));
			priority = GetElementAsInt(sXML, "priority", ref bSpecified );
			prioritySpecified = bSpecified;
			timeout = GetElementAsInt(sXML, "timeout", ref bSpecified );
			timeoutSpecified = bSpecified;
			identifier = GetElementAsInt(sXML, "identifier", ref bSpecified );
			identifierSpecified = bSpecified;
		}
	}
}
