/*
 * Holds one contact's phone number together with the Outlook entry and store ids that locate it.
 * GetRank scores how well that number matches a caller's number by comparing trailing characters.
 */
using System;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator
{
	[Serializable]
    public class ContactEntry : Logable
	{
        private string msPhoneNumber = "";    // Notation independent contact's number
        private string msEntryID = "";      // Outlook Contact's Entry ID
		private string msStoreID = "";         // Outlook Contact's Store ID

        public ContactEntry() { }
        /// <summary>
        /// Only this constructor passes the number through Utility.FormatNumber; the PhoneNumber
        /// setter stores its value as given.
        /// </summary>
        public ContactEntry(string sPhoneNum, string sEntryID, string sStoreID)
        {
            msPhoneNumber = Utility.FormatNumber(sPhoneNum);
            msEntryID = sEntryID;
            msStoreID = sStoreID;
        }
        public override bool Equals(object o)
        {
	        if (o is ContactEntry)
	        {
		        ContactEntry right = (ContactEntry)o;
		        if (object.ReferenceEquals(this, right))
		        {
			        return true;
		        }						
		        // The store id takes no part in equality, and GetHashCode combines the same two
		        // fields, so equal entries hash alike.
		        if (right.msPhoneNumber == msPhoneNumber && right.msEntryID == msEntryID)
		        {
			        return true;
		        }
	        }
	        return false;
        }
        public override int GetHashCode()
        {
        return (msPhoneNumber == null ? 0 : msPhoneNumber.GetHashCode()) ^ (msEntryID == null ? 0 : msEntryID.GetHashCode());
        }
		public string DebugString(bool bRank)
		{ 
			return "[" + msEntryID + ":" + msStoreID + "] - " + msPhoneNumber;
		}
		/// <summary>
		/// An exact match returns the full length plus one, above any partial rank. Otherwise the
		/// last nKeyLen characters count as matching without being compared, and the count grows
		/// while characters agree from the right. With "0123456789", "9993456789" and nKeyLen 4,
		/// positions 4 to 6 from the end match and position 7 differs, so the rank is 7.
		/// </summary>
		public int GetRank(string sFullCLIMatch, int nKeyLen)
		{
			int nFullCLIMatchLen = sFullCLIMatch.Length;
			if(msPhoneNumber.Equals(sFullCLIMatch))
				return nFullCLIMatchLen+1;
			int nMinLen = Math.Min(nFullCLIMatchLen, msPhoneNumber.Length);

			int i=0;
			for(i=nKeyLen; i<nMinLen; i++)
			{
				if(msPhoneNumber[msPhoneNumber.Length-i-1] != sFullCLIMatch[sFullCLIMatch.Length-i-1])
				{
					break;
				}
			}
			return i;
		}
		[System.Xml.Serialization.XmlElement(IsNullable = false)]
        public string PhoneNumber
        {
            get { return this.msPhoneNumber; }
            set { msPhoneNumber = value; }
        }
		[System.Xml.Serialization.XmlElement(IsNullable = false)]
        public string EntryID
        {
            get { return msEntryID; }
            set { msEntryID = value; }
        }
		[System.Xml.Serialization.XmlElement(IsNullable = false)]
        public string StoreID
        {
            get { return msStoreID; }
            set { msStoreID = value; }
        }
	}

}
