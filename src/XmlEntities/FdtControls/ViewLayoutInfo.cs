/*
 * Attributes shared by every view layout. GenericViewInfo and TabbedViewInfo inherit them, and
 * ViewLayoutInfo is the element type of the tab list.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class ViewLayoutInfo
    {
        /// <summary>
        /// The XML attribute is spelled autoSizeLables, so documents must use that exact spelling
        /// for the value to load.
        /// </summary>
        [XmlAttribute(AttributeName = "autoSizeLables")]
        public bool AutoSizeLabelWidths { get; set; }

        [XmlAttribute(AttributeName = "helpContextId")]
        public string HelpContextId { get; set; }

        [XmlAttribute(AttributeName = "viewId")]
        public string ViewId { get; set; }
    }
}
