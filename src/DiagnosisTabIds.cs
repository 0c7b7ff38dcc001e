/*
 * Defines constant string ids for the diagnosis tabs and the slave-list legend, compiled into
 * callers as literals.
 */
namespace SE.FXM.UtilityLib
{
    public class DiagnosisTabIds
    {
        public const string CxmStatusTabId = "CXM_Status";

        public const string SlaveLiveListTabId = "FXM_Slave_LiveList";

        public const string CxmExpertDiagnosticTabId = "CXM_Expert_Diagnostic";

        public const string CxmSlaveListLegendId = "CXM_Slave_List_Legend";
    }
}
