namespace horaire
{
    /// <summary>
    /// Tells whether this build is older than the oldest version the cloud still accepts
    /// (GENERAL_SETTING.MinProgramVersion, a yyyyMMdd number like ProgrammeVersion).
    /// </summary>
    public static class VersionManager
    {
        /// <summary>
        /// Runs first at the start: no answer from the cloud, no value or a value that is no
        /// number requires no update.
        /// </summary>
        public static bool IsUpdateRequired(int version)
        {
            int minVersion;
            if (!int.TryParse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT MinProgramVersion FROM GENERAL_SETTING ;"), out minVersion))
            {
                return false;
            }
            return version < minVersion;
        }
    }
}
