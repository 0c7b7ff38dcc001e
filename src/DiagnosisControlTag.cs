/*
 * Holds the fixed string tags that identify the status LED view, the slave list grid and the
 * diagnostic property grid.
 */
namespace SE.FXM.UtilityLib
{
    public class DiagnosisControlTag
    {
        public const string CxmStatusLedViewTag = "CxmStatus_LedView";
        public const string SlaveLiveListGridViewTag = "SlaveList_DataGridView";
        public const string CxmExpertDiagnosticPropertyGridTag = "CommonDiagnosis_PropertyGrid";
    }
}
