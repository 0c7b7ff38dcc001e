/*
 * Describes an authed address list as a parameter control with an extra dataSource attribute from
 * XML.
 */
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    public class SeAuthedAddressListXmlEntity : FdtParameterControlInfo
    {
        [XmlAttribute(AttributeName = "dataSource")]
        public string DataSource { get; set; }
    }
}
