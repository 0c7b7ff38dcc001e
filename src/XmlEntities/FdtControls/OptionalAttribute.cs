/*
 * Holds a value that the XML may mark as absent. Reading sets HasValue to false when the element
 * carries nil="true". Otherwise it converts the element's content to TBaseType and sets
 * HasValue to true. Either way the element is consumed.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class OptionalAttribute<TBaseType> : IXmlSerializable
    {

        public bool HasValue { get; private set; }

        public TBaseType Value { get; private set; }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // Only the exact text "true" counts as nil; any other attribute value falls through to
            // conversion.
            if (reader.GetAttribute("nil") == "true")
            {
                HasValue = false;
                reader.Skip();
                return;
            }
            
            // Convert.ChangeType turns "12" into 12 for int, but throws on text it cannot convert,
            // such as "abc".
            Value = (TBaseType) Convert.ChangeType(reader.ReadElementContentAsString(), typeof(TBaseType));
            HasValue = true;
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
        }
    }
}
