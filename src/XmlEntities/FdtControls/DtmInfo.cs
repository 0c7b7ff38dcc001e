/*
 * Holds the status information read from a DTMInfo XML root element, with every value carried as
 * an attribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [XmlRoot(ElementName = "DTMInfo")]
    [ComVisible(false)]
    public class DtmInfo
    {
        [XmlAttribute(AttributeName = "deviceDescription")]
        public string DeviceDescription { get; set; }

        [XmlAttribute(AttributeName = "dataSetState")]
        public string DataSetState { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string DtmName { get; set; }

        [XmlAttribute(AttributeName = "isCommunicating")]
        public Boolean IsCommunicating { get; set; }

        /// <summary>
        /// XmlSerializer pairs a public bool named with the Specified suffix with that member:
        /// false omits isCommunicating on write, and reading sets it true when the attribute is
        /// present.
        /// </summary>
        public Boolean IsCommunicatingSpecified { get; set; }

        [XmlAttribute(AttributeName = "isPrivateDialogEnabled")]
        public Boolean IsPrivateDialogEnabled { get; set; }

        /// <summary>
        /// Same pairing for isPrivateDialogEnabled.
        /// </summary>
        public Boolean IsPrivateDialogEnabledSpecified { get; set; }

        [XmlAttribute(AttributeName = "modifiedInDevice")]
        public string ModifiedInDevice { get; set; }

        [XmlAttribute(AttributeName = "state")]
        public string State { get; set; }

        [XmlAttribute(AttributeName = "userLevel")]
        public string UserLevel { get; set; }
    }
}
