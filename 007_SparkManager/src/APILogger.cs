/*
 * Reports and applies logging settings for one named component. GetLogSettings turns the current
 * categories and log-file level into strings and a LogLevel.TYPE. ProcessLogSettings does the
 * reverse for the incoming entry whose name matches, then raises LoggingSettingsUpdatedEvent. Both
 * conversions go through member names, so the paired enums must share names. LoggerInstance is a
 * shared instance whose default category is GENERAL.
 */
using MelvaTo;
using System;
using System.Collections.Generic;

namespace SparkManager
{
    public class APILogger : Logger<etSparkManagerLogCat>
    {
        public delegate void LoggingSettingUpdated(LEVEL level, string[] categories);
        public event LoggingSettingUpdated LoggingSettingsUpdatedEvent;
        static readonly LogComponentNames names = new LogComponentNames();
        /// <summary>
        /// The name ProcessLogSettings matches against; changing it through ComponentName changes
        /// which incoming entry is applied.
        /// </summary>
        string componentName = names.SparkManager;

        public static readonly APILogger LoggerInstance = new APILogger(etSparkManagerLogCat.GENERAL);

        public APILogger(etSparkManagerLogCat eDefaultLogCategory) : base(eDefaultLogCategory) { }

        public string ComponentName
        {
            get { return componentName; }
            set { componentName = value; }
        }

        public LoggerSettings GetLogSettings()
        {
            LoggerSettings loggerSetting = new LoggerSettings();
            loggerSetting.componentName = componentName;
            //available categories
            loggerSetting.availableLogCategories = new string[AvailableLogCategories.Count];
            for (int i = 0; i < AvailableLogCategories.Count; i++)
            {
                loggerSetting.availableLogCategories[i] = AvailableLogCategories[i].ToString();
            }
            //selected categories
            loggerSetting.selectedLogCategories = new string[SelectedLogCategories.Count];
            for (int i = 0; i < SelectedLogCategories.Count; i++)
            {
                loggerSetting.selectedLogCategories[i] = SelectedLogCategories[i].ToString();
            }
            // The conversion goes by member name, so a LEVEL value with no same-named
            // LogLevel.TYPE member makes Enum.Parse throw.
            loggerSetting.selectedLogLevel = (LogLevel.TYPE)Enum.Parse(typeof(LogLevel.TYPE), LogFileInstance.LogLevel.ToString());
            return loggerSetting;
        }

        public void ProcessLogSettings(LoggerSettings[] loggerSettings)
        {
            List<LoggerSettings> list = new List<LoggerSettings>(loggerSettings);
            foreach (LoggerSettings setting in loggerSettings)
            {
                // The match is exact and case-sensitive, and the break below means only the first
                // matching entry is applied.
                if (setting.componentName.Equals(componentName))
                {
                    LogFileInstance.LogLevel = (LEVEL)Enum.Parse(typeof(LEVEL), setting.selectedLogLevel.ToString());
                    List<etSparkManagerLogCat> tmpCategories = new List<etSparkManagerLogCat>();
                    List<String> tmpCategoriesStr = new List<String>();

                    if (setting.selectedLogCategories != null)
                    {
                        foreach (string category in setting.selectedLogCategories)
                        {
                            // An unknown category name throws here, after the level is already set
                            // but before the selection is replaced.
                            tmpCategories.Add((etSparkManagerLogCat)Enum.Parse(typeof(etSparkManagerLogCat), category));
                            tmpCategoriesStr.Add(category);
                        }
                        SelectedLogCategories = tmpCategories;
                    }
                    else
                    {
                        // A null list clears every selected category, and subscribers then receive
                        // an empty array.
                        SelectedLogCategories.Clear();
                    }

                    // Subscribers get the newly set level and the category names exactly as they
                    // were supplied.
                    if (LoggingSettingsUpdatedEvent != null) LoggingSettingsUpdatedEvent(LogFileInstance.LogLevel, tmpCategoriesStr.ToArray());
                    break;
                }
            }
        }
    }
}
