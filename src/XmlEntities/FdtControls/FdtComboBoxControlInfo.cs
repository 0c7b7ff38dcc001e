/*
 * Drop-down parameter control with a choice collection and optional label-line and size overrides;
 * unlike SeEditableComboBoxControlInfo it has no maxLength.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtComboBoxControlInfo : FdtParameterControlInfo
    {
        [XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }
    }
}
