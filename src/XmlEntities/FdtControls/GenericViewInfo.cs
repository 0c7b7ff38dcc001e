/*
 * Describes a view as an ordered list of mixed control entries, together with label,
 * layout-manager and vertical-divider attributes. FdtControls carries one XmlElement mapping per
 * child element name. For each child, XmlSerializer picks the concrete class from the element's
 * name and adds the result, in document order, to a single list typed as FdtControlInfo. When
 * writing, the element name is chosen from each item's runtime type. TabbedViewInfo holds these
 * views as its tabs.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.SeControls;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class GenericViewInfo : ViewLayoutInfo
    {
        /// <summary>
        /// Each element name maps to one class, and each mapped class has to be assignable to
        /// FdtControlInfo for the serializer to accept this mapping. A child whose name is not
        /// listed is skipped as unknown, so a new control kind needs its own mapping line here.
        /// </summary>
        [XmlElement(ElementName = "FdtButtonControl", Type = typeof(FdtButtonControlInfo))]
        [XmlElement(ElementName = "FdtBitEnumeratedControl", Type = typeof(FdtBitEnumeratedControlInfo))]
        [XmlElement(ElementName = "FdtCaptionControl", Type = typeof(FdtCaptionControlInfo))]
        [XmlElement(ElementName = "FdtComboBoxControl", Type = typeof(FdtComboBoxControlInfo))]
        [XmlElement(ElementName = "FdtImageControl", Type = typeof(FdtImageControlInfo))]
        [XmlElement(ElementName = "FdtIPAddressControl", Type = typeof(FdtIpAddressControlInfo))]
        [XmlElement(ElementName = "FdtOptionControl", Type = typeof(FdtOptionControlInfo))]
        [XmlElement(ElementName = "FdtPackedAsciiControl", Type = typeof(FdtPackedAsciiControlInfo))]
        [XmlElement(ElementName = "FdtStaticTextControl", Type = typeof(FdtStaticTextControlInfo))]
        [XmlElement(ElementName = "FdtTextControl", Type = typeof(FdtTextControlInfo))]
        [XmlElement(ElementName = "SeAuthedAddressList", Type = typeof(SeAuthedAddressListXmlEntity))]
        [XmlElement(ElementName = "SEDiagnosisPropertyGrid", Type = typeof(SEDiagnosisPropertyGridXmlEntity))]
        [XmlElement(ElementName = "SeBitEnumeratedControl", Type = typeof(SeBitEnumeratedControlInfo))]
        [XmlElement(ElementName = "SeComboBoxControl", Type = typeof(SeComboBoxControlInfo))]
        [XmlElement(ElementName = "SeDeviceList", Type = typeof(SeDeviceListXmlEntity))]
        [XmlElement(ElementName = "SeEditableComboBoxControl", Type = typeof(SeEditableComboBoxControlInfo))]
        [XmlElement(ElementName = "SELedView", Type = typeof(SELedViewXmlEntity))]
        [XmlElement(ElementName = "SeNumericUpDownControl", Type = typeof(SeNumericUpDownControlInfo))]
        [XmlElement(ElementName = "SESlaveListDataGridView", Type = typeof(SESlaveListDataGridViewXmlEntity))]
        [XmlElement(ElementName = "SeSlaveListLegendControl", Type = typeof(SeSlaveListLegendControlXmlEntity))]
        [XmlElement(ElementName = "SeTextControl", Type = typeof(SeTextControlInfo))]
        [XmlElement(ElementName = "SeVariableEditor", Type = typeof(SeVariableEditorXmlEntity))]
        public List<FdtControlInfo> FdtControls { get; set; }

        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName = "layoutManager")]
        public string LayoutManager { get; set; }

        /// <summary>
        /// This is false when the attribute is absent, because bool defaults to false.
        /// </summary>
        [XmlAttribute(AttributeName = "verticalDivider")]
        public bool VerticalDivider { get; set; }
    }
}
