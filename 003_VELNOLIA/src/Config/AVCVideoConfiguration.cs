/*
 * Loads and saves the AVC client's logging and listen-port settings in a per-user registry key,
 * layered on top of the shared video configuration. InitializeDefaults first lets the base class
 * set its defaults, then overrides them with any values found under the AVC subkey and falls back
 * to fixed defaults where a value is absent. SaveClientData writes the same values back in the
 * shapes InitializeDefaults expects, so the two methods must change together. Errors in either
 * method are passed to LogException rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using Microsoft.Win32;

using VELNOLIA.Core;
using onexcui.Log;

namespace VELNOLIA.Config
{
    public class AVCVideoConfiguration : VideoConfiguration
    {
        private const string sLOG_FILE_NAME = "AVC.txt";

        /// <summary>
        /// Despite the field name, the root is the current user's hive, so these settings are per
        /// user.
        /// </summary>
        static private RegistryKey m_hklm = Registry.CurrentUser;

        /// <summary>
        /// Each instance opens the AVC subkey, creating it if it does not yet exist, when the
        /// object is constructed.
        /// </summary>
        private RegistryKey m_AVCClienthklm = m_hklm.CreateSubKey(REGKEY_BASE + REGKEY_AVC);

        //
        // Constructor
        //
        public AVCVideoConfiguration() : base() { }

        /// <summary>
        /// Initialize Defaults, note AVCListenPort
        /// </summary>
        protected override void InitializeDefaults()
        {
            try
            {
                base.InitializeDefaults();

                Object o = m_AVCClienthklm.GetValue(sAVC_LISTEN_PORT_KEY);
                if (o != null)
                {
                    // A value stored as anything other than a DWORD makes this cast throw, and the
                    // outer catch then skips every setting read after it.
                    this.AVCListenPort = (int)o;
                }
                else
                {
                    this.AVCListenPort = 10001;
                }
                
                // Plain concatenation, so any path separator has to come from GetLogPath.
                this.LogFileName = GetLogPath() + GetLogFileName();

                o = m_AVCClienthklm.GetValue(sLOG_LEVEL_KEY);
                if (o != null)
                {
                    try
                    {
                        // The level is parsed by name; on failure LogLevel keeps the value the
                        // base defaults gave it.
                        this.LogLevel = (LEVEL)Enum.Parse(typeof(LEVEL), (string)o);
                    }
                    catch (Exception e)
                    {
                        LogException(e);
                    }
                }

                o = m_AVCClienthklm.GetValue(sLOG_SELECTED_CATEGORIES_KEY);
                if (o != null)
                {
                    try
                    {
                        string sLogList = (string)o;
                        // SaveClientData writes a trailing comma, so "A,B," splits into "A", "B"
                        // and an empty entry, which the length check drops.
                        string[] sArray = sLogList.Split(',');
                        List<etAVCLogCat> logCats = new List<etAVCLogCat>();
                        foreach (string s in sArray)
                        {
                            if (s.Length > 0)
                            {
                                // One unknown category name throws and discards the whole list,
                                // leaving SelectedLogCategories unchanged.
                                logCats.Add((etAVCLogCat)Enum.Parse(typeof(etAVCLogCat), s));
                            }
                        }

                        this.SelectedLogCategories = logCats;
                    }
                    catch (Exception e)
                    {
                        LogException(e);
                    }
                }

                o = m_AVCClienthklm.GetValue(sMAX_LOGFILE_SIZE_KEY);
                if (o != null)
                {
                    this.MaxLogFileSize = (int)o;
                }
                else
                {
                    this.MaxLogFileSize = 10;
                }

                Assembly ar = Assembly.GetExecutingAssembly();
                // The version comes from the running assembly rather than the registry.
                AVCVersion = ar.GetName().Version.ToString();

            }
            catch (Exception e)
            {
                LogException(e);
            }


        }

        /// <summary>
        /// Save the contents of the class, note AVCListenPort
        /// </summary>
        public override void SaveClientData()
        {
            try
            {
                // If the base save throws, none of the AVC values below are written.
                base.SaveClientData();

                m_AVCClienthklm.SetValue(sLOG_LEVEL_KEY, LogLevel);
                m_AVCClienthklm.SetValue(sAVC_LISTEN_PORT_KEY, AVCListenPort);
                m_AVCClienthklm.SetValue(sMAX_LOGFILE_SIZE_KEY, MaxLogFileSize);

                StringBuilder sbLogCats = new StringBuilder();
                if (SelectedLogCategories != null)
                {
                    foreach (etAVCLogCat logCat in SelectedLogCategories)
                    {
                        sbLogCats.Append(logCat.ToString());
                        sbLogCats.Append(',');
                    }
                }

                // Written even when there are no categories, as an empty string.
                m_AVCClienthklm.SetValue(sLOG_SELECTED_CATEGORIES_KEY, sbLogCats.ToString());

            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

    }
}
