/*
 * Returns the outcome of a show-screen request: a MessageBoxResult value written as a name, and an
 * optional integer identifier written only when identifierSpecified is set. Deserialization
 * restores the result from its name and sets the flag from the bSpecified outcome of reading
 * identifier. Equals compares result, identifier and the flag after the type and base checks.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// PMShowScreenResponse p = new PMShowScreenResponse();
	/// p.identifier = 123;
	/// </code>
	/// </example>
	public class PMShowScreenResponse : BaseResponse
	{
		public MessageBoxResult.TYPE result;
		public int identifier;
		public bool identifierSpecified;

		public static bool operator == ( PMShowScreenResponse lhs, PMShowScreenResponse rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (PMShowScreenResponse) rhs));
		}
		public static bool operator != ( PMShowScreenResponse lhs, PMShowScreenResponse rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as PMShowScreenResponse) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			PMShowScreenResponse objTmp = (PMShowScreenResponse) obj;

			if (this.result != objTmp.result)  // Test result for object equality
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
			// result is always written, through MessageBoxResult.GetNameFromType; GetTypeFromName
			// reverses it when reading.
			xmlWriter.WriteElementString("result", MessageBoxResult.GetNameFromType(result) );
			if (identifierSpecified)
			{
				xmlWriter.WriteElementString("identifier", Convert.ToString(identifier) );
			}
		}
		public override void DeserializeProperties( string sXML )
		{
			// bSpecified starts false and is passed by reference to the identifier read, which
			// supplies the value copied into identifierSpecified.
			bool bSpecified = false;
			result = MessageBoxResult.GetTypeFromName(GetElement(sXML, "result"));
			identifier = GetElementAsInt(sXML, "identifier", ref bSpecified );
			identifierSpecified = bSpecified;
		}
	}
}
