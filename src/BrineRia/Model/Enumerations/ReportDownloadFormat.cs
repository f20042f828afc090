namespace BrineRia.Model.Enumerations
{
    /// <summary>
    /// Report export formats. The lowercase names are the same values under the spelling
    /// ReportResult uses.
    /// </summary>
    public enum ReportDownloadFormat
    {
        Pdf,
        Excel,
        Html,
        pdf = Pdf,
        excel = Excel,
        html = Html
    }
}
