/*
 * Extends the base control description with an optional OverwriteSize child element, left null
 * when the XML omits it.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtCaptionControlInfo : FdtControlInfo
    {
        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }
    }
}
