/*
 * Image control description with an image path, a resource id, a width and height, and the action
 * id it triggers. The int attributes are always written and read as 0 when absent.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtImageControlInfo : FdtControlInfo
    {
        [XmlAttribute(AttributeName = "actionId")]
        public int ActionId { get; set; }

        [XmlAttribute(AttributeName = "height")]
        public int Height { get; set; }

        [XmlAttribute(AttributeName = "imagePath")]
        public string ImagePath { get; set; }

        [XmlAttribute(AttributeName = "resourceId")]
        public string ResourceId { get; set; }

        [XmlAttribute(AttributeName = "width")]
        public int Width { get; set; }
    }
}
