namespace onexcui.Log
{
    #region Enumerations

    /// <summary>
    /// Level of messages to write to the log file.
    /// </summary>
    public enum LEVEL
    {
        EMERGENCY,
        ALERT,
        CRITICAL,
        ERROR,
        WARNING,
        NOTICE,
        DEBUG,
        DEBUGH
    }

    /// <summary>
    /// Handles how the log file is written
    /// </summary>
    public enum etLogWriteStyle
    {
        /// <summary>
        /// Appends to end of log file
        /// </summary>
        AppendToFile,

        /// <summary>
        /// Deletes old log file
        /// </summary>
        OverwritePreviousFile,

        /// <summary>
        /// Backs up old log file, start a new one
        /// </summary>
        BackupOldStartNewFile
    }


    #endregion //Enumerations
}
