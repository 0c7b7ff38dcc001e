/*
 * Container whose BitEnumerator elements repeat directly inside it with no wrapper, each read into
 * one BitEnumeratorInfo.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class BitEnumeratorListInfo
    {
        [XmlElement(ElementName = "BitEnumerator", Type = typeof(BitEnumeratorInfo))]
        public List<BitEnumeratorInfo> BitEnumerators { get; set; }
    }
}
