/*
 * Checks the rules the add-in's jobs rest on. These are reducing numbers to digits and keying them
 * by their last digits, ranking a number against an entry, the minimum-digit cutoff for lookups,
 * the XML config file with its defaults, and saving and loading the contact index. Host.Start in
 * the constructor makes sure the shared Outlook setup and its contacts exist. Facts that create
 * files or contacts delete them again, and the config fact restores the default config in a
 * finally block.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator;
using oneXCOutlookIntegrator.Native;
using oneXCOutlookIntegrator.Utils;
using Xunit;

namespace OutlookIntegrator.Tests
{
    // The rules the jobs rest on: number formatting and matching, the config file, the index file.
    public class RuleTests
    {
        public RuleTests()
        {
            Host.Start();
        }

        [Fact]
        public void NumbersAreReducedToTheirDigitsAndKeyedByTheLastMinimumDigits()
        {
            // Only the part before @ is used, so the host's digits never appear, and every
            // non-digit is removed. Null gives an empty string.
            Assert.Equal("442079460123", Utility.FormatNumber("sip:+44 (20) 7946-0123@10.1.2.3"));
            Assert.Equal("", Utility.FormatNumber(null));
            // The key is the last four digits; a number with no more than four is returned whole.
            Assert.Equal("0123", Utility.StripToMinimumDigits("442079460123"));
            Assert.Equal("123", Utility.StripToMinimumDigits("123"));
        }

        [Fact]
        public void RankCountsTrailingDigitsInCommonAndAFullMatchRanksAboveAll()
        {
            ContactEntry entry = new ContactEntry("+1 555 010 2000", "E1", "S1");

            // The entry holds 15550102000. Identical 11 digits rank 12, ten trailing digits in
            // common rank 10, and 5551102000 shares only 102000 from the end, ranking 6.
            Assert.Equal(12, entry.GetRank("15550102000", 4));
            Assert.Equal(10, entry.GetRank("5550102000", 4));
            Assert.Equal(6, entry.GetRank("5551102000", 4));
        }

        [Fact]
        public void NumbersShorterThanMinDigitsToMatchFindNoContact()
        {
            // Three digits fall below the four-digit minimum and find nothing. "02000" is long
            // enough and ends the numbers of Host.Ann and Host.Bob. "9999" is long enough but
            // matches no contact.
            Assert.Empty(OutlookInterface.FindContacts("000"));
            Assert.Equal(new[] { "Ann Lee", "Bob Lee" }, OutlookInterface.FindContacts("02000").Select(m => m.FullName));
            Assert.Empty(OutlookInterface.FindContacts("9999"));
        }

        [Fact]
        public void ConfigFileKeepsNamedValuesAndConfigFallsBackToDefaults()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            ConfigFile file = new ConfigFile(path);
            // Load returns false while the file does not exist yet.
            Assert.False(file.Load());
            file.SetValue("MinDigitsToMatch", "abc");
            file.SetValue("LastIndex", new DateTime(2026, 1, 2, 3, 4, 5).ToString(System.Globalization.CultureInfo.InvariantCulture));

            // A second instance on the same path finds the values, so SetValue saved them to disk.
            ConfigFile reread = new ConfigFile(path);
            Assert.True(reread.Load());
            Assert.Equal("abc", reread.GetValue("MinDigitsToMatch"));
            // A name that was never set reads as null.
            Assert.Null(reread.GetValue("ShowCallToast"));

            Config.Initialize(path);
            try
            {
                // "abc" does not parse, so MinDigitsToMatch falls back to 4. ShowCallToast is
                // absent and falls back to true. LastIndex is parsed from the invariant-culture
                // string.
                Assert.Equal(4, Config.MinDigitsToMatch);
                Assert.True(Config.ShowCallToast);
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), Config.LastIndex);
                Assert.Equal("0.0.0.0", Config.ApplicationVersion);
            }
            finally
            {
                // Initialize without a path returns to the default file, so later facts do not see
                // these values.
                Config.Initialize();
                File.Delete(path);
            }
        }

        [Fact]
        public void IndexFileLoadsBackTheEntriesItSaved()
        {
            ContactItem contact = (ContactItem)Host.Contacts.Items.Add();
            contact.FirstName = "Ida";
            contact.HomeTelephoneNumber = "555 010 6000";
            contact.MobileTelephoneNumber = "555 020 6000";
            contact.Save();
            // A fresh store on a new temp file; loading it before anything is saved returns false.
            ContactStore store = new ContactStore { FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml") };
            Assert.False(store.LoadContacts());
            // One entry is stored for each phone number, so the contact's home and mobile numbers
            // make two entries.
            store.AddContact(contact, "S1");
            Assert.True(store.SaveContacts());

            ContactStore loaded = new ContactStore { FileName = store.FileName };
            Assert.True(loaded.LoadContacts());
            Assert.Equal(2, loaded.GetNumberOfEntries());
            // Both numbers end in 6000 and share that key, coming back in the order added. A key
            // with no entries returns null, not an empty list.
            Assert.Equal(new[] { "5550106000", "5550206000" }, loaded["6000"].Select(e => e.PhoneNumber));
            Assert.All(loaded["6000"], e => Assert.Equal(contact.EntryID, e.EntryID));
            Assert.Null(loaded["1234"]);

            // RemoveContact drops every entry belonging to the contact.
            loaded.RemoveContact(contact);
            Assert.Equal(0, loaded.GetNumberOfEntries());
            File.Delete(store.FileName);
            contact.Delete();
            // The delete triggers a re-index, which is awaited so it does not overlap later facts.
            Host.WaitForIndex();
        }
    }
}
