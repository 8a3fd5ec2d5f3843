namespace MapEditor
{
    public partial class HydrographForm
    {
        /// <summary>
        /// Texts HydrographForm.Analysis passes to Localizer.Translate. They are not in the tree: they stay empty.
        /// </summary>
        public static class Messages
        {
            public const string ChartTitle = "";
            public const string MainChartTitle = "";
            public const string NotesPlaceholder = "";
            public const string NoSeriesSelected = "";
            public const string MissingSpillways = "";
            public const string MissingVolumeCurve = "";
            public const string ElevationAboveCurve = "";
            public const string ElevationBelowCurve = "";
            public const string AnalysisError = "";
            public const string CopyChartError = "";
            public const string TimeStepAltText = "";
            public const string ReturnPeriodAltLabel = "";
            public const string TimeStepText = "";
            public const string ReturnPeriodText = "";
            public const string ExcelFileFilter = "";
            public const string ExportDialogTitle = "";
            public const string ExportError = "";
            public const string MissingIdfCurve = "";
        }
    }
}
