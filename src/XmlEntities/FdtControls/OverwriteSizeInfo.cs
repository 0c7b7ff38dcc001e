/*
 * Holds integer size overrides for a control's height and width and for its label and unit widths,
 * each read from an XML attribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class OverwriteSizeInfo
    {
        [XmlAttribute(AttributeName = "controlHeight")]
        public Int32 ControlHeight { get; set; }

        [XmlAttribute(AttributeName = "controlWidth")]
        public Int32 ControlWidth { get; set; }

        [XmlAttribute(AttributeName = "labelWidth")]
        public Int32 LabelWidth { get; set; }

        [XmlAttribute(AttributeName = "unitWidth")]
        public Int32 UnitWidth { get; set; }

        /// <summary>
        /// Width and height start at 0, the same as the Int32 default; LabelWidth and UnitWidth
        /// also stay 0 when their attributes are missing.
        /// </summary>
        public OverwriteSizeInfo()
        {
            this.ControlWidth = 0;
            this.ControlHeight = 0;
        }
    }
}
