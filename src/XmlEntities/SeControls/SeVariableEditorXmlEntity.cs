/*
 * Describes a variable editor control with dataSource and totalSize attributes; totalSize is kept
 * as text, so no numeric parsing happens here.
 */
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    public class SeVariableEditorXmlEntity : FdtControlInfo
    {
        [XmlAttribute(AttributeName = "dataSource")]
        public string DataSource { get; set; }

        [XmlAttribute(AttributeName = "totalSize")]
        public string TotalSize { get; set; }
    }
}
