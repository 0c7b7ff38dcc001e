/*
 * Describes one labelled bit value with a tooltip, all read from XML attributes; Value is parsed
 * as an unsigned 32-bit number, so negative text fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class BitEnumeratorInfo
    {
        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName = "tooltip")]
        public string Tooltip { get; set; }
        [XmlAttribute(AttributeName = "value")]
        public UInt32 Value { get; set; }
    }
}
