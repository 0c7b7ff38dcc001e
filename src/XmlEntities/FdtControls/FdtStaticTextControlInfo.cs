/*
 * XML-serializable static text control, extending FdtControlInfo with size and label-line
 * overrides read from child elements named OverwriteSize and OverwriteLabelLines.
 */
namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FdtStaticTextControlInfo : FdtControlInfo
    {
        #region public properties

        [System.Xml.Serialization.XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }

        [System.Xml.Serialization.XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        #endregion public properties
    }
}
