/*
 * Describes the application area of a UI layout. ApplicationViews is one list whose items
 * serialize as TabbedContainer or GenericView elements according to each item's type,
 * TabbedViewInfo or GenericViewInfo, and the element name picks the type on reading.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class ApplicationAreaInfo
    {
        [XmlAttribute(AttributeName = "enableIconTooltip")]
        public Boolean EnableIconTooltip { get; set; }

        [XmlElement(ElementName = "TabbedContainer",
            Type = typeof(TabbedViewInfo))]
        [XmlElement(ElementName = "GenericView",
            Type = typeof(GenericViewInfo))]
        public List<ViewLayoutInfo> ApplicationViews { get; set; }
    }
}
