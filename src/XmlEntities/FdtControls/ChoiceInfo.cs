using System.Runtime.InteropServices;
using System.Xml.Serialization;
using SE.FXM.Interop.Interfaces.AsId;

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
