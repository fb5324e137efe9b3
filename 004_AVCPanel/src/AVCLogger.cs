/*
 * Reports this component's logging configuration to SparkManager and applies configuration sent
 * back. GetLogSettings writes the inherited level and category lists into a LoggerSettings as enum
 * names. ProcessLogSettings parses those names back into the inherited state for the entry
 * matching this component, then notifies LoggingSettingsUpdatedEvent subscribers. LoggerInstance
 * is a shared instance whose default category is UI.
 */
using System;
using System.Collections.Generic;
using SparkManager;

namespace AVCPanel
{
    //
    // Base class for our VoIP component providing standardized facilities for logging
    //
    public class AVCLogger : MelvaTo.Logger<etAVCLogCat>
    {
        public delegate void LoggingSettingUpdated(MelvaTo.LEVEL level, string[] categories);
        public event LoggingSettingUpdated LoggingSettingsUpdatedEvent;

        private string componentName = names.MelveTro;
        /// <summary>
        /// Static initializers run in textual order, so this is set before LoggerInstance below is
        /// built, and that instance's componentName initializer reads it; placed after
        /// LoggerInstance it would still be null at that point.
        /// </summary>
        static readonly LogComponentNames names = new LogComponentNames();

        public static readonly AVCLogger LoggerInstance = new AVCLogger(etAVCLogCat.UI);

        public AVCLogger( etAVCLogCat eDefaultLogCategory ) : base( eDefaultLogCategory )
        {
        }

        public SparkManager.LoggerSettings GetLogSettings()
        {
            LoggerSettings settings = new LoggerSettings();

            settings.componentName = componentName;

            // Values travel as enum member names, e.g. etAVCLogCat.UI becomes "UI", and
            // ProcessLogSettings parses them back; the level is also mapped by name, so Enum.Parse
            // throws if LogLevel.TYPE has no member with the current level's name.
            settings.availableLogCategories = new string[AvailableLogCategories.Count];
            for (int i = 0; i < AvailableLogCategories.Count; i++)
            {
                settings.availableLogCategories[i] = AvailableLogCategories[i].ToString();
            }

            settings.selectedLogCategories = new string[SelectedLogCategories.Count];
            for (int i = 0; i < SelectedLogCategories.Count; i++)
            {
                settings.selectedLogCategories[i] = SelectedLogCategories[i].ToString();
            }

            // Now Convert the enum value to SparkManager.LogLevel.TYPE level

            settings.selectedLogLevel = (LogLevel.TYPE)Enum.Parse(typeof(LogLevel.TYPE),LogFileInstance.LogLevel.ToString());

            return settings;
        }
        public void ProcessLogSettings(SparkManager.LoggerSettings[] loggerSettings)
        {
            List<LoggerSettings> AllLoggerSettings = new List<LoggerSettings>(loggerSettings);

            foreach (LoggerSettings localLoggerSettings in loggerSettings)
            {
                // Only the first entry with this component's name is applied; the break below
                // skips any later duplicates, and entries for other components are ignored.
                if (localLoggerSettings.componentName.Equals(componentName))
                {
                    //
                    // Update the log level
                    //
                    LogFileInstance.LogLevel = (MelvaTo.LEVEL)Enum.Parse(typeof(MelvaTo.LEVEL), localLoggerSettings.selectedLogLevel.ToString());

                    //
                    // Update the selected log categories
                    //
                    List<etAVCLogCat> localCat = new List<etAVCLogCat>();
                    List<string> selectCategories = new List<string>();
                    // Null clears the selection and subscribers then get an empty array; otherwise
                    // the list is replaced wholesale, e.g. ["UI", "MESSAGING"] selects exactly
                    // those two, and an unknown name throws after the level was already updated
                    // but before the list changes.
                    if (localLoggerSettings.selectedLogCategories != null)
                    {
                        foreach (string selectedCategory in localLoggerSettings.selectedLogCategories)
                        {
                            localCat.Add((etAVCLogCat)Enum.Parse(typeof(etAVCLogCat), selectedCategory));
                            selectCategories.Add(selectedCategory);
                        }
                        SelectedLogCategories = localCat;
                    }
                    else
                    {
                        SelectedLogCategories.Clear();
                    }

                    //
                    // Inform if anyone has subscribed for the Log setting change
                    //
                    if (LoggingSettingsUpdatedEvent != null)
                    {
                        LoggingSettingsUpdatedEvent(LogFileInstance.LogLevel, selectCategories.ToArray());
                    }

                    break;
                }
            }
        }
    }
}
