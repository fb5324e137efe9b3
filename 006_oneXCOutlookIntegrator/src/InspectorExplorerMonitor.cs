/*
 * Watches Outlook's explorer and item windows and keeps the objects it wraps alive until their
 * windows close. The constructor subscribes to new-explorer and new-inspector events and wraps
 * every explorer already open, marking the active one. Each new explorer gets an
 * AVExplorerWrapper, and each new inspector showing a contact or journal gets a wrapper for that
 * item; any other item is released at once. Wrapped objects are kept in one table keyed by hash
 * code, the wrappers' close events remove entries, and Release_Com_Referance is raised when the
 * table becomes empty.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator
{
    class InspectorExplorerMonitor : Logable
    {
        public delegate void Shutdown( object sender, EventArgs e);
        
        private Application mOutlookObject;
        private InspectorsClass mOutlookInspectors;
        private ExplorersClass mOutlookExplorers;
        /// <summary>
        /// Keys are GetHashCode values of explorers, contacts and journals, and values are the
        /// objects themselves. Hashtable.Add throws on a key already present, so a second add with
        /// the same hash fails.
        /// </summary>
        private Hashtable mActiveAVInspecotrs;

        /// <summary>
        /// Raised after a close leaves the table with no entries.
        /// </summary>
        public event Shutdown Release_Com_Referance;

        public void LogMessage(String logTxt)
        {
            base.LogMessage("ExplorerAndInespector:" + logTxt);
        }

        public void LogDebug(String logTxt)
        {
            base.LogDebug("ExplorerAndInespector:" + logTxt);
        }

        public void LogError(String logTxt)
        {
            base.LogError("ExplorerAndInespector:" + logTxt);
        }

        public new void Log(String logTxt)
        {
            base.Log("ExplorerAndInespector:" + logTxt);
        }

        public InspectorExplorerMonitor(Application outlookObject)
        {
            mOutlookObject = outlookObject;
            mActiveAVInspecotrs = new Hashtable();
            // The casts to the interop classes give access to the NewExplorer and NewInspector
            // events used below.
            mOutlookExplorers = (ExplorersClass)mOutlookObject.Explorers;
            mOutlookInspectors = (InspectorsClass)mOutlookObject.Inspectors;
            mOutlookExplorers.NewExplorer += outlookExplorers_NewExplorer;
            mOutlookInspectors.NewInspector += outlook_NewInspector;

            // the explorers open before the add-in started
            Explorer activeExplorer = mOutlookObject.ActiveExplorer();
            // Explorers that were open before this constructor ran never raise NewExplorer, so
            // they are wrapped here. Only the one equal to ActiveExplorer is passed true.
            foreach (Explorer explorer in mOutlookExplorers)
            {
                AddExplorer(explorer, explorer == activeExplorer);
            }
        }

        public void Terminate()
        {
            // Both collections are set together in the constructor, so checking one covers both.
            if (mOutlookExplorers != null)
            {
                mOutlookExplorers.NewExplorer -= outlookExplorers_NewExplorer;
                mOutlookInspectors.NewInspector -= outlook_NewInspector;
            }
            mActiveAVInspecotrs.Clear();
            mOutlookExplorers = null;
            mOutlookInspectors = null;
            mOutlookObject = null;
        }

        private void AddExplorer(Explorer Explorer, bool actExpo)
        {
            if (Explorer != null)
            {
                AVExplorerWrapper avExplorerWrapper = new AVExplorerWrapper(Explorer, actExpo);
                avExplorerWrapper.Explorer_Closed += new AVItemCloseEventHandler(AVexplorer_Explorer_Closed);
                mActiveAVInspecotrs.Add(Explorer.GetHashCode(), Explorer );
                LogMessage("New Explorer is Created\n");
            }

        }

        /// <summary>
        /// Handles item windows closing. An unknown hash code is ignored. A known one is removed,
        /// and FinalReleaseComObject brings the runtime wrapper's reference count to zero so the
        /// item is released now rather than at finalization.
        /// </summary>
        private void Inespector_Closed(object sender, XEventArgs e)
        {
          
          if (mActiveAVInspecotrs.Contains(e.HashCode ))
            {
                object inspItem = (object)mActiveAVInspecotrs[e.HashCode];
                mActiveAVInspecotrs.Remove(e.HashCode);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(inspItem);
                inspItem = null;
                if (mActiveAVInspecotrs.Count == 0 && Release_Com_Referance != null)
                {
                    Release_Com_Referance(this, new System.EventArgs());
                }
            }
        }

  

        /// <summary>
        /// Unlike item closes, the explorer entry is only removed, not released. The empty check
        /// runs even when the key was not found.
        /// </summary>
        private void AVexplorer_Explorer_Closed(object sender, XEventArgs e)
        {
            try
            {
                      
                if (mActiveAVInspecotrs.Contains(e.HashCode))
                {
                    mActiveAVInspecotrs.Remove(e.HashCode);

                }
                if (  mActiveAVInspecotrs.Count == 0 )
                {
                    if (Release_Com_Referance != null)
                    {
                        Release_Com_Referance(this, new System.EventArgs());
                    }
                }

            }
            catch (System.Exception e1)
            {
                LogError(e1.ToString());
            }
        }
        
        private void outlookExplorers_NewExplorer(Explorer Explorer)
        {
            //Manages New Explorers
            try
            {
                // Explorers opened later are never passed as the active one.
                AddExplorer(Explorer,false );
            }
            catch (System.Exception e)
            {
                LogError(e.ToString());
            }
        }

        private void outlook_NewInspector(Inspector Inspector)
        {

            try
            {
                object item = Inspector.CurrentItem;
                if (item is ContactItem)
                {
                    ContactItem con = item as ContactItem;
                    LogMessage("New Contact Event \n");
                    AVContactWrapper contactWrapper = new AVContactWrapper(con);
                    contactWrapper.Contact_Closed += new AVItemCloseEventHandler(Inespector_Closed);
                    // The journal and contact are keyed by their own hash codes, which
                    // AVJournalWrapper reports back on close.
                    mActiveAVInspecotrs.Add(con.GetHashCode(), con);
                    LogMessage("New Contact Wrapper is Created\n");
                }
                else if (item is JournalItem)
                {
                    JournalItem journal = item as JournalItem;
                    LogMessage("New Journal Event \n");
                    AVJournalWrapper journalWrapper = new AVJournalWrapper(journal);
                    journalWrapper.Journal_Closed += new AVItemCloseEventHandler(Inespector_Closed);
                    mActiveAVInspecotrs.Add(journal.GetHashCode(), journal);
                    LogMessage("New Journal Wrapper is Created\n");
                }
                else if (item != null)
                {
                    // Items of other types are not tracked, so the reference obtained from
                    // CurrentItem is released here.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(item);
                    item = null;
                }
            }
            catch (System.Exception e )
            {
                LogError( "Failed to catch the new Inspector...." + e.ToString());
            }
        }

    }
}
