/*
 * Is the root of a UILayoutDescription XML document, holding application and navigation area child
 * elements, either of which is null when absent.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    [XmlRoot(ElementName = "UILayoutDescription")]
    public class UiLayoutDescriptionInfo
    {
        [XmlElement]
        public ApplicationAreaInfo ApplicationArea { get; set; }

        [XmlElement]
        public NavigationAreaInfo NavigationArea { get; set; }
    }
}
