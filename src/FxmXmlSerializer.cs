/*
 * Converts objects to and from XML strings with XmlSerializer. Both Serialize overloads go through
 * DoSerialization, which writes through an XmlWriter into a memory stream, rewinds it and reads it
 * back as text; Deserialize parses a string into an object of a caller-given type.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib
{
    public class FxmXmlSerializer
    {
        public static String Serialize<T>(T serializedObject)
        {
            return DoSerialization(serializedObject, null);
        }

        public static String Serialize<T>(T serializedObject,
            XmlSerializerNamespaces namespaces)
        {
            return DoSerialization(serializedObject, namespaces);
        }

        public static Object Deserialize(Type type, String xmlString)
        {
            using ( var stringReader = new StringReader(xmlString) )
            {
                var serializer = new XmlSerializer(type);
                return serializer.Deserialize(stringReader);
            }
        }

        private static String DoSerialization<T>(T serializedObject,
            XmlSerializerNamespaces namespaces)
        {
            using ( var stream = new MemoryStream() )
            {
                using ( var xmlWriter = XmlWriter.Create(stream) )
                {
                    // Uses the runtime type rather than T, so a derived object keeps its own
                    // members; a null object throws here.
                    var s = new XmlSerializer(serializedObject.GetType());

                    if ( namespaces != null )
                    {
                        s.Serialize(xmlWriter, serializedObject, namespaces);
                    }
                    else
                    {
                        s.Serialize(xmlWriter, serializedObject);
                    }

                    // Flushing moves all buffered output into the stream before it is rewound and
                    // read.
                    xmlWriter.Flush();
                }

                // Without rewinding, ReadToEnd would start at the end and return an empty string.
                stream.Seek(0, SeekOrigin.Begin);

                using ( var reader = new StreamReader(stream) )
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
