/*
 * One audit trail entry. XmlSerializer names the child element after the runtime type of
 * EventDetail, and any other type makes serialization throw InvalidOperationException.
 */
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    public class AuditTrailEvent
    {
        [XmlElement("AuditTrailDeviceStatusEvent", typeof(AuditTrailDeviceStatusEvent))]
        [XmlElement("AuditTrailVariableEvent", typeof(AuditTrailVariableEvent))]
        [XmlElement("AuditTrailFunctionEvent", typeof(AuditTrailFunctionEvent))]
        public object EventDetail { get; set; }
    }
}
