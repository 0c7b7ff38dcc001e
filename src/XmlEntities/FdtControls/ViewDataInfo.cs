/*
 * Root ViewData element holding a view's id, its modified flag and one ControlData element per
 * control. id and modified have no Specified companion, so they are always written.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    [XmlRoot(ElementName = "ViewData")]
    public class ViewDataInfo
    {
        [XmlElement(ElementName = "ControlData", Type = typeof(ControlDataInfo))]
        public List<ControlDataInfo> ControlData { get; set; }

        [XmlAttribute(AttributeName = "id")]
        public int Id { get; set; }

        [XmlAttribute(AttributeName = "modified")]
        public bool Modified { get; set; }
    }
}
