/*
 * Describes a navigation area for XmlSerializer: a hide attribute kept as raw text, plus top-level
 * Entry elements that each may nest further entries.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class NavigationAreaInfo
    {
        [XmlElement(ElementName = "Entry", Type = typeof(EntryInfo))]
        public List<EntryInfo> Entries { get; set; }

        [XmlAttribute(AttributeName = "hide")]
        public string Hide { get; set; }
    }
}
