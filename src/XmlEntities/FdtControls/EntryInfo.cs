/*
 * One node of a navigation tree: a label, a tag and the id of an assigned application view. Child
 * Entry elements repeat directly inside it without a wrapper element, so the tree can be any
 * depth.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class EntryInfo
    {
        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName = "assignedApplicationViewId")]
        public string AssignedApplicationViewId { get; set; }

        [XmlAttribute(AttributeName = "tag")]
        public string Tag { get; set; }

        [XmlElement(ElementName = "Entry", Type = typeof(EntryInfo))]
        public List<EntryInfo> Entries { get; set; }
    }
}
