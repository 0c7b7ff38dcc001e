/*
 * Defines string ids for configuration views, a '.' separator character, and prefix and suffix
 * parts for device and IO views.
 */
using System;

namespace SE.FXM.UtilityLib
{
    public class ViewIds
    {
        public const Char IdSeparator = '.';

        public const string ViewGeneral = "ViewGeneral";
        public const string ViewIpDhcp = "ViewIpDhcp";
        public const string ViewEthernetIo = "ViewEthernetIo";
        public const string ViewSecurity = "ViewSecurity";
        public const string ViewSnmp = "ViewSnmp";
        public const string ViewNtpClientConfiguration = "ViewNtpClientConfiguration";
        /// <summary>
        /// "ViewDevice" is also the start of ViewDevices, ViewDeviceList and the four input and
        /// output ids, so a prefix test on it matches those too.
        /// </summary>
        public const string ViewVariablePrefix = "ViewDevice";

        public const string ViewDevices = "ViewDevices";
        public const string ViewDeviceList = "ViewDeviceList";
        public const string ViewDeviceIoPrefix = "ViewDeviceIo";
        public const string ViewDeviceIoTabSuffix = "Tab";
        /// <summary>
        /// This id begins with ViewDeviceIoPrefix, so a prefix test on the shorter value matches it
        /// as well.
        /// </summary>
        public const string ViewDeviceIoVariablePrefix = "ViewDeviceIoVariable";
        public const string ViewInputByte = "ViewDeviceInputByte";
        public const string ViewInputBit = "ViewDeviceInputBit";
        public const string ViewOutputByte = "ViewDeviceOutputByte";
        public const string ViewOutputBit = "ViewDeviceOutputBit";
    }
}
