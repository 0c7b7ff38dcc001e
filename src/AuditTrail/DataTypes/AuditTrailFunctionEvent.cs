namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    public class AuditTrailFunctionEvent
    {
        #region public properties

        // Getter & Setters are needed for the XML Serializer.

        [System.Xml.Serialization.XmlAttribute(AttributeName = "display", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string FunctionName { get; set; }

        #endregion public properties

    }
}
