using System.Xml;

namespace SparkManager
{
	// Base class for all objects passed as XML messages
	// provides a base level set of methods to call
	public class XMLObject
	{
	public virtual void DeserializeProperties( string sXML )
		{
			// default implementation, do nothing
		}
		
		// Serializes this object into XML format
		public virtual void SerializeProperties( XmlTextWriter xmlWriter )
		{
			// default implementation, do nothing
		}

		// Determines whether objects are the same type
		// Derived classes can provide more exact match checking
		public override bool Equals( object obj )
		{
			if( obj == null || obj.GetType() != GetType() )
				return false;

			//If we have gotten here we have determined that the objects ARE 
			//THE SAME TYPE
			//derived classes must provide more rigorous comparison
			return true;
		}

		// Gets the hash code for this object
		public override int GetHashCode()
		{
			return GetType().GetHashCode();
		}

		#region XML Parsing and Conversion Helper Methods

		// Writes a simple true/false value as an xml element - for example:
		// <MwiEnabled>true</MwiEnabled>
		protected  void WriteBoolElement( XmlTextWriter xmlWriter, string sName, bool bVal )
		{
			string sVal;
			if( bVal )
				sVal = "true";
			else
				sVal = "false";

			xmlWriter.WriteElementString( sName, sVal );
		}

		// Gets a boolean value from a string
		// helps during string to bool conversions.
		protected bool GetBoolValue( string sVal )
		{
			string sValLower = sVal.ToLower();
			if( sValLower == "true" )
				return true;

			return false;
		}

		
		protected string GetElement (string sInput, string sName)
		{
			bool dummy = false;
			return GetElement (sInput, sName, ref dummy);
		}

		protected string GetElement(string sInput, string sName, ref bool bFound)
		{
			bFound = false;
			int nMsgStartPos;
			int nMsgEndPos;

			string sSearch =  "<" + sName + " ";
			nMsgStartPos = sInput.IndexOf(sSearch);
			if( nMsgStartPos == -1 )
			{
				sSearch =  "<" + sName + ">";
				nMsgStartPos = sInput.IndexOf(sSearch);
				if( nMsgStartPos == -1 )
					return "";
			}

			nMsgEndPos = sInput.IndexOf( '>', nMsgStartPos);
			if( nMsgEndPos == -1 )
				return "";

			// if the last character scanned was '/', this is an empty element
			if( sInput[nMsgEndPos-1] == '/' )
				return "";

			nMsgStartPos = nMsgEndPos + 1;

			sSearch =  "</" + sName + ">";
			nMsgEndPos = sInput.IndexOf(sSearch, nMsgStartPos); 
			if (nMsgEndPos == -1) // a "missing end tag" implies that it is in truth empty
				return "";
			bFound = true;

			// we only want inner text
			string sMsg = sInput.Substring(nMsgStartPos, nMsgEndPos - nMsgStartPos);

			// unescape the data tags (CDATA)
			if (sMsg.StartsWith ("<![CDATA"))
			{
				sMsg = sMsg.Substring (9, sMsg.Length - 12);
			}
			// or the string
			else
				sMsg = UnescapeString (sMsg);

			return sMsg;
		}

		protected string GetElement(string sInput, string sName, ref int nMsgStartPos)
		{
			int nElemStartPos;
			int nMsgEndPos;

			string sSearch =  "<" + sName + " ";
			nElemStartPos = sInput.IndexOf(sSearch, nMsgStartPos);
			if( nElemStartPos == -1 )
			{
				sSearch =  "<" + sName + ">";
				nElemStartPos = sInput.IndexOf(sSearch, nMsgStartPos);
				if( nElemStartPos == -1 )
					return "";
			}

			nMsgEndPos = sInput.IndexOf( '>', nElemStartPos);
			if( nMsgEndPos == -1 )
				return "";

			// if the last character scanned was '/', this is an empty element
			if( sInput[nMsgEndPos-1] == '/' )
				return "";

			nElemStartPos = nMsgEndPos + 1;

			sSearch =  "</" + sName + ">";
			nMsgEndPos = sInput.IndexOf(sSearch, nElemStartPos); 
			if( nMsgEndPos == -1 )
				return "";
			
			nMsgStartPos = nMsgEndPos;

			// we only want inner text
			string sMsg = sInput.Substring(nElemStartPos, nMsgEndPos - nElemStartPos);

			// unescape the data tags (CDATA)
			if ( sMsg.StartsWith ("<![CDATA"))
			{
				sMsg = sMsg.Substring (9, sMsg.Length - 12);
			}
			// or the string
			else
				sMsg = UnescapeString (sMsg);

			return sMsg;
		}

		protected int GetElementAsInt (string sInput, string sName)
		{
			bool dummy = false;
			return GetElementAsInt (sInput, sName, ref dummy);
		}

		protected int GetElementAsInt(string sInput, string sName, ref bool bFound)
		{
            try
            {
                string elementContents = GetElement(sInput, sName, ref bFound);
                if (bFound && elementContents.Length > 0)
                {
                    return System.Convert.ToInt32(elementContents);
                }
            }
            catch (System.Exception)
            {
            }
            return -1;
		}

		protected uint GetElementAsUInt (string sInput, string sName)
		{
			bool dummy = false;
			return GetElementAsUInt (sInput, sName, ref dummy);
		}

		protected uint GetElementAsUInt(string sInput, string sName, ref bool bFound)
		{
            try
            {
                string elementContents = GetElement(sInput, sName, ref bFound);
                if (bFound && elementContents.Length > 0)
                {
                    return System.Convert.ToUInt32(elementContents);
                }
            }
            catch (System.Exception)
            {
            }
            return 0;
		}

		protected long GetElementAsLong (string sInput, string sName)
		{
			bool dummy = false;
			return GetElementAsLong (sInput, sName, ref dummy);
		}

		protected long GetElementAsLong(string sInput, string sName, ref bool bFound)
		{
            try
            {
                string elementContents = GetElement(sInput, sName, ref bFound);
                if (bFound && elementContents.Length > 0)
                {
                    return System.Convert.ToInt64(elementContents);
                }
            }
            catch (System.Exception)
            {
            }
            return 0;
		}

		protected ulong GetElementAsULong (string sInput, string sName)
		{
			bool dummy = false;
			return GetElementAsULong (sInput, sName, ref dummy);
		}

		protected ulong GetElementAsULong(string sInput, string sName, ref bool bFound)
		{
            try
            {
                string elementContents = GetElement(sInput, sName, ref bFound);
                if (bFound && elementContents.Length > 0)
                {
                    return System.Convert.ToUInt64(elementContents);
                }
            }
            catch (System.Exception)
            {
            }
            return 0;
		}

		protected bool GetElementAsBool (string sInput, string sName)
		{
			bool dummy = false;
			return GetElementAsBool (sInput, sName, ref dummy);
		}

		protected bool GetElementAsBool(string sInput, string sName, ref bool bFound)
		{
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);

                // convert sVal to lower case.
                string sLower = sVal.ToLower();
                if (sLower == "true")
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
		}
		
		protected byte GetElementAsByte (string sInput, string sName)
		{
			bool dummy = false;
			return GetElementAsByte (sInput, sName, ref dummy);
		}

		protected byte GetElementAsByte (string sInput, string sName, ref bool bFound)
		{
			try
			{
				string elementContents = GetElement (sInput, sName, ref bFound);
				if (bFound && elementContents.Length > 0)
				{
					return System.Convert.ToByte (elementContents);
				}
			}
			catch (System.Exception)
			{
			}
			return 0;
		}

		// Replaces the XML escape sequences
		//  with the characters they represent
		protected string UnescapeString( string sInput )
		{
			string sRet = sInput;
			sRet = sRet.Replace( "&lt;", "<" );
			sRet = sRet.Replace( "&gt;", ">" );
			sRet = sRet.Replace( "&quot;", "\"" );
			sRet = sRet.Replace( "&amp;", "&" );
			return sRet;
		}
		#endregion

		public virtual XMLObject DeepClone()
		{
			XMLObject tmp = (XMLObject)this.MemberwiseClone();
			// Check for member objects that may be subclasses of XMLObject;
			// this info helps decide what level of cloning is done here.
			System.Type tmpType = tmp.GetType();
			System.Reflection.FieldInfo[] fields = tmpType.GetFields();
			foreach (System.Reflection.FieldInfo f in fields)
			{
				object o = f.GetValue (this);
				// member object is an XMLObject,
				// create and set a deep-clone version of the member object
				if (o is XMLObject)
				{
					XMLObject oTmp = (XMLObject)o;
					XMLObject clone = oTmp.DeepClone();
					f.SetValue (tmp, clone);
				}
				else if (o is System.Array && ((System.Array)o).Rank == 1)
				{
					System.Array arrayClone = (System.Array)((System.Array)o).Clone();
					for (int i = 0; i < arrayClone.Length; i++)
					{
						XMLObject element = arrayClone.GetValue(i) as XMLObject;
						if (element != null)
						{
							arrayClone.SetValue(element.DeepClone(), i);
						}
					}
					f.SetValue (tmp, arrayClone);
				}
			}
			return tmp;
		}
		

	} // public class XMLObject
} // namespace SparkManager
