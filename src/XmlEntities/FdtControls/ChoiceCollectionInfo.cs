/*
 * Holds a list of choices, each read from a repeated Choice element placed directly under the
 * parent, with no wrapper element.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class ChoiceCollectionInfo
    {
        [XmlElement(ElementName = "Choice", Type = typeof(ChoiceInfo))]
        public List<ChoiceInfo> Choices { get; set; }
    }
}
