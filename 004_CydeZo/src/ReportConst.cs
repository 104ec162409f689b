namespace CydeZo
{
    /// <summary>
    /// Names of the layout files kept in the reports folder.
    /// </summary>
    internal static class ReportConst
    {
        public const string ReportFileExt = ".cfg";
        // Report.cs keeps this file read-only.
        public const string TheBestSettingFileName = "TheBest" + ReportFileExt;
    }
}
