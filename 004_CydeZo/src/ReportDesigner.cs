namespace CydeZo
{
    /// <summary>
    /// Gives the design-time licence verb the licence object that the report runs under.
    /// </summary>
    internal static class ReportDesigner
    {
        public static CustomCryptoLicense LicenseRunDesignBoth
        {
            get { return GnrlVars.GlobalLicense; }
        }
    }
}
