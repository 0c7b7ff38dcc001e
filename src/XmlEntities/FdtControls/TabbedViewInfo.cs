/*
 * Holds a tabbed layout whose tabs are GenericView child elements. Each tab is deserialized as
 * GenericViewInfo into a list typed as the base ViewLayoutInfo.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class TabbedViewInfo : ViewLayoutInfo
    {
        /// <summary>
        /// Only GenericView is mapped here, so child elements with any other name are not loaded as
        /// tabs.
        /// </summary>
        [XmlElement(ElementName = "GenericView", Type = typeof(GenericViewInfo))]
        public List<ViewLayoutInfo> TabbedViews { get; set; }

        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName = "displayTabImage")]
        public bool DisplayTabImage { get; set; }
    }
}
