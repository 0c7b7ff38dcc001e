/*
 * Button control description adding the action id it triggers and its tooltip text; actionId is
 * always written, tooltip only when not null.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtButtonControlInfo : FdtControlInfo
    {
        [XmlAttribute(AttributeName = "actionId")]
        public int ActionId { get; set; }

        [XmlAttribute(AttributeName = "tooltip")]
        public string Tooltip { get; set; }
    }
}
