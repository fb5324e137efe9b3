using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Outlook;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// A collection of methods allows developer to extract most important
    /// information from the Contact.
    /// This class can be extended from by Matched Contact class if required
    /// </summary>
    public class OutlookContact
    {
        #region Class Attributes
        #endregion

        #region Class Protected Variables
        protected Microsoft.Office.Interop.Outlook.ContactItem m_contactItem;
        #endregion

        /// <summary>
        /// Initializes and returns an instance of the nature
        /// that suits input Contact
        /// </summary>
        /// <param name="contact">Information Carrier</param>
        public OutlookContact(Microsoft.Office.Interop.Outlook.ContactItem contact)
        {
            m_contactItem = contact;
        }
        /// <summary>
        /// Allows access to current Contact
        /// </summary>
        public Microsoft.Office.Interop.Outlook.ContactItem Contact
        {
            get { return m_contactItem; }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~OutlookContact()
        {
            m_contactItem = null;
        }

        /// <summary>
        /// exposes the FullName property of the contact item
        /// </summary>
        public string FullName
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.FullName; }
            }
        }
        /// <summary>
        /// exposes the FirstName property of the contact item
        /// </summary>
        public string FirstName
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.FirstName; }
            }
        }
        /// <summary>
        /// exposes the LastName property of the contact item
        /// </summary>
        public string LastName
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.LastName; }
            }
        }
        /// <summary>
        /// exposes the PrimaryTelephoneNumber property of the contact item
        /// </summary>
        public string PrimaryTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.PrimaryTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the BusinessTelephoneNumber property of the contact item
        /// </summary>
        public string BusinessTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.BusinessTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the Business2TelephoneNumber property of the contact item
        /// </summary>
        public string Business2TelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.Business2TelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the HomeTelephoneNumber property of the contact item
        /// </summary>
        public string HomeTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.HomeTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the MobileTelephoneNumber property of the contact item
        /// </summary>
        public string MobileTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.MobileTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the AssistantTelephoneNumber property of the contact item
        /// </summary>
        public string AssistantTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.AssistantTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the CompanyMainTelephoneNumber property of the contact item
        /// </summary>
        public string CompanyMainTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.CompanyMainTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the CarTelephoneNumber property of the contact item
        /// </summary>
        public string CarTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.CarTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the OtherTelephoneNumber property of the contact item
        /// </summary>
        public string OtherTelephoneNumber
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.OtherTelephoneNumber; }
            }
        }
        /// <summary>
        /// exposes the LastNameAndFirstName property of the contact item
        /// </summary>
        public string LastNameAndFirstName
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.LastNameAndFirstName; }
            }
        }
        /// <summary>
        /// exposes the CompanyName property of the contact item
        /// </summary>
        public string CompanyName
        {
            get
            {
                if (m_contactItem == null) { return null; }
                else { return m_contactItem.CompanyName; }
            }
        }
    }

    internal class MatchedContactRankComparer : IComparer<MatchedContact>
    {
        /// <summary>
        /// This method does comparison between two class types.
        /// This method must be implemented in order to use the MatchedContact as
        /// a key for the generic SortedList class.
        /// The comparison is done against the mnRank value
        /// </summary>
        /// <param name="a">first matched contact</param>
        /// <param name="b">second matched contact</param>
        /// <returns>the negated comparison of the two ranks, so higher ranks come first</returns>
        public int Compare(MatchedContact a, MatchedContact b)
        {
            return (-1 * System.Collections.Comparer.Default.Compare(a.Rank, b.Rank));
        }
    }

    /// <summary>
    /// Comparer class for filtering the Hashtable of matches
    /// Checks if two contacts are the same person
    /// </summary>
    internal class MatchedContactItemComparer : IComparer<MatchedContact>
    {
        /// <summary>
        /// This method does comparison between two class types.
        /// This method must be implemented in order to use the MatchedContact as
        /// a key for the generic SortedList class.
        /// The comparison is done against the mContactItem value
        /// </summary>
        /// <param name="a">first matched contact</param>
        /// <param name="b">second matched contact</param>
        /// <returns>0 if both contacts have the same name, otherwise the ordinal comparison of the names</returns>
        public int Compare(MatchedContact a, MatchedContact b)
        {
            if (a.Contact.LastNameAndFirstName.Equals(b.Contact.LastNameAndFirstName))
                return (0);
            else
                return (string.CompareOrdinal(a.Contact.LastNameAndFirstName, b.Contact.LastNameAndFirstName));
        }
    }

    /// <summary>
    /// This class extends the contact information to support ranking of query matches
    /// </summary>
    public class MatchedContact : OutlookContact
    {
        /// <summary>
        /// The 'ranking' of this matched contact
        /// </summary>
        private int mnRank;

        #region constructor

        /// <summary>
        /// Initialize an Instance of the MatchedContact class from a ranking
        /// and ContactItem input.
        /// </summary>
        /// <param name="nRank">The contact's rank</param>
        /// <param name="oContact">An outlook ContactItem</param>
        public MatchedContact(int nRank,
            Microsoft.Office.Interop.Outlook.ContactItem oContact)
            : base(oContact)
        {
            mnRank = nRank;
        }
        #endregion

        #region class property methods

        /// <summary>
        /// Gets the rank of this match.
        /// </summary>
        public int Rank
        {
            get { return mnRank; }
            set { mnRank = value; }
        }

        /// <summary>
        /// Gets the contact item of this match
        /// </summary>
        public Microsoft.Office.Interop.Outlook.ContactItem Contact
        {
            get { return m_contactItem; }
            set { m_contactItem = value; }
        }
        #endregion
    }
}
