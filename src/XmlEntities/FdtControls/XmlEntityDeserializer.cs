/*
 * Parses XML strings into DtmInfo, UiLayoutDescriptionInfo and ViewDataInfo objects. Each reader
 * creates one XmlSerializer for its type on first use, keeps it in a static field shared by all
 * instances, and reads through an XmlTextReader whose resolver is cleared so external resources
 * are not resolved.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class XmlEntityDeserializer
    {
        /// <summary>
        /// Each stays null until the first call of its matching Read method and is then reused,
        /// since building an XmlSerializer is costly.
        /// </summary>
        private static XmlSerializer _dtmInfoSerializer;
        private static XmlSerializer _uiLayoutDescriptionSerializer;
        private static XmlSerializer _viewDataSerializer;

        public DtmInfo ReadDtmStatusInfo(string xml)
        {
            if ( _dtmInfoSerializer == null )
            {
                _dtmInfoSerializer = new XmlSerializer(typeof(DtmInfo));
            }

            using ( var stringReader = new StringReader(xml) )
            {
                using ( var xmlReader = new XmlTextReader(stringReader) )
                {
                    xmlReader.XmlResolver = null;
                    // The as cast gives null instead of throwing if the result is not a DtmInfo;
                    // malformed XML or an unexpected root element makes Deserialize throw
                    // InvalidOperationException.
                    return _dtmInfoSerializer.Deserialize(xmlReader) as DtmInfo;
                }
            }
        }

        public UiLayoutDescriptionInfo ReadUiLayoutDescriptionInfo(string xml)
        {
            if ( _uiLayoutDescriptionSerializer == null )
            {
                _uiLayoutDescriptionSerializer = new XmlSerializer(typeof(UiLayoutDescriptionInfo));
            }

            using ( var stringReader = new StringReader(xml) )
            {
                using ( var xmlReader = new XmlTextReader(stringReader) )
                {
                    xmlReader.XmlResolver = null;
                    return _uiLayoutDescriptionSerializer.Deserialize(xmlReader) as UiLayoutDescriptionInfo;
                }
            }
        }

        public ViewDataInfo ReadViewDataInfo(string xml)
        {
            if ( _viewDataSerializer == null )
            {
                _viewDataSerializer = new XmlSerializer(typeof(ViewDataInfo));
            }

            using ( var stringReader = new StringReader(xml) )
            {
                using ( var xmlReader = new XmlTextReader(stringReader) )
                {
                    xmlReader.XmlResolver = null;
                    return _viewDataSerializer.Deserialize(xmlReader) as ViewDataInfo;
                }
            }
        }
    }
}
