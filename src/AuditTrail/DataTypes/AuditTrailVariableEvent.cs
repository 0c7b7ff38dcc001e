/*
 * XML-serializable record of one variable change: the variable name is an attribute in the
 * x-schema:FDTDataTypesSchema.xml namespace, and the before and after values are child elements.
 */
namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    public class AuditTrailVariableEvent
    {
        #region public properties

        // Getter & Setters are needed for the XML Serializer.
        [System.Xml.Serialization.XmlAttribute(AttributeName = "name", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string VariableName { get; set; }

        /// <summary>
        /// With no ElementName given, the child elements take the property names ChangedFrom and
        /// ChangedTo.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public AuditTrailVariableDataInformation ChangedFrom { get; set; }

        [System.Xml.Serialization.XmlElement]
        public AuditTrailVariableDataInformation ChangedTo { get; set; }

        #endregion public properties

    }
}
