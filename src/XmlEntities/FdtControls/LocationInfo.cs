/*
 * Places a control in a layout by column, x and y coordinates and a newRow flag read from XML
 * attributes.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class LocationInfo
    {
        [XmlAttribute(AttributeName = "column")]
        public Int32 Column { get; set; }

        [XmlAttribute(AttributeName = "x")]
        public Int32 LocationX { get; set; }

        [XmlAttribute(AttributeName = "y")]
        public Int32 LocationY { get; set; }

        [XmlAttribute(AttributeName = "newRow")]
        public Boolean NewRow { get; set; }

        /// <summary>
        /// These defaults hold when the XML omits an attribute, so a control without newRow starts
        /// a new row.
        /// </summary>
        public LocationInfo()
        {
            this.Column = 0;
            this.NewRow = true;
        }
    }
}
