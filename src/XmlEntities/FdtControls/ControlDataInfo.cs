/*
 * Runtime state of one control, read and written as a ControlData element inside ViewData: its
 * value, label, visibility, enabled state, size, choices, validator and flags. Value-type
 * attributes are paired with an XmlIgnore Specified property. By the XmlSerializer convention, the
 * attribute is written only when its Specified flag is true, and the flag is set true when the
 * attribute is read, so an absent attribute can be told apart from false or 0. String attributes
 * are simply omitted when null.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    [XmlRoot(ElementName = "ControlData")]
    public class ControlDataInfo
    {
        [XmlAttribute(AttributeName = "available")]
        public bool Available { get; set; }

        /// <summary>
        /// Set this to true before serializing, or available is left out even when Available is
        /// true.
        /// </summary>
        [XmlIgnore]
        public bool AvailableSpecified { get; set; }

        [XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [XmlAttribute(AttributeName = "enabled", DataType = "boolean")]
        public bool Enabled { get; set; }

        [XmlIgnore]
        public bool EnabledSpecified { get; set; }

        [XmlAttribute(AttributeName = "height")]
        public int Height { get; set; }

        [XmlIgnore]
        public bool HeightSpecified { get; set; }

        [XmlAttribute(AttributeName = "imagePath")]
        public string ImagePath { get; set; }

        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName = "modified")]
        public bool Modified { get; set; }

        [XmlIgnore]
        public bool ModifiedSpecified { get; set; }

        [XmlAttribute(AttributeName = "refreshing")]
        public bool Refreshing { get; set; }

        [XmlIgnore]
        public bool RefreshingSpecified { get; set; }

        [XmlAttribute(AttributeName = "resourceId")]
        public string ResourceId { get; set; }

        [XmlAttribute(AttributeName = "semanticError")]
        public string SemanticError { get; set; }

        [XmlAttribute(AttributeName = "inconsistentFlag")]
        public string InconsistentFlag { get; set; }

        [XmlAttribute(AttributeName = "stringLength")]
        public int StringLength { get; set; }

        [XmlIgnore]
        public bool StringLengthSpecified { get; set; }

        [XmlAttribute(AttributeName = "tag")]
        public string Tag { get; set; }

        [XmlAttribute(AttributeName = "tooltip")]
        public string Tooltip { get; set; }

        [XmlAttribute(AttributeName = "unit")]
        public string Unit { get; set; }

        [XmlElement]
        public ValidatorInfo Validator { get; set; }

        /// <summary>
        /// value and printValue are kept as text; no conversion happens here.
        /// </summary>
        [XmlAttribute(AttributeName = "value")]
        public string Value { get; set; }

        [XmlAttribute(AttributeName = "visible")]
        public bool Visible { get; set; }

        [XmlIgnore]
        public bool VisibleSpecified { get; set; }

        [XmlAttribute(AttributeName = "width")]
        public int Width { get; set; }

        [XmlIgnore]
        public bool WidthSpecified { get; set; }

        [XmlAttribute(AttributeName = "dataSource")]
        public string DataSource { get; set; }

        /// <summary>
        /// controlType and the other string attributes have no Specified flag: null leaves them
        /// out, and an empty string writes an empty attribute.
        /// </summary>
        [XmlAttribute(AttributeName = "controlType")]
        public string ControlType { get; set; }

        [XmlAttribute(AttributeName = "printValue")]
        public string PrintValue { get; set; }

    }
}
