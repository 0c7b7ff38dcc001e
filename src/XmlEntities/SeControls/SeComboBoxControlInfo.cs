/*
 * Describes a combo box parameter control with optional child elements for its choice collection,
 * label-line override and size override, each null when the XML omits it.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    [ComVisible(false)]
    public class SeComboBoxControlInfo : FdtParameterControlInfo
    {
        [XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }
    }
}
