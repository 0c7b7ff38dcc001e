/*
 * Text box parameter control extending FdtParameterControlInfo with a string length, an autoSize
 * flag and optional size, label-line and validator child elements. StringLength and AutoSize are
 * always written, while absent child elements are left out.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    [ComVisible(false)]
    public class SeTextControlInfo : FdtParameterControlInfo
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
