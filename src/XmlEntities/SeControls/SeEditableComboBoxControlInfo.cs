/*
 * Combo box whose text can be edited, carrying a choice collection, optional size and label-line
 * overrides and a maxLength attribute. maxLength reads as 0 when the attribute is absent.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    [ComVisible(false)]
    public class SeEditableComboBoxControlInfo : FdtParameterControlInfo
    {
        [XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }

        [XmlAttribute(AttributeName = "maxLength")]
        public int MaxLength { get; set; }
    }
}
