/*
 * Base class for the XML messages. It supplies empty serialize and parse hooks for subclasses and
 * helpers that find elements by plain string search rather than with an XML parser. When an
 * element is missing or unreadable, the parse helpers return "", -1, 0 or false instead of
 * throwing. DeepClone copies an object graph through reflection.
 */
using System;
using System.Xml;
using System.Reflection;

namespace VELNOLIA.XML
{
	public class XMLObject
	{
		public XMLObject()
		{
		}

		#region support functions...

		/// <summary>
		/// Empty hooks: a subclass overrides both to write and read its own child elements.
		/// </summary>
		public virtual void DeserializeProperties(string sXML)
		{}

		public virtual void SerializeProperties(XmlTextWriter xmlWriter)
		{}

        /// <summary>
        /// Two objects are equal here exactly when their runtime types match, and GetHashCode
        /// hashes the type so it agrees with this.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( obj == null || obj.GetType() != GetType() )
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

		protected void WriteBoolElement(XmlTextWriter xmlWriter, string sName, bool bVal)
		{
			string sVal;

			if( bVal )
				sVal = "true";
			else
				sVal = "false";

			xmlWriter.WriteElementString(sName, sVal);
		}

		protected bool GetBoolValue(string sVal)
		{
			string sTemp = sVal.ToLower();
			if( sTemp == "true" )
				return true;
			else
				return false;
		}

		protected string GetElement(string sInput, string sName)
		{
			bool bDummy = false;
			return GetElement(sInput, sName, ref bDummy);
		}

		protected string GetElement(string sInput, string sName, ref bool bFound)
		{			
			bFound = false;
			int nElemStart, nElemEnd;						

			// The "<name " form is tried first so that a start tag with attributes is found. It
			// wins even when a plain "<name>" tag occurs earlier in the text.
			string sTagSrc = "<" + sName + " ";			
			nElemStart = sInput.IndexOf(sTagSrc);
			
			if( nElemStart == -1 )
			{
				sTagSrc = "<" + sName + ">";			
				nElemStart = sInput.IndexOf(sTagSrc);
				if( nElemStart == -1 )
					return "";
			}

			nElemEnd = sInput.IndexOf('>', nElemStart);
			if( nElemEnd == -1 )
				return "";

			// A self-closing tag such as <name /> has no content, so this returns "" with bFound
			// still false.
			if( sInput[nElemEnd-1] == '/' )
				return "";

			nElemStart = nElemEnd + 1;			

			sTagSrc = "</" + sName + ">";
			nElemEnd = sInput.IndexOf(sTagSrc, nElemStart);
			
			if( nElemEnd == -1 )
				return "";
			else
				bFound = true; 

			
			string sRetVal = sInput.Substring(nElemStart, nElemEnd-nElemStart);

			// CDATA is stripped by position: "<![CDATA[" is 9 characters and "]]>" is 3. So
			// "<![CDATA[a<b]]>" gives "a<b", and the result is not unescaped.
			if( sRetVal.StartsWith("<![CDATA") )
				sRetVal = sRetVal.Substring(9, sRetVal.Length - 12);
			else
				sRetVal = UnescapeString(sRetVal);

			return sRetVal;			
		}

		/// <summary>
		/// The same search, started at nMsgStartPos. On success the position moves to the closing
		/// tag, so repeated calls step through successive elements with one name. On failure the
		/// position is left unchanged.
		/// </summary>
		protected string GetElement(string sInput, string sName, ref int nMsgStartPos)
		{			
			int nElemStart, nElemEnd;						

			string sTagSrc = "<" + sName + " ";			
			nElemStart = sInput.IndexOf(sTagSrc, nMsgStartPos);
			
			if( nElemStart == -1 )
			{
				sTagSrc = "<" + sName + ">";			
				nElemStart = sInput.IndexOf(sTagSrc, nMsgStartPos);
				if( nElemStart == -1 )
					return "";
			}

			nElemEnd = sInput.IndexOf('>', nElemStart);
			if( nElemEnd == -1 )
				return "";

			if( sInput[nElemEnd-1] == '/' )
				return "";

			nElemStart = nElemEnd + 1;			

			sTagSrc = "</" + sName + ">";
			nElemEnd = sInput.IndexOf(sTagSrc, nElemStart);
			
			if( nElemEnd == -1 )
				return "";
			else
				nMsgStartPos = nElemEnd;

			
			string sRetVal = sInput.Substring(nElemStart, nElemEnd-nElemStart);

			if( sRetVal.StartsWith("<![CDATA") )
				sRetVal = sRetVal.Substring(9, sRetVal.Length - 12);
			else
				sRetVal = UnescapeString(sRetVal);

			return sRetVal;			
		}

		protected int GetElementAsInt(string sInput, string sName)
		{
			bool bDummy = false;
			return GetElementAsInt(sInput, sName, ref bDummy);
		}	

		/// <summary>
		/// Missing, empty or unparsable text all give -1, while bFound still reports whether the
		/// element was present, so "abc" gives -1 with bFound true. Any exception, such as one from
		/// null input, also gives -1.
		/// </summary>
		protected int GetElementAsInt(string sInput, string sName, ref bool bFound)
		{
			try
			{
				string sVal = GetElement(sInput, sName, ref bFound);
				if( bFound && sVal.Length > 0)
					return Convert.ToInt32(sVal);
				else
					return -1;
			}
			catch( Exception )
			{
				return -1;
			}
		}

		protected uint GetElementAsUInt(string sInput, string sName)
		{
			bool bDummy = false;
			return GetElementAsUInt(sInput, sName, ref bDummy);
		}	

		/// <summary>
		/// Works like the int form but falls back to 0, so "-5" raises an OverflowException inside
		/// and returns 0.
		/// </summary>
		protected uint GetElementAsUInt(string sInput, string sName, ref bool bFound)
		{
			try
			{
				string sVal = GetElement(sInput, sName, ref bFound);
				if( bFound && sVal.Length > 0)
					return Convert.ToUInt32(sVal);
				else
					return 0;
			}
			catch( Exception )
			{
				return 0;
			}
		}

		protected ulong GetElementAsULong(string sInput, string sName)
		{
			bool bDummy = false;
			return GetElementAsULong(sInput, sName, ref bDummy);
		}	

		protected ulong GetElementAsULong(string sInput, string sName, ref bool bFound)
		{
			try
			{
				string sVal = GetElement(sInput, sName, ref bFound);
				if( bFound && sVal.Length > 0)
					return Convert.ToUInt64(sVal);
				else
					return 0;
			}
			catch( Exception )
			{
				return 0;
			}
		}

		protected bool GetElementAsBool(string sInput, string sName)
		{
			bool bDummy = false;
			return GetElementAsBool(sInput, sName, ref bDummy);
		}

		/// <summary>
		/// Matching "true" ignores case. Anything else, including an absent element, gives false.
		/// </summary>
		protected bool GetElementAsBool(string sInput, string sName, ref bool bFound)
		{
			try
			{
				string sVal = GetElement(sInput, sName, ref bFound);
				sVal = sVal.ToLower();
				if( sVal == "true" )
					return true;
				else
					return false;
			}
			catch( Exception )
			{
				return false;
			}
		}

		protected string UnescapeString(string sInput)
		{
			string sUnescapedString = sInput;
			// order is important here.. do not change!
			sUnescapedString = sUnescapedString.Replace("&lt;", "<");
			sUnescapedString = sUnescapedString.Replace("&gt;", ">");
			sUnescapedString = sUnescapedString.Replace("&quot;", "\"");
			// "&amp;" is replaced last so that "&amp;lt;" becomes "&lt;" rather than "<". No other
			// entities are replaced.
			sUnescapedString = sUnescapedString.Replace("&amp;", "&");
			
			return sUnescapedString;
		}


        /// <summary>
        /// MemberwiseClone first copies every field shallowly. Then each public field holding an
        /// XMLObject is replaced by that object's own DeepClone, while strings, arrays and other
        /// references stay shared with the original.
        /// </summary>
        public virtual XMLObject DeepClone()
        {
            // set up a deep copy
            XMLObject other = (XMLObject)MemberwiseClone();
            Type myT = other.GetType();
            FieldInfo[] fi = myT.GetFields();

            foreach(FieldInfo field in fi)
            {
                object fieldObj = field.GetValue(this);
                if (fieldObj is XMLObject)
                {
                    XMLObject fo = (XMLObject)fieldObj;
                    XMLObject fo1 = fo.DeepClone();

                    field.SetValue(other, fo1);
                }
            }
            return other;
        }

		#endregion
	}
}
