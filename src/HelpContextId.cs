/*
 * Maps help topics to integer context ids. Several names share a value: General and IpDhcp are
 * both 4, and CANOpenDeviceList, IOTab and Variables are all 6, so they resolve to the same id.
 */
using System;

namespace SE.FXM.UtilityLib
{
    public class HelpContextId
    {
        public const Int32 HomePage = 1;
        public const Int32 Diagnosis = 2;
        public const Int32 CXMStatus = 3;

        public const Int32 General = 4;
        public const Int32 IpDhcp = 4;
        public const Int32 EthernetIO = 5;
        public const Int32 CANOpenDeviceList = 6;
        public const Int32 IOTab = 6;
        public const Int32 Variables = 6;
        public const Int32 SlaveLiveList = 7;
        public const Int32 CXMExpertDiagnostics = 8;
        public const Int32 Snmp = 9;
        public const Int32 Security = 10;
        public const Int32 Ntp = 11;
    }
}
