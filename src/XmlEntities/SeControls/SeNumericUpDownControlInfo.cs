/*
 * Numeric up-down parameter control with the same members as SeTextControlInfo: string length,
 * autoSize, optional size and label-line overrides, and a validator. Both attributes are always
 * written; missing ones read as 0 and false.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    [ComVisible(false)]
    public class SeNumericUpDownControlInfo : FdtParameterControlInfo
    {
        [XmlAttribute(AttributeName = "stringLength")]
        public int StringLength { get; set; }

        [XmlAttribute(AttributeName = "autoSize")]
        public bool AutoSize { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public ValidatorInfo Validator { get; set; }
    }
}
