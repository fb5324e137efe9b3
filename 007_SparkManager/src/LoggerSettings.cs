using System;
using System.Collections;
using System.Xml;

//! SparkManager namespace.
/*!
 The SparkManager namespace contains all the definitions for
 passing messages between the Communications Manager and
 the Spark Manager.  The API is designed around an asynchronous
 message request/response architecture.  Each request is a
 subclass of BaseRequest.  Responses to requests are subclasses
 of BaseResponse.  All messages to and from the Communications
 Manager are subclasses of BaseMessage
*/
namespace SparkManager
{
	public class LoggerSettings : SparkManager.XMLObject
	{
		public static bool operator==(SparkManager.LoggerSettings lhs, SparkManager.LoggerSettings rhs)
		{
			if ((System.Object)lhs == null && (System.Object)rhs == null)
			{
				return true;
			}

			if ((System.Object)lhs == null || (System.Object) rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}
		public static bool operator!=(SparkManager.LoggerSettings lhs, SparkManager.LoggerSettings rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
        {
		    //! root not equal if wrong type
		    if (obj as SparkManager.LoggerSettings == null) return false;

		    //! root not equal if base class not equal
		    if (!base.Equals(obj))
			    return false;

		    //! all other equivalence checks are on LoggerSettings
		    SparkManager.LoggerSettings toCompareWith = (SparkManager.LoggerSettings)obj;
		    if (componentName != toCompareWith.componentName)
			    return false;

		    if ((availableLogCategories == null && toCompareWith.availableLogCategories != null)  ||
			    (availableLogCategories != null && toCompareWith.availableLogCategories == null))
			    return false;

		    int i;
		    if (availableLogCategories != null && toCompareWith.availableLogCategories != null)
		    {
			    if (availableLogCategories.Length != toCompareWith.availableLogCategories.Length)
				    return false;

			    for (i = 0; i < availableLogCategories.Length; ++i)
			    {
				    if (availableLogCategories[i] != toCompareWith.availableLogCategories[i])
					    return false;
			    }
		    }

		    if ((selectedLogCategories == null && toCompareWith.selectedLogCategories != null) ||
			    (selectedLogCategories != null && toCompareWith.selectedLogCategories == null))
			    return false;

		    if (selectedLogCategories != null && toCompareWith.selectedLogCategories != null)
		    {
			    if (selectedLogCategories.Length != toCompareWith.selectedLogCategories.Length)
				    return false;

			    for (i = 0; i < selectedLogCategories.Length; ++i)
			    {
				    if (selectedLogCategories[i] != toCompareWith.selectedLogCategories[i])
					    return false;
			    }
		    }

		    if (selectedLogLevel != toCompareWith.selectedLogLevel)
			    return false;

		    //! if we've gotten here, all equivalence checks have passed except for
		    //! class type which we don't have any user-defined data for.
		    return true;
	    }

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    //! root class serialization first
		    xmlWriter.WriteElementString("componentName", componentName);

		    if (availableLogCategories != null)
		    {
			    foreach (string existingCategory in availableLogCategories)
			    {
				    xmlWriter.WriteElementString("availableLogCategories", existingCategory);
			    }
		    }
		    if (selectedLogCategories != null)
		    {
			    foreach (string activeCategory in selectedLogCategories)
			    {
				    xmlWriter.WriteElementString("selectedLogCategories", activeCategory);
			    }
		    }

		    //! convert log value to equivalent string
		    xmlWriter.WriteElementString("selectedLogLevel", SparkManager.LogLevel.GetNameFromType(selectedLogLevel));
        }
	
		public override void DeserializeProperties(string sXML)
		{
			int startSearchingAt;
		
			String element = "";
			ArrayList tempArray = new ArrayList();

            //! root class deserialize
            this.componentName = GetElement(sXML, "componentName");

			startSearchingAt = 0;
			tempArray.Clear();
			element = GetElement(sXML, "availableLogCategories", ref startSearchingAt);
			while (element != "")
			{
				string s = element;
				tempArray.Add(s);
				element = GetElement(sXML, "availableLogCategories", ref startSearchingAt);
			}
			if (tempArray.Count > 0)
			{
				availableLogCategories = new string[tempArray.Count];
				for (int i = 0; i < tempArray.Count; ++i)
				{
					availableLogCategories[i] = (string)tempArray[i];
				}
			}
            startSearchingAt = 0;
			tempArray.Clear();
			element = GetElement(sXML, "selectedLogCategories", ref startSearchingAt);
			while (element != "")
			{
				string s = element;
				tempArray.Add(s);
				element = GetElement(sXML, "selectedLogCategories", ref startSearchingAt);
			}
			if (tempArray.Count > 0)
			{
				selectedLogCategories = new string[tempArray.Count];
				for (int i = 0; i < tempArray.Count; ++i)
				{
					selectedLogCategories[i] = (string)tempArray[i];
				}
			}

            //! convert string log level to equivalent value
            selectedLogLevel = SparkManager.LogLevel.GetTypeFromName(GetElement(sXML, "selectedLogLevel"));
		}
		
		public string componentName;
		public string[] availableLogCategories = null;
		public string[] selectedLogCategories = null;
		public SparkManager.LogLevel.TYPE selectedLogLevel = SparkManager.LogLevel.TYPE.UNDEFINED;	
	}
}
