/*
 * Carries a single device status string that XML serialization writes as an attribute.
 */
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    public class AuditTrailDeviceStatusEvent 
    {
        /// <summary>
        /// Serialized as attribute statusFlag in the FDTDataTypesSchema namespace, not as an
        /// element.
        /// </summary>
        [XmlAttribute(AttributeName = "statusFlag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public string DeviceStatus { get; set; }
    }
}
