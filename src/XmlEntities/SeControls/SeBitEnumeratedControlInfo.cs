/*
 * Control entry loaded from an SeBitEnumeratedControl element of a generic view. On top of the
 * inherited parameter attributes, it adds bit-list, label-line override, validator and size
 * override child elements.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib.XmlEntities.SeControls
{
    [ComVisible(false)]
    public class SeBitEnumeratedControlInfo : FdtParameterControlInfo
    {
        /// <summary>
        /// Each child element is optional. One that is absent leaves its property null.
        /// </summary>
        [XmlElement]
        public BitEnumeratorListInfo BitEnumeratorList { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public ValidatorInfo Validator { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }
    }
}
