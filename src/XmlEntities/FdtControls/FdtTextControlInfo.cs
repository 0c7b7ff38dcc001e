/*
 * Describes a text parameter control: its string length and auto-size flag as attributes, and
 * optional size, label-line and validator settings as child elements that stay null when the XML
 * omits them.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtTextControlInfo : FdtParameterControlInfo
    {
        [XmlAttribute(AttributeName = "stringLength")]
        public Int32 StringLength { get; set; }

        [XmlAttribute(AttributeName = "autoSize")]
        public Boolean AutoSize { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public ValidatorInfo Validator { get; set; }
    }
}
