/*
 * Describes one selectable choice, with its shown caption and a tag, both read from XML
 * attributes.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class ChoiceInfo
    {
        [XmlAttribute(AttributeName = "caption")]
        public string Caption { get; set; }

        [XmlAttribute(AttributeName = "tag")]
        public string Tag { get; set; }
    }
}
