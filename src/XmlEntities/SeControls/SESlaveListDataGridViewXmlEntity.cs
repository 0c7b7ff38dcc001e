/*
 * Grid control description for a slave list, adding only a dataSource attribute to the common
 * FdtControlInfo attributes.
 */
using System.Xml.Serialization;

using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    public class SESlaveListDataGridViewXmlEntity : FdtControlInfo
    {
        [XmlAttribute(AttributeName = "dataSource")]
        public string DataSource { get; set; }
    }
}
