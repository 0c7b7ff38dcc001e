/*
 * Lists integer codes for the reasons an update is raised, numbered consecutively from 100 to 120
 * with no gaps or duplicates, covering user edits, diagnosis, LED view and slave-list reads,
 * topology, security, NTP, SNMP, checksum results and communication errors.
 */
using System;

namespace SE.FXM.UtilityLib
{
    public class UpdateReasonConstants
    {
        /// <summary>
        /// User-triggered updates take 100 and each later code is one higher, so a new reason needs
        /// the next free value, 121, to stay distinct.
        /// </summary>
        public const Int32 UpdateReasonUser = 100;
        public const Int32 UpdateReasonUpdateSpecificDiagnosisParameters =
            101;
        public const Int32 UpdateReasonReadCommonDiagnosisDataFinished = 102;
        public const Int32 UpdateReasonUpdateSpecificLedViewParameters =
            103;
        public const Int32 UpdateReasonReadLedViewDataFinished = 104;
        public const Int32 UpdateReasonUpdateSpecificFxmSlaveListParameters =
            105;
        public const Int32 UpdateReasonReadFxmSlaveListFinished = 106;
        public const Int32 UpdateReasonReadStaticCommonDiagnosisDataFinished =
            107;
        public const Int32 UpdateReasonUpdateTopologyStart = 108;
        public const Int32 UpdateReasonUpdateTopologyEnd = 109;
        public const Int32 UpdateReasonDefaultVariableName = 110;
        public const Int32 UpdateReasonSelectedTaskChanged = 111;
        public const Int32 UpdateReasonSetCetControlParameter = 112;
        public const Int32 UpdateReasonUpdateAuthedAddressList = 113;
        public const Int32 UpdateReasonUpdateSecurityPage = 114;
        public const Int32 UpdateReasonUpdateNtpClientConfiguration = 115;
        public const Int32 UpdateReasonUpdateSnmp = 116;
        public const Int32 UpdateReasonResetDiagnosisParameters = 117;
        /// <summary>
        /// Mismatch and match are separate codes, 118 and 119, rather than one code with a flag.
        /// </summary>
        public const Int32 UpdateReasonChecksumMismatched = 118;
        public const Int32 UpdateReasonChecksumMatched = 119;
        public const Int32 UpdateReasonCommunicationError = 120;
    }
}
