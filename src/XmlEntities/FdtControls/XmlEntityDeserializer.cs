using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class XmlEntityDeserializer
    {
        private static XmlSerializer _dtmInfoSerializer;
        private static XmlSerializer _uiLayoutDescriptionSerializer;
        private static XmlSerializer _viewDataSerializer;

        public DtmInfo ReadDtmStatusInfo(string xml)
        {
            if ( _dtmInfoSerializer == null )
            {
                _dtmInfoSerializer = new XmlSerializer(typeof(DtmInfo));
            }

            using ( var xmlTextReader = new StringReader(xml) )
            {
                using ( var xmlReader = new XmlTextReader(xmlTextReader) )
                {
                    xmlReader.XmlResolver = null;
                    var data = _dtmInfoSerializer.Deserialize(xmlReader) as DtmInfo;
                    return data;
                }
            }
        }

        public UiLayoutDescriptionInfo ReadUiLayoutDescriptionInfo(string xml)
        {
            if ( _uiLayoutDescriptionSerializer == null )
            {
                _uiLayoutDescriptionSerializer = new XmlSerializer(typeof(UiLayoutDescriptionInfo));
            }

            using ( var xmlTextReader = new StringReader(xml) )
            {
                using ( var xmlReader = new XmlTextReader(xmlTextReader) )
                {
                    xmlReader.XmlResolver = null;
                    var data = _uiLayoutDescriptionSerializer.Deserialize(xmlReader) as UiLayoutDescriptionInfo;
                    return data;
                }
            }
        }

        public ViewDataInfo ReadViewDataInfo(string xml)
        {
            if ( _viewDataSerializer == null )
            {
                _viewDataSerializer = new XmlSerializer(typeof(ViewDataInfo));
            }

            using ( var xmlTextReader = new StringReader(xml) )
            {
                using ( var xmlReader = new XmlTextReader(xmlTextReader) )
                {
                    xmlReader.XmlResolver = null;
                    var data = _viewDataSerializer.Deserialize(xmlReader) as ViewDataInfo;
                    return data;
                }
            }
        }
    }
}
