/*
 * XML-serializable description of a bit-enumerated parameter control, extending
 * FdtParameterControlInfo with a bit enumerator list, a label-line override and a validator, each
 * read from a child element named after its property and left null when that element is absent.
 */
namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FdtBitEnumeratedControlInfo : FdtParameterControlInfo
    {
        #region public properties

        // Getter & Setters are needed for the XML Serializer.
        [System.Xml.Serialization.XmlElement]
        public BitEnumeratorListInfo BitEnumeratorList { get; set; }

        [System.Xml.Serialization.XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [System.Xml.Serialization.XmlElement]
        public ValidatorInfo Validator { get; set; }

        #endregion public properties

    }
}
