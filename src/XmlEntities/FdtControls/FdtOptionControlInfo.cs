namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FdtOptionControlInfo : FdtParameterControlInfo
    {
        #region public properties

        // Getter & Setters are needed for the XML Serializer.

        [System.Xml.Serialization.XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [System.Xml.Serialization.XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        #endregion public properties
    }


    #region element <overwriteLabelLines>
    // A XML serializer aliase for retrieving the value of <overwriteLabelLines> element
    [System.Runtime.InteropServices.ComVisible(false)]
    public class OverwriteLabelLinesInfo
    {
        #region public properties

        // Getter & Setters are needed for the XML Serializer.
        [System.Xml.Serialization.XmlAttribute(AttributeName = "labelLines")]
        public int LabelLines { get; set; }

        #endregion public properties
    }
    #endregion


}
