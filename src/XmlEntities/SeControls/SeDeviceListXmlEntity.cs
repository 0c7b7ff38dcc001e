/*
 * Describes a device list control, adding a dataSource attribute from XML to the base control
 * description.
 */
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    public class SeDeviceListXmlEntity : FdtControlInfo
    {
        [XmlAttribute(AttributeName = "dataSource")]
        public string DataSource { get; set; }
    }
}
