/*
 * Carries one audit-trail value, which XML serialization writes and reads as a namespaced
 * "display" attribute.
 */
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    public class AuditTrailVariable
    {
        [XmlAttribute(AttributeName = "display",
            Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string VariableValue { get; set; }
    }
}
